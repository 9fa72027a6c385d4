/*
 * Loads a list of default avatar parts from XML once and offers two linear lookups over it, one by
 * ID and one by type. Each child of the AvatarInfo root that is not a comment becomes one
 * AvatarInfomation, kept in file order.
 */
using System.Collections;
using System.Xml;
using UnityEngine;

/// <summary>
/// 读取默认部件的配置文件
/// </summary>
public static class AvatarInfomationConfig
{
    public class AvatarInfomation
    {
        public int ID;
        public string type;
        public string name;
        public string modelName;
        public string skin;
        public Vector3 positon;
        public Vector3 rotation;
        public Vector3 scale;
    }

    public static ArrayList avatarInfoList = new ArrayList();

    public static void LoadConfig(string configFile)
    {
        if (isload)
        {
            return;
        }
        // Set before parsing, so a failure after this point is not retried by later calls.
        isload = true;

        string things = HelperTool.LoadTextAsset(configFile);

        //解析XML
        XmlDocument xml = new XmlDocument();
        xml.XmlResolver = null;
        xml.LoadXml(things);
        // Only the AvatarInfo root is read. Any other root name makes this null, and the next line
        // throws.
        XmlNode xmlItem = xml.SelectSingleNode("AvatarInfo");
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
            XmlElement e = (XmlElement)xmlNodeList[i];
            AvatarInfomation info = new AvatarInfomation();
            info.ID = HelperTool.ParseInt(e.GetAttribute("ID"), -1);
            info.type = e.GetAttribute("type");
            info.name = e.GetAttribute("name");
            info.skin = e.GetAttribute("skin");
            // The model name is read from the FBX attribute.
            info.modelName = e.GetAttribute("FBX");
            info.positon = HelperTool.ParseVector3(e.GetAttribute("position"));
            info.rotation = HelperTool.ParseVector3(e.GetAttribute("rotation"));
            info.scale = HelperTool.ParseVector3(e.GetAttribute("scale"));
            avatarInfoList.Add(info);
        }
    }

    /// <summary>
    /// Returns the first entry with the given ID, or null when no entry has it. Later entries that
    /// repeat an ID are never returned.
    /// </summary>
    public static AvatarInfomation GetAvatarInfomation(int ID)
    {
        for (int i = 0; i < avatarInfoList.Count; i++)
        {
            AvatarInfomation avatarInfo = (AvatarInfomation)avatarInfoList[i];
            if (avatarInfo.ID == ID)
            {
                return avatarInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the name of the first entry of that type in file order, or string.Empty when nothing
    /// matches, so callers should test for an empty string rather than null.
    /// </summary>
    public static string GetAvatarNameByType(string type)
    {
        foreach (AvatarInfomation avatarInfo in avatarInfoList)
        {
            if (avatarInfo.type == type)
            {
                return avatarInfo.name;
            }
        }
        return string.Empty;
    }

    private static bool isload = false;
}
