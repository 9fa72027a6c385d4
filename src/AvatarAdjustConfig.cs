/*
 * Loads an XML table once per run and serves avatar adjustments from it: position, rotation, scale
 * and cut-part lists, grouped by dog item. LoadingConfig builds one AvatarAdjustData for each
 * child of the root and fills its dictionary through LoadPartList. GetAvatarAdjustInfo then reads
 * through the two nested dictionaries, so it must be called after loading.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// 部件调整配置文件
/// </summary>
public static class AvatarAdjustConfig
{
    /// <summary>
    /// 部件调整配置数据结构
    /// </summary>
    public class AvatarAdjustData
    {
        /// <summary>
        /// Key in AvatarAdjustDataList. It is parsed with Convert.ToInt32, so an empty dog_itemid
        /// throws.
        /// </summary>
        public int Dog_ItemID;
        public string Dog_ItemName;
        public Dictionary<int, AvatarAdjustInfo> AvatarAdjustList = new Dictionary<int, AvatarAdjustInfo>();
    }

    public class AvatarAdjustInfo
    {
        public int ID;
        public string Name;
        public Vector3 Position;
        public Vector3 Rotation;
        public Vector3 Scale;
        /// <summary>
        /// Starts as an empty array so readers can loop without a null check. It is replaced only
        /// when a cut attribute is present and not empty.
        /// </summary>
        public string[] cutpartlist = new string[] { };
    }

    /// <summary>
    /// 初始化加载所有部件调整配置
    /// </summary>
    public static void LoadingConfig(string configpath)
    {
        if (isload)
        {
            return;
        }
        // The flag is set before parsing, so if parsing throws, later calls still return here
        // without trying again.
        isload = true;

        string things = HelperTool.LoadTextAsset(configpath);

        XmlDocument xml = new XmlDocument();
        xml.XmlResolver = null;
        xml.LoadXml(things);
        // A root with a name other than AvatarAdjustList gives null here, and the NodeType check
        // then throws.
        XmlNode xmlItem = xml.SelectSingleNode("AvatarAdjustList");
        if (xmlItem.NodeType == XmlNodeType.Comment)
        {
            return;
        }
        //解析XML
        XmlElement xmlElement = (XmlElement)xmlItem;
        XmlNodeList xmlNodeList = xmlElement.ChildNodes;
        // Every child that is not a comment counts as a dog item, whatever its element name.
        for (int i = 0; i < xmlNodeList.Count; i++)
        {
            if (xmlNodeList[i].NodeType == XmlNodeType.Comment)
            {
                continue;
            }
            XmlElement e = (XmlElement)xmlNodeList[i];
            AvatarAdjustData item = new AvatarAdjustData();
            item.Dog_ItemID = System.Convert.ToInt32(e.GetAttribute("dog_itemid"));
            item.Dog_ItemName = e.GetAttribute("dog_itemname");
            item.AvatarAdjustList = LoadPartList(e);
            // Dictionary.Add throws on a repeated dog_itemid, so each id may appear only once in
            // the file.
            AvatarAdjustDataList.Add(item.Dog_ItemID, item);
        }
    }

    static Dictionary<int, AvatarAdjustInfo> LoadPartList(XmlElement node)
    {
        Dictionary<int, AvatarAdjustInfo> rel = new Dictionary<int, AvatarAdjustInfo>();
        XmlNodeList xmlClipNodeList = node.ChildNodes;
        for (int i = 0; i < xmlClipNodeList.Count; i++)
        {
            if (xmlClipNodeList[i].NodeType == XmlNodeType.Comment)
            {
                continue;
            }
            XmlElement ele = (XmlElement)xmlClipNodeList[i];
            // The element-name match is case-insensitive here, so "Avatar" and "avatar" both
            // count. Other non-element children still fail the cast above.
            string name = ele.Name.ToLower();
            if (name == "avatar")
            {
                AvatarAdjustInfo item = new AvatarAdjustInfo();
                item.ID = System.Convert.ToInt32(ele.GetAttribute("ID"));
                item.Name = ele.GetAttribute("name");
                item.Position = HelperTool.ParseVector3(ele.GetAttribute("position"));
                item.Rotation = HelperTool.ParseVector3(ele.GetAttribute("rotation"));
                item.Scale = HelperTool.ParseVector3(ele.GetAttribute("scale"));
                string DelPart = ele.GetAttribute("cut");
                if (DelPart.Length > 0)
                {
                    item.cutpartlist = HelperTool.SplitterString(DelPart);
                }
                // Avatar IDs must be unique within one dog item; a repeat throws here.
                rel.Add(item.ID, item);
            }
        }
        return rel;
    }

    public static AvatarAdjustInfo GetAvatarAdjustInfo(int dog_itemid, int avatar_id)
    {
        // Both indexers throw KeyNotFoundException for an unknown id, so callers must pass ids
        // that appear in the file.
        return AvatarAdjustDataList[dog_itemid].AvatarAdjustList[avatar_id];
    }

    /// <summary>全部动物部件调整数据, Key:Dog_ItemID</summary>
    private static Dictionary<int, AvatarAdjustData> AvatarAdjustDataList = new Dictionary<int, AvatarAdjustData>();
    private static bool isload = false;
}
