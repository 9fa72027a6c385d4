/*
 * Loads the LBS address table once into a private dictionary keyed by LbsAddrID and into a public
 * list of the same IDs in file order, then serves lookups and random picks from them. The language
 * flag chooses which attribute names supply the continent, country and city text before any row is
 * read. RandomPostion draws an index into AddrIDList and resolves it through the dictionary, so
 * both collections must hold the same IDs; LoadConfig fills them together.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// One row of the address table. The place-name fields hold whichever language LoadConfig selected.
/// </summary>
public class AddrInfoData
{
    public int LbsAddrID;
    public string Continent;
    public string Country;
    public string City;
    public int InteractDropID;
    public int OccupyRateBase;
    public int OccupyRate;
}
public class PtLbsAddrInfoConfig
{
    static Dictionary<int, AddrInfoData> AddrInfoDict = new Dictionary<int, AddrInfoData>();
    public static List<int> AddrIDList = new List<int>();

    /// <summary>
    /// Defaults to 2, so when the version flag is neither 1 nor -1 the English attribute names are
    /// used.
    /// </summary>
    private static byte Language = 2;
    
    private static bool isload = false;

    public static void LoadConfig(string configFile)
    {
        if (isload)
        {
            return;
        }
        isload = true;

        if (DogsGameDefines.Attribute_IS_CHN_Version == 1)
        {
            Language = 1;
        }
        else if (DogsGameDefines.Attribute_IS_CHN_Version == -1)
        {
            Language = 2;
        }

        // Attribute names for the place fields: case 1 reads Continent, Country and City, and case
        // 2 reads the EN-prefixed ones.
        string continentstring = String.Empty;
        string countrystring = String.Empty;
        string citystring = String.Empty; 
        switch (Language)
        {
            case 1:
                continentstring = "Continent";
                countrystring = "Country";
                citystring = "City";    
                break;
            case 2:
                continentstring = "ENContinent";
                countrystring = "ENCountry";
                citystring = "ENCity";
                break;
        }

        // AddrIDList is emptied here, while AddrInfoDict is only ever added to.
        AddrIDList.Clear();
  
        string text = HelperTool.LoadTextAsset(configFile);
       
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml( text );
         
        XmlNode xmlNode = xmlDoc.SelectSingleNode("Items");
        if (xmlNode.NodeType == XmlNodeType.Comment)
        {
            return;
        }
        XmlElement objectElement = (XmlElement)xmlNode;
        XmlNodeList data = objectElement.ChildNodes;

        for( int i = 0; i < data.Count; i++ )
        {
            if( data[i].NodeType == XmlNodeType.Comment )
                continue;

            XmlElement element = (XmlElement)data[i];
            AddrInfoData info = new AddrInfoData();
            info.LbsAddrID = int.Parse(element.GetAttribute("LbsAddrID"));
            info.Continent = element.GetAttribute(continentstring);
            info.Country = element.GetAttribute(countrystring);
            info.City = element.GetAttribute(citystring);
            info.InteractDropID = int.Parse(element.GetAttribute("InteractDropID"));
            info.OccupyRateBase = int.Parse(element.GetAttribute("OccupyRateBase"));
            info.OccupyRate = int.Parse(element.GetAttribute("OccupyRate"));

            // Dictionary.Add throws on a repeated LbsAddrID before the list is touched, so at that
            // point the row is in neither collection and the two stay consistent.
            AddrInfoDict.Add(info.LbsAddrID, info);
            AddrIDList.Add(info.LbsAddrID);
        }
    }

    /// <summary>
    /// The indexer throws KeyNotFoundException for an unknown ID. Use the ContainsKey pattern of
    /// GetLBSCityName when the ID may be missing.
    /// </summary>
    static public AddrInfoData GetAddrInfoDataByDictID( int LbsID )
    {
        return AddrInfoDict[LbsID];
    }

    /// <summary>
    /// Joins country and city with a space, so Country "France" and City "Paris" give "France
    /// Paris". Returns null when the ID is unknown.
    /// </summary>
    public static string GetLBSCityName( int LbsID )
    {
        if (AddrInfoDict.ContainsKey(LbsID))
            return AddrInfoDict[LbsID].Country + " " + AddrInfoDict[LbsID].City;
        return null;
    }

    /// <summary>
    /// Random.Range with int bounds excludes the maximum, so with 5 IDs the index is 0 to 4. With
    /// an empty list, Range(0, 0) returns 0 and the list indexer throws.
    /// </summary>
    public static AddrInfoData RandomPostion( )
    {
        return AddrInfoDict[AddrIDList[UnityEngine.Random.Range(0, AddrIDList.Count)]];
    }
}
