/*
 * Parses exchange recipes from XML once, each turning up to four ingredient goods into a target
 * good, and indexes them two ways: ExchangeGoodsList maps a target ID to its recipe, and
 * GetGoodList maps each ingredient ID to its target ID. Get_GoodsExchangeInfoByGetGood chains the
 * two to find the recipe that uses a given ingredient.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using protocol;

/// <summary>
/// 道具兑换静态类
/// </summary>
public class GoodsExchangeConfig
{
	/// <summary>
	/// 道具兑换消息类
	/// </summary> 
	public class GoodsExchangeInfo
	{
		public int TargetGoodsID;
		public byte ExchangeWay;
		public string exchangetype;
		public int[] UseGoodsID = new int[6];
		public int[] UseGoodsNum = new int[6];
	}
	
	//所有道具列表
	public static Dictionary<int, int> GetGoodList = new Dictionary<int, int>();
	//所有道具兑换列表
	public static Dictionary<int, GoodsExchangeInfo> ExchangeGoodsList = new Dictionary<int, GoodsExchangeInfo>();
	
	//是否已经初始化
	private static bool isload = false;
	
	/// <summary>
	/// 装载道具配置数据
	/// </summary>
	public static void LoadConfig(string configFile)
	{
		if(isload)
		{
			return;
		}
		
		isload = true;
			
		string configxml  = HelperTool.LoadTextAsset(configFile);
		
		XmlDocument configdoc = new XmlDocument();
		configdoc.LoadXml(configxml);
		XmlNode doc = configdoc.SelectSingleNode("Items");
		
		if(doc.NodeType == XmlNodeType.Comment)
		{
			return ;
		}
		
		XmlElement root = (XmlElement)doc;
		XmlNodeList nodes = root.ChildNodes;
		
		for(int i=0;i<nodes.Count;i++)
		{
			if(nodes[i].NodeType == XmlNodeType.Comment)
			{
				continue;
			}
			
			XmlElement target = (XmlElement)nodes[i];
			
			GoodsExchangeInfo info = new GoodsExchangeInfo();
			
			info.TargetGoodsID = Convert.ToInt32(target.GetAttribute("TargetGoodsID"));
			info.ExchangeWay = Convert.ToByte(target.GetAttribute("ExchangeWay"));
			info.exchangetype = target.GetAttribute("exchangetype");
			
			// Attribute suffixes 1 to 4 fill the matching array slots. An ingredient ID maps to
			// one target only, so an ID repeated within or across recipes throws on Add; a missing
			// attribute reads as an empty string and fails conversion.
			for(int j=1;j<5;j++)
			{
				info.UseGoodsID[j] = Convert.ToInt32(target.GetAttribute("UseGoodsID"+j));
				info.UseGoodsNum[j] = Convert.ToInt32(target.GetAttribute("UseGoodsNum"+j));
				
				GetGoodList.Add(info.UseGoodsID[j],info.TargetGoodsID);
			}
			ExchangeGoodsList.Add(info.TargetGoodsID,info);
		}
	}
	/// <summary>
	/// 根据可兑换道具ID查找道具兑换信息
	/// </summary>
	public static GoodsExchangeInfo Get_GoodsExchangeInfoByGetGood(int good_id)
	{
		// Throws KeyNotFoundException if the ingredient or its target is unknown.
		return ExchangeGoodsList[GetGoodList[good_id]];
	}
}
