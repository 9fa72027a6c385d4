/*
 * Keeps the pattern table as a list in file order and answers lookups by name or by ID with linear
 * scans. LoadConfig reads the text asset once and hands it to LoadStringXML. LoadStringXML can
 * also be called directly with XML text; it clears the list first, so each call replaces the whole
 * table.
 */
using System.Collections.Generic;
using System.Xml;

//多处使用该表，多处使用，这里一次读取静态保存，供各位取就行
public static class PtPatternInfoConfig
{
    public class PatternInfo
    {
        public int PatternID;
        public string PatternName;
        public int PatternType;
        public int CashPrice;
        public int GoldPrice;
        public int OwnSeconds;
        public int UpgradCharm;
    };

    public static List< PatternInfo > patternInfoList = new List< PatternInfo >();
      
    private static bool isload = false;
    
    public static void LoadConfig( string configFile )
    {
        if (isload)
        {
            return;
        }
        isload = true;

        string text = HelperTool.LoadTextAsset(configFile);
        LoadStringXML( text );
    }
	
    /// <summary>
    /// Returns the PatternID of the first row whose name matches, or 0 when none does.
    /// </summary>
    public static int GetPatternItemID( string name )
    {
        foreach ( PatternInfo info in patternInfoList )
        {
            if ( info.PatternName == name )
                return info.PatternID;
        }

        return 0;
    }
	
    /// <summary>
    /// Has no load guard and no duplicate check: repeated IDs all stay in the list, and
    /// GetPatternInfoByID returns the earliest of them.
    /// </summary>
    public static void LoadStringXML(string contex)
    {
        patternInfoList.Clear();
        XmlDocument objectXml = null;
        objectXml = new XmlDocument();
        objectXml.LoadXml(contex);
        
        XmlNode xmlNode = objectXml.SelectSingleNode( "Items" );
        if( xmlNode.NodeType == XmlNodeType.Comment )
        {
            return;
        }
        XmlElement objectElement = (XmlElement)xmlNode;
        XmlNodeList data = objectElement.ChildNodes;

        for ( int i = 0; i < data.Count; i++ )
        {
			if( data[i].NodeType == XmlNodeType.Comment )
				continue;
            XmlElement ObjectElement = (XmlElement)data[i];
            PatternInfo item = new PatternInfo();
            item.PatternID = int.Parse(ObjectElement.GetAttribute( "PatternID" ));
            item.PatternName = ObjectElement.GetAttribute("PatternName");
            item.PatternType =int.Parse( ObjectElement.GetAttribute( "PatternType" ) );
            item.GoldPrice = int.Parse(ObjectElement.GetAttribute("GoldPrice"));
            item.CashPrice = int.Parse(ObjectElement.GetAttribute("CashPrice"));
            item.UpgradCharm = int.Parse(ObjectElement.GetAttribute("UpgradCharm"));

             patternInfoList.Add( item );
        }
    }
    /// <summary>
    /// Linear search that returns null when no row carries the ID.
    /// </summary>
    public static PatternInfo GetPatternInfoByID( int ID )
    {
        foreach ( PatternInfo info in patternInfoList )
        {
            if(info.PatternID == ID)
                return info;
        }

        return null;
    }
}
