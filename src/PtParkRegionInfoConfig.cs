/*
 * Reads the park-region table once into InfoList, keyed by RegionID, and answers existence checks,
 * ID lookups and a name search. GetParkRegionInfo indexes directly and throws for an unknown ID,
 * so callers pair it with IsExistParkRegionInfo. IsIntheList scans the entries and hands back the
 * first region whose RegionName matches.
 */
using System.Collections.Generic;
using System.Xml;

//多处使用该表，多处使用，这里一次读取静态保存，供各位取就行
public static class PtParkRegionInfoConfig
{
    public class RegionInfo
    {
        public int RegionID;
        public string RegionName;
        public int CaptureTools;
        public string Describe;
        /// <summary>
        /// Parsed with byte.Parse, so the attribute must be a whole number from 0 to 255.
        /// </summary>
        public byte unlock;
    }

    public static Dictionary< int, RegionInfo > InfoList = new Dictionary< int, RegionInfo >();
  
    private static bool isload = false;
    
    public static void LoadConfig( string configFile )
    {
        if (isload)
        {
            return;
        }
        isload = true;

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
            RegionInfo regionInfo = new RegionInfo();
            regionInfo.RegionID = int.Parse( element.GetAttribute("RegionID") );
            regionInfo.RegionName = element.GetAttribute("RegionName");
            regionInfo.CaptureTools = int.Parse( element.GetAttribute("CaptureTools") );
            // Describe stays null unless the version flag is 1 or -1. English builds read the
            // ENDescribe attribute.
            if (DogsGameDefines.Attribute_IS_CHN_Version == 1)
            {
                regionInfo.Describe = element.GetAttribute("Describe");
            }
            else if (DogsGameDefines.Attribute_IS_CHN_Version == -1)
            {
                regionInfo.Describe = element.GetAttribute("ENDescribe");
            }
            regionInfo.unlock = byte.Parse(element.GetAttribute("unlock"));
            // A repeated RegionID makes Add throw, which stops the load with the earlier rows
            // kept.
            InfoList.Add(regionInfo.RegionID, regionInfo);
        }
    }

    public static bool IsExistParkRegionInfo( int region_id )
    {
        return InfoList.ContainsKey( region_id );
    }

    public static RegionInfo GetParkRegionInfo( int region_id )
    {
        return InfoList[ region_id ];
    }

    /// <summary>
    /// On a match, assigns ri and returns true. On a miss, ri keeps whatever value the caller
    /// passed in.
    /// </summary>
    public static bool IsIntheList( string name, ref RegionInfo ri )
    {
        foreach ( KeyValuePair< int, RegionInfo> item in InfoList )
        {
            if ( item.Value.RegionName == name )
            {
                ri = item.Value;
                return true;
            }
        }

        return false;
    }
}
