/*
 * Fills a fixed table of the experience each role level needs, indexed by level minus one, from
 * the level XML on first load.
 */
using System;
using System.Xml;
using UnityEngine;

public class RoleLevelNeedExpConfig
{
    /// <summary>
    /// Slot 0 holds level 1. Levels that are absent from the file stay 0.
    /// </summary>
    public static int[] LevelNeedExp = new int[200];
      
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

        for (int i = 0; i < data.Count; i++)
        {
            if( data[i].NodeType == XmlNodeType.Comment )
                continue;

            XmlElement element = (XmlElement)data[i];
            int level = System.Convert.ToInt32(element.GetAttribute("Level"));
            int exp = System.Convert.ToInt32(element.GetAttribute("NeedExp"));

            // Level 1 lands in slot 0 and level 200 in slot 199. A level of 0, or one above 200,
            // throws IndexOutOfRangeException.
            LevelNeedExp[level - 1] = exp;
        }
    }
}
