/*
 * Parses the Data elements of an XML file once into a static dictionary of interaction info keyed
 * by interaction ID, each entry holding a name, icon, data type and a list of points split from
 * one attribute. GetFurniInteractInfo reads that dictionary by ID.
 */
using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// 家具交互点配置类
/// </summary>
public class FurniInteractConfig
{	
	/// <summary>
	/// 家具交互点信息类
	/// </summary>
	public class FunriInteractInfo
	{
		// 交互类型
		public byte interactID;
		
		// 交互名称
		public string interactName;
		
		// 交互图标
		public string icon;
		
		// 交互数据
		public byte dataType;
		
		// 交互点列表
		public string[] point_list;
	}
	
	/// <summary>
	/// 所有家具交互类型列表
	/// </summary>
	public static Dictionary<int, FunriInteractInfo> furniinteractlist = new Dictionary<int, FunriInteractInfo>();
	
	/// <summary>
	/// 是否已经初始化
	/// </summary>
	private static bool isload = false;
	
    /// <summary>
    /// 装载家具交互配置数据
    /// </summary>
	public static void LoadFromXml(string xmlfile)
	{
		if (isload == true) {
			return;
		}
		
		isload = true;
		
		var context_txt = HelperTool.LoadTextAsset(xmlfile);
		
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(context_txt);
		XmlNode root = doc.DocumentElement;
			
		foreach(XmlNode node in root.ChildNodes)
		{
			if(node.Name == "Data")
			{
				FunriInteractInfo info = new FunriInteractInfo();
				// Prefixing "0" lets an empty attribute parse as 0 while "12" still gives 12;
				// values above 255 throw, and a missing attribute throws because GetNamedItem
				// yields null.
				info.interactID = Convert.ToByte("0"+node.Attributes.GetNamedItem("InteractID").Value);
				info.interactName = node.Attributes.GetNamedItem("InteractName").Value;
				info.icon = node.Attributes.GetNamedItem("Icon").Value;
				info.dataType = Convert.ToByte("0" + node.Attributes.GetNamedItem("DataType").Value);
				
				var strPointList = node.Attributes.GetNamedItem("InteractPoint").Value;
				info.point_list = HelperTool.SplitterString(strPointList);
				
				// A repeated InteractID throws and stops loading with the flag already set.
				furniinteractlist.Add(info.interactID, info);
			}
		}
	}
	
	/// <summary>
	/// 根据交互ID得到家具交互信息
	/// </summary>
	public static FunriInteractInfo GetFurniInteractInfo(byte interactID)
	{
		// Throws KeyNotFoundException for an unknown ID.
		return furniinteractlist[interactID];
	}
}
