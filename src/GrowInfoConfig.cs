using UnityEngine;
using System.Collections;
using System.Xml;
using System.Globalization;

/// <summary>
/// Growth stages, each mapping a range from "from" to "to" onto a size.
/// </summary>
public static class GrowInfoConfig
{
	public class GrowCell
	{
		public int from ;
		public int to ;
		public float size;
	}
	/// <summary>
	/// Loading appends without clearing, so loading twice duplicates every stage.
	/// </summary>
	public static ArrayList mInfoList = new ArrayList();

	public static void LoadConfig(string configFile)
	{
		string contex = HelperTool.LoadTextAsset (configFile);
		XmlDocument root = new XmlDocument();
		root.LoadXml(contex);
		XmlNode jsonNode = root.SelectSingleNode("Items");
		XmlElement item = (XmlElement)jsonNode;
		XmlNodeList nodelist = item.ChildNodes;
		// Comments are skipped. Every other child of Items must be an element, since the cast
		// throws on whitespace nodes.
		for(int i=0;i<nodelist.Count;i++)
		{
			if(nodelist[i].NodeType == XmlNodeType.Comment)
				continue;
			XmlElement element = (XmlElement)(nodelist[i]);
			GrowCell cell = new GrowCell();
			cell.from = int.Parse(element.GetAttribute("from"));
			cell.to = int.Parse(element.GetAttribute("to"));
			// float.Parse uses the invariant culture, so "size" is read with a dot as the decimal
			// separator.
			cell.size = float.Parse(element.GetAttribute("size"), CultureInfo.InvariantCulture);
			mInfoList.Add(cell);
		}

	}
}
