/*
 * Reads an XML layout file into the static petInfoList. Each non-comment child of the Config root
 * becomes one PetInfoData named by its name attribute. Each non-comment child of that entry
 * becomes an ItemData with a position, a rotation built from Euler angles, and a lock flag.
 * Entries are appended, so loading the same file twice lists every entry twice.
 */
using UnityEngine;

using System.Collections.Generic;
using System.Xml;
using System.Globalization;
/// <summary>
/// 动物摆放设置读取脚本。
/// </summary>
public static class PetInfoConfig
{
    //动物状态列表
    public static List<PetInfoData> petInfoList = new List<PetInfoData>();

    //读取文本
    public static void LoadConfig(string configFile)
    {
        string text = HelperTool.LoadTextAsset(configFile);
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(text);
        // If the document root is not named Config, root is null and reading its children below
        // throws.
        XmlNode root = doc.SelectSingleNode("Config");
        XmlElement re = (XmlElement)root;
        XmlNodeList list = re.ChildNodes;
        // Comments are skipped. Every other child of Config, and of each entry, must be an
        // element, because each is cast to XmlElement.
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].NodeType == XmlNodeType.Comment)
            {
                continue;
            }
            XmlElement element = (XmlElement)list[i];
            LoadInfo(element);
        }
    }

    //加载动物摆设
    public static void LoadInfo(XmlElement element)
    {
        PetInfoData temp = new PetInfoData();
        temp.mName = element.GetAttribute("name");
        XmlNodeList list = element.ChildNodes;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].NodeType == XmlNodeType.Comment)
            {
                continue;
            }
            XmlElement info = (XmlElement)list[i];
            ItemData data = new ItemData();
            data.name = info.GetAttribute("name");
            // Every coordinate, rotation and lock attribute must be present and parseable, or
            // loading throws. float.Parse uses the invariant culture's decimal separator.
            data.position.x = float.Parse(info.GetAttribute("x"), CultureInfo.InvariantCulture);
            data.position.y = float.Parse(info.GetAttribute("y"), CultureInfo.InvariantCulture);
            data.position.z = float.Parse(info.GetAttribute("z"), CultureInfo.InvariantCulture);
            Vector3 angle;
            angle.x = float.Parse(info.GetAttribute("rotatex"), CultureInfo.InvariantCulture);
            angle.y = float.Parse(info.GetAttribute("rotatey"), CultureInfo.InvariantCulture);
            angle.z = float.Parse(info.GetAttribute("rotatez"), CultureInfo.InvariantCulture);
            // Quaternion.Euler takes the three angles in degrees.
            data.rotation = Quaternion.Euler(angle);
            // bool.Parse accepts only "true" or "false", in any letter case and with surrounding
            // white space; any other value throws.
            data.lockBone = bool.Parse(info.GetAttribute("lock"));
            temp.petInfo.Add(data);
        }
        // The entry is added only after all its children have parsed. A throw therefore leaves no
        // partial entry for this element, though earlier elements stay in the list.
        petInfoList.Add(temp);
    }

    public class PetInfoData
    {
        public string mName;
        public List<ItemData> petInfo = new List<ItemData>();
    }

    public class ItemData
    {
        public string name;
        public Vector3 position;
        public Quaternion rotation;
        public bool lockBone;
    }
}
