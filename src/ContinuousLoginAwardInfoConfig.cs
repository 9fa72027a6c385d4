/*
 * Loads the rewards for each count of consecutive login days from XML once, into a Hashtable keyed
 * by day count. It then answers whether a day has an entry and returns that entry. Every Data
 * child of the root element becomes one ContinuousLoginAwardInfo, whatever the root is named.
 */
using System.Collections;
using System.Xml;
using UnityEngine;

public static class ContinuousLoginAwardInfoConfig
{
    /// <summary>
    /// 持续登录奖励信息
    /// </summary>
    public class ContinuousLoginAwardInfo
    {
        public int ContinuousDay;
        public int AwardCash;
        public int AwardGold;
        public int AwardGem;
        public string AwardGoodsID; //物品ID
    }

    public static Hashtable ContinuousLoginAwardList = new Hashtable();

    /// <summary>
    /// 读取持续登录奖励信息配置文件
    /// </summary>
    public static void LoadFromXml(string xmlfile)
    {
        if (isload)
        {
            return;
        }
        isload = true;

        string things = HelperTool.LoadTextAsset(xmlfile);

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(things);

        XmlNode xmlNode = xmlDoc.DocumentElement;
        foreach (XmlNode node in xmlNode.ChildNodes)
        {
            if (node.Name == "Data")
            {
                ContinuousLoginAwardInfo loginAward = new ContinuousLoginAwardInfo();

                // GetNamedItem returns null for an absent attribute, so each of these attributes
                // must exist. The "0" prefix still lets an empty value parse: "" becomes "0" and
                // gives 0, while "25" becomes "025" and gives 25. A leading minus sign would not
                // parse.
                loginAward.ContinuousDay = System.Convert.ToInt32("0" + node.Attributes.GetNamedItem("ContinuousDay").Value);
                loginAward.AwardCash = System.Convert.ToInt32("0" + node.Attributes.GetNamedItem("AwardCash").Value);
                loginAward.AwardGold = System.Convert.ToInt32("0" + node.Attributes.GetNamedItem("AwardGold").Value);
                loginAward.AwardGem = System.Convert.ToInt32("0" + node.Attributes.GetNamedItem("AwardGem").Value);
                loginAward.AwardGoodsID = node.Attributes.GetNamedItem("AwardGoodsID").Value;

                // Hashtable.Add throws on a repeated ContinuousDay.
                ContinuousLoginAwardList.Add(loginAward.ContinuousDay, loginAward);
            }
        }
    }

    public static bool IsExistDictAwardInfo(int ContinuousDay)
    {
        return ContinuousLoginAwardList.ContainsKey(ContinuousDay);
    }

    //返回指定持续登录奖励信息
    public static ContinuousLoginAwardInfo GetDictAwardInfo(int ContinuousDay)
    {
        // The Hashtable indexer gives null for a missing day, so this returns null in that case;
        // call IsExistDictAwardInfo first.
        return (ContinuousLoginAwardInfo)ContinuousLoginAwardList[ContinuousDay];
    }

    private static bool isload = false;
}
