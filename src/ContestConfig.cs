/*
 * Loads a pool of action animation names from XML, plus one win and one defeat animation name, and
 * hands out a random name from the pool. Action children are added to animList. Win and Defeat
 * children overwrite their field, so the last one in the file wins.
 */
using System.Collections;
using System.Xml;
using UnityEngine;

/// <summary>
/// 读取Contest的配置文件
/// </summary>
public static class ContestConfig
{
    public static ArrayList animList = new ArrayList();

    public static string mWinAnim;

    public static string mDefeatAnim;

    public static void LoadConfig(string configFile)
    {
        if (isload)
        {
            return;
        }
        isload = false;

        // Emptied before each parse, so the pool holds only the Action names from this file.
        animList.Clear();

        string things = HelperTool.LoadTextAsset(configFile);

        //解析XML
        XmlDocument xml = new XmlDocument();
        xml.XmlResolver = null;
        xml.LoadXml(things);
        XmlNode xmlItem = xml.SelectSingleNode("Anim");
        if (xmlItem.NodeType == XmlNodeType.Comment)
        {
            return;
        }
        XmlElement xmlElement = (XmlElement)xmlItem;
        XmlNodeList xmlNodeList = xmlElement.ChildNodes;
        int count = xmlNodeList.Count;
        for (int i =0 ; i < count; i++)
        {
            if (xmlNodeList[i].NodeType == XmlNodeType.Comment)
            {
                continue;
            }
            XmlElement e = (XmlElement)xmlNodeList[i];
            if (e.Name == "Action")
            {
                string s = e.GetAttribute("name");
                animList.Add(s);
            }
            else if (e.Name == "Win")
            {
                mWinAnim = e.GetAttribute("name");
            }
            else if (e.Name == "Defeat")
            {
                mDefeatAnim = e.GetAttribute("name");
            }
        }
    }

    /// <summary>
    /// Unity's integer Random.Range never returns the max, so with 3 names the index is 0, 1 or 2.
    /// On an empty pool the indexer throws.
    /// </summary>
    public static string GetRandomAnim()
    {
        int index = Random.Range(0, animList.Count);
        return (string)animList[index];
    }

    private static bool isload = false;
}
