/*
 * Reads the names of scene actions from the Animation XML into ActionList and lets callers ask
 * whether an animation name is one of them. LoadConfig has no guard, so calling it twice lists
 * each name twice, which leaves the result of isNeedLoad unchanged.
 */
using System.Collections;
using System.Xml;
using UnityEngine;

public static class StreetAnimConfig  // 配置场景动画
{
    public static ArrayList ActionList = new ArrayList();


    public static void LoadConfig(string configFile)
    {
        string text = HelperTool.LoadTextAsset(configFile);
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(text);

        XmlNode xmlNode = xmlDoc.SelectSingleNode("Animation");
        XmlElement objectElement = (XmlElement)xmlNode;

        XmlNodeList data = objectElement.ChildNodes;
        for (int i = 0; i < data.Count; i++)
        {
            //解析需要播放的动作 
            if (data[i].NodeType == XmlNodeType.Comment)
            {
                continue;
            }
            XmlElement element = (XmlElement)data[i];
            string actionname = element.GetAttribute("name");
            ActionList.Add(actionname);
        }

    }
    //是否在需要加载的动作中
    public static bool isNeedLoad(string animName)
    {
        // Linear, case-sensitive comparison against every stored name.
        foreach (string item in ActionList)
        {
            if(item == animName)
            {
                return true;
            }
        }
        return false;
    }

}
