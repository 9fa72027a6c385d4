/*
 * Keeps mall product records in a static dictionary keyed by goods ID, filled from XML Data
 * elements. LoadFromXml reads a text asset once and passes it to LoadStringXMl, which can also be
 * called directly to replace the whole table from an XML string. The query methods look records up
 * by that goods ID.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using protocol;

/// <summary>
/// 商城数据管理类
/// </summary>
public class GoodsMallManager {
	
	private static Dictionary<int, PtGoodsMallInfo> GoodsMallList = new Dictionary<int, PtGoodsMallInfo>();
	
	//是否已经初始化
	private static bool isload = false;
	
    /// <summary>
    /// 装载商城配置数据
    /// </summary>
	public static void LoadFromXml(string xmlfile)
	{
		if (isload == true) {
			return;
		}
		
		isload = true;
		
        var context_txt = HelperTool.LoadTextAsset(xmlfile);
		
		LoadStringXMl(context_txt);
	}
	
	public static void LoadStringXMl(string contex)
	{
		// Clearing first makes each call a full replacement; a duplicate GoodsID or a bad
		// attribute throws midway and leaves only the records added before it.
		GoodsMallList.Clear();
		
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(contex);
		XmlNode root = doc.DocumentElement;
			
		foreach(XmlNode node in root.ChildNodes)
		{
			if(node.Name == "Data")
			{
				PtGoodsMallInfo info = new PtGoodsMallInfo();
				info.MallID = Convert.ToInt32(node.Attributes.GetNamedItem("MallID").Value);
				info.ViewClass = node.Attributes.GetNamedItem("ViewClass").Value;
				info.GoodsID = Convert.ToInt32(node.Attributes.GetNamedItem("GoodsID").Value);
				info.NeedMallLevel = Convert.ToByte(node.Attributes.GetNamedItem("NeedMallLevel").Value);
				info.CurrCashPrice = Convert.ToInt32(node.Attributes.GetNamedItem("CurrCashPrice").Value);
				info.CurrGoldPrice = Convert.ToInt32(node.Attributes.GetNamedItem("CurrGoldPrice").Value);
				info.CurrGemPrice = Convert.ToInt32(node.Attributes.GetNamedItem("CurrGemPrice").Value);
				info.IsHotSell = Convert.ToByte(node.Attributes.GetNamedItem("IsHotSell").Value);
				info.IsNewSell = Convert.ToByte(node.Attributes.GetNamedItem("IsNewSell").Value);
				// Keyed by GoodsID, not MallID, so the dictID passed to the queries must be a
				// goods ID.
				GoodsMallList.Add(info.GoodsID,info);
			}
		}
	}
	/// <summary>
	/// 判断Key值对应的商品是否存在
	/// </summary>
	public static bool GoodsMall_IsExistDictInfo(int dictID)
	{
		return GoodsMallList.ContainsKey(dictID);
	}
	/// <summary>
	/// 根据dictID查找商品
	/// </summary>
	public static bool GoodsMall_GetDictInfo(int dictID, out PtGoodsMallInfo goodsinfo)
	{
		if(GoodsMallList.ContainsKey(dictID)){
			goodsinfo = GoodsMallList[dictID];
			return true;
		}
		// On a miss the out value is a newly constructed PtGoodsMallInfo, so callers must check
		// the return value to tell a miss from a real record.
		goodsinfo = new PtGoodsMallInfo();
		return false;
	}
}
