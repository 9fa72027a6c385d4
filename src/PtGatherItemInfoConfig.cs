/*
 * Parses the gather-item XML table once into GatherDict, keyed by GatherItemID, and answers
 * lookups from it. LoadConfig must run before any getter; until then every lookup finds nothing
 * and returns null, 0 or false. The ID-based getters use a hash lookup. The name-based ones scan
 * the dictionary and return the first match the enumeration reaches, so names are expected to be
 * unique. Describe is read from the Chinese or the English attribute, depending on
 * DogsGameDefines.Attribute_IS_CHN_Version.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

//多处使用该表，多处使用，这里一次读取静态保存，供各位取就行
public static class PtGatherItemInfoConfig
{
    /// <summary>
    /// One row of the table. Each int field and GatherItemName are copied from the attribute of the
    /// same name, while Describe comes from either Describe or ENdescribe.
    /// </summary>
    public class GatherInfo
    {
        public int GatherItemID;
        public string GatherItemName;
        public int GatherItemType;
        public int ParkGatherAppearRate;
        public int HomeTakeAwardGold;
        public int HomeTakeAwardGoodsID;
        public int HomeTakeAwardGoodsRate;
        public int HomeTakeAppearRate;
        public int HomeTakeUnitTimes;
        public string Describe;

        public bool fly;
        public float speed;
     }

    public static Dictionary< int, GatherInfo > GatherDict = new Dictionary< int, GatherInfo >();
  
    /// <summary>
    /// Set before parsing starts, so a second call returns at once even if the first one threw
    /// partway through.
    /// </summary>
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

        // Comment children are skipped, and every other child is cast to XmlElement, so any other
        // kind of child node makes the cast throw.
        for( int i = 0; i < data.Count; i++ )
        {
            if( data[i].NodeType == XmlNodeType.Comment )
                continue;

            XmlElement element = (XmlElement)data[i];
            GatherInfo gatherInfo = new GatherInfo();
            // GetAttribute returns an empty string for a missing attribute, and int.Parse throws
            // FormatException on it, so every numeric attribute is required.
            gatherInfo.GatherItemID = int.Parse( element.GetAttribute("GatherItemID") );
            gatherInfo.GatherItemName = element.GetAttribute("GatherItemName");
            gatherInfo.GatherItemType = int.Parse( element.GetAttribute("GatherItemType") );
            gatherInfo.ParkGatherAppearRate = int.Parse( element.GetAttribute("ParkGatherAppearRate") );
            gatherInfo.HomeTakeAwardGoodsRate = int.Parse( element.GetAttribute("HomeTakeAwardGoodsRate") );
            gatherInfo.HomeTakeAwardGold = int.Parse( element.GetAttribute("HomeTakeAwardGold") );
            gatherInfo.HomeTakeAwardGoodsID = int.Parse( element.GetAttribute("HomeTakeAwardGoodsID") );
            gatherInfo.HomeTakeAppearRate = int.Parse( element.GetAttribute("HomeTakeAppearRate") );
            gatherInfo.HomeTakeUnitTimes = int.Parse( element.GetAttribute("HomeTakeUnitTimes") );

            // When the version flag is neither 1 nor -1, Describe stays null.
            if (DogsGameDefines.Attribute_IS_CHN_Version == 1)
            {
                 gatherInfo.Describe = element.GetAttribute("Describe");
            }
            else if (DogsGameDefines.Attribute_IS_CHN_Version == -1)
            {
                  gatherInfo.Describe = element.GetAttribute("ENdescribe");
            }

            gatherInfo.fly = bool.Parse( element.GetAttribute("fly") );
            // InvariantCulture makes "1.5" parse as 1.5 whatever the device locale, where a
            // comma-decimal culture would reject or misread it.
            gatherInfo.speed = float.Parse( element.GetAttribute("speed"), CultureInfo.InvariantCulture );


            // Add throws ArgumentException on a repeated GatherItemID, which ends the load with
            // the earlier rows kept.
            GatherDict.Add(gatherInfo.GatherItemID, gatherInfo);
        }
    }

    /// <summary>
    /// Returns GatherItemName for the ID, or null when the ID is unknown or the table is not
    /// loaded.
    /// </summary>
    public static string GetGatherItemIconName( int id )
    {
        if (GatherDict.ContainsKey(id))
            return GatherDict[ id ].GatherItemName;
        return null;
    }

    public static string GetGatherItemDescribe(int id)
    {
        if( GatherDict.ContainsKey( id ) )
            return GatherDict[ id ].Describe;
        return null;
    }

    /// <summary>
    /// Scans by name. On a match it writes that row's speed into the ref argument and returns its
    /// fly flag. With no match, speed is left unchanged and the result is false, so callers can't
    /// tell a missing item from one that doesn't fly.
    /// </summary>
    public static bool GetGatherItemFlyFlag( string name, ref float speed )
    {
        Dictionary< int, GatherInfo >.Enumerator emerator = GatherDict.GetEnumerator();
        while ( emerator.MoveNext() )
        {
            if ( emerator.Current.Value.GatherItemName == name )
            {
                speed = emerator.Current.Value.speed;
                return emerator.Current.Value.fly;
            }
        }

        return false;
    }

    public static bool IsIntheList( string name )
    {
        Dictionary< int, GatherInfo >.Enumerator emerator = GatherDict.GetEnumerator();
        while ( emerator.MoveNext() )
        {
            if ( emerator.Current.Value.GatherItemName == name )
                return true;
        }
        return false;
    }

    /// <summary>
    /// Returns HomeTakeUnitTimes, or 0 for an unknown ID.
    /// </summary>
    public static int GetGatherCaptureCount( int ID )
    {
        if (GatherDict.ContainsKey(ID))
            return GatherDict[ID].HomeTakeUnitTimes;
        return 0;
    }

    /// <summary>
    /// Reverse lookup by name. A miss returns 0, so an item whose ID really is 0 can't be told
    /// apart from a miss.
    /// </summary>
    public static int GetGatherItemID( string name )
    {
        Dictionary< int, GatherInfo >.Enumerator emerator = GatherDict.GetEnumerator();
        while ( emerator.MoveNext() )
        {
            if ( emerator.Current.Value.GatherItemName == name )
                return emerator.Current.Value.GatherItemID;
        }
      
        return 0;
    }
}
