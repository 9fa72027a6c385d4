/*
 * Loads diamond products once from the CN section under a DIAMOND XML root and finds a product by
 * its ProductID. Each child of CN that is not a comment becomes one DimondInfo, kept in file
 * order.
 */
using System.Collections;
using System.Xml;
using UnityEngine;

/// <summary>
/// 读取钻石信息的配置文件
/// </summary>
public static class DiamondInfoConfig
{
    /// <summary>
    /// 钻石信息
    /// </summary>
    public class DimondInfo
    {
        public string ProductID;
        public string ItemName;
        public float Price;
        public int Num;
    }

    public static ArrayList DimondInfoList = new ArrayList();

    public static void LoadConfig(string configFile)
    {
        if (isload)
        {
            return;
        }
        isload = true;

        string things = HelperTool.LoadTextAsset(configFile);

        //解析XML
        XmlDocument xml = new XmlDocument();
        xml.XmlResolver = null;
        xml.LoadXml(things);
        XmlNode xmlItem = xml.SelectSingleNode("DIAMOND");
        if (xmlItem.NodeType == XmlNodeType.Comment)
        {
            return;
        }

        XmlElement xmlElement = null;
        // Takes the first child element named CN, and other sections are not read. A file without
        // CN throws at the ChildNodes access below.
        xmlElement = xmlItem["CN"];

        XmlNodeList xmlNodeList = xmlElement.ChildNodes;
        for (int i = 0; i < xmlNodeList.Count; i++)
        {
            if (xmlNodeList[i].NodeType == XmlNodeType.Comment)
            {
                continue;
            }
            XmlElement e = (XmlElement)xmlNodeList[i];
            DimondInfo info = new DimondInfo();
            info.ProductID = e.GetAttribute("ProductID");
            info.ItemName = e.GetAttribute("ItemName");
            // Num and Price are required; an empty or non-numeric value throws.
            info.Num = int.Parse(e.GetAttribute("Num"));
            info.Price = float.Parse(e.GetAttribute("Price"));
            DimondInfoList.Add(info);
        }
    }

    public static DimondInfo GetDiamondInfoByID(string ID)
    {
        foreach (DimondInfo dimond in DimondInfoList)
        {
            if(dimond.ProductID == ID)
            {
                return dimond;
            }
        }
        // When nothing matches, a new empty DimondInfo is returned instead of null, with null
        // ProductID and ItemName and zero Price and Num.
        return new DimondInfo();
    }

    private static bool isload = false;
}
