/*
 * Loads disc-game items once from an items XML root, sorts them into a balloon list and an area
 * list by their type attribute, and finds an item by color or by size. Items of any other type are
 * parsed and then dropped.
 */
using System.Collections;
using System.Xml;
using UnityEngine;

public class DiscgameItemConfig
{
    /// <summary>
    /// One class serves both kinds of item. Balloons fill color, isDouble, seconds and times; areas
    /// fill score and size. The fields that belong to the other kind keep their default values.
    /// </summary>
    public class ItemData
    {
        public string type;
        public string color;
        public bool isDouble;
        public float score;
        public string size;
        public string prefab;
        public float seconds;
        public float times;
    }

    public static ArrayList balloonList = new ArrayList();

    public static ArrayList areaList = new ArrayList();

    private static bool isload = false;

    public static void LoadConfig(string configFile)
    {
        if (isload)
        {
            return;
        }
        isload = true;

        string things = HelperTool.LoadTextAsset(configFile);

        XmlDocument xml = new XmlDocument();
        xml.XmlResolver = null;
        xml.LoadXml(things);
        XmlNode xmlItem = xml.SelectSingleNode("items");
        if (xmlItem.NodeType == XmlNodeType.Comment)
        {
            return;
        }

        XmlElement xmlElement = (XmlElement)xmlItem;
        XmlNodeList xmlNodeList = xmlElement.ChildNodes;
        for (int i = 0; i < xmlNodeList.Count; i++)
        {
            if (xmlNodeList[i].NodeType == XmlNodeType.Comment)
            {
                continue;
            }
            ItemData item = new ItemData();
            XmlElement e = (XmlElement)xmlNodeList[i];
            item.type = e.GetAttribute("type");
            item.prefab = e.GetAttribute("prefab");
            // The type match is case-sensitive, so an item with type "Balloon" lands in neither
            // list.
            if (item.type == "balloon")
            {
                item.color = e.GetAttribute("color");
                item.isDouble = HelperTool.ParseBool(e.GetAttribute("isDouble"), false);
                item.seconds = HelperTool.ParseFloat(e.GetAttribute("seconds"), 0f);
                item.times = HelperTool.ParseFloat(e.GetAttribute("times"), 0f);
                balloonList.Add(item);
            }
            else if (item.type == "area")
            {
                item.score = HelperTool.ParseFloat(e.GetAttribute("score"), 0f);
                item.size = e.GetAttribute("size");
                areaList.Add(item);
            }
        }
    }

    /// <summary>
    /// Returns the first balloon with exactly that color, or null when there is none.
    /// </summary>
    public static ItemData GetBalloonData(string color)
    {
        foreach (ItemData data in balloonList)
        {
            if (data.type == "balloon" && data.color == color)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first area with exactly that size string, or null when none matches. Sizes are
    /// compared as text, not as numbers.
    /// </summary>
    public static ItemData GetAreaData(string size)
    {
        foreach (ItemData data in areaList)
        {
            if (data.type == "area" && data.size == size)
            {
                return data;
            }
        }
        return null;
    }
}
