/*
 * Loads a goods table from XML into four lookup tables keyed by GoodsID: furniture, clothes,
 * consumable goods and collectibles, chosen by each Data node's BagClass. For each table it also
 * builds an array of GoodsIDs ordered by SortOrder. LoadFromXml reads the text asset at most once
 * per process and hands it to LoadXmlString, which fills the dictionaries and then calls
 * GetStortList. GetStortList stores the entries in the shared comparelist field and sorts it in
 * place with the recursive ListSort. The getters and ExistFurniInteract only read the
 * dictionaries, so they return null or false until a load has run.
 */
using System;
using System.Xml;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class GoodsManager
{
	/// <summary>
	/// The ShowState that UIHouse.CreatShopItem takes: 1 is furniture, 2 is clothes.
	/// </summary>
	public enum MALLSHOPTYPE
	{
		SHOP_CLOTHE = 2
	}

	/// <summary>
	/// Each array holds the GoodsIDs of one dictionary in ascending SortOrder. They stay null until
	/// LoadXmlString runs, and each call replaces them rather than merging.
	/// </summary>
	public int[] Furni_StortList;
	public int[] Cloth_StortList;
	public int[] Good_StortList;
	public int[] Collect_StortList;

	/// <summary>
	/// Keyed by GoodsID and filled with Dictionary.Add, so a GoodsID repeated within one category
	/// throws ArgumentException and stops the load. The same ID may still appear in two different
	/// categories.
	/// </summary>
	public Dictionary<int, FurniItem> Furni_dictList = new Dictionary<int, FurniItem> ();
	public Dictionary<int, ClothItem> Cloth_dictList = new Dictionary<int, ClothItem> ();
	public Dictionary<int, GoodItem> Good_dictList = new Dictionary<int, GoodItem> ();
	public Dictionary<int, CollectItem> Collect_dictList = new Dictionary<int, CollectItem> ();

	/// <summary>
	/// Scratch array shared by GetStortList and ListSort. ListSort sorts this field rather than a
	/// parameter, so it must be set before ListSort is called. After a load it holds the last list
	/// sorted.
	/// </summary>
	private compareitem[] comparelist;

	public GoodsManager ()
	{
	}

	private static GoodsManager _intstance = null;
	/// <summary>
	/// Created on first access and then kept for the rest of the process.
	/// </summary>
	public static GoodsManager instance {
		get {
			if (_intstance == null) {
				_intstance = new GoodsManager ();
			}

			return _intstance;
		}
	}

	/// <summary>
	/// Static, so it is shared by every caller. Once set, LoadFromXml ignores later calls, even
	/// with another file name.
	/// </summary>
	private static bool isload = false;

	/// <summary>
	/// Fields read for every Data node whatever its category. The subclasses add the
	/// category-specific attributes.
	/// </summary>
	public class DataItem
	{
		public int GoodsID;
		public string GoodsName;
		public EnumGoodsClass GoodsClass;
		public int SortOrder;
		public string BagClass;
		public string ItemType;
		public string Icon;
		public int CumulateLimit;
		public int CashPrice;
		public int GoldPrice;
		public int GemPrice;
		public int RepairPriceRate;
		public int SellPrice;
		public string Describe;
		public string Data03;
		public byte NeedRoleLevel;
		public int UnlockNeedCash;
		
	}
	
	public class FurniItem : DataItem
	{
		public string Data01;
		public string Data02;
		public string Data04;
		public string Data05;
		public string Data06;
		public string Data07;
		public string Data08;
		public string Data09;
		public string Data10;
		
		/// <summary>
		/// Read only for the furniture and device bag classes; the other furniture classes keep
		/// these defaults.
		/// </summary>
		public byte height = 0;
		public bool bepile = false;
		public bool pile = false;
		public string CNdescribe;
		/// <summary>
		/// Built from Data05 and Data06 by DataAnalysis at load time, and searched by
		/// ExistFurniInteract.
		/// </summary>
		public ArrayList noPowerList;
		public ArrayList powerList;
		
	}
	
	public class ClothItem : DataItem
	{
		public string Data01;
		public string Data02;
		public string Data04;
		public string Data05;
		public string Data06;
		public int Data07;
		public int Data08;
		public string CNdescribe;
		
		public string BONE;
	}
	
	public class GoodItem : DataItem
	{
		public string Data01;
		public string Data02;
		public string Data04;
		public string Data05;
		public string Data06;
		public string Data07;
		public string Data08;
		public string Data09;
		public string Data10;
		public string CNdescribe;
		public string Scene;
	}
	
	public class CollectItem : DataItem
	{
		public string TheWay;
	}

	public void LoadFromXml (string xmlfile)
	{
		if (isload) {
			return;
		}
		// Set before loading, so if parsing throws, later calls still return early and the tables
		// stay partly filled.
		isload = true;

		string contex = HelperTool.LoadTextAsset (xmlfile);

		LoadXmlString(contex);
	}

	/// <summary>
	/// Pairs a GoodsID with its SortOrder so the sort can move both together.
	/// </summary>
	private struct compareitem
	{
		public int goodid ;
		public int sortid ;
		public compareitem(int gd,int sd)
		{
			goodid = gd;
			sortid = sd;
		}
	}

	public void LoadXmlString (string contex)
	{
		ArrayList Good_list = new ArrayList ();	//装东西列表，为排序用
		ArrayList Cloth_list = new ArrayList ();	//装东西列表，为排序用
		ArrayList Furni_list = new ArrayList ();	//家具列表，为排序用
		ArrayList Collect_list = new ArrayList ();	//收藏列表，为排序用
		Good_list.Clear ();
		Cloth_list.Clear ();
		Furni_list.Clear ();
		Collect_list.Clear ();

		XmlDocument doc = new XmlDocument ();

		doc.LoadXml (contex);
		
		XmlNode root = doc.DocumentElement;

		foreach (XmlNode node in root.ChildNodes) {
			if (node.Name != "Data") {
				continue;
			}
			
			// GetNamedItem returns null for a missing attribute, and reading Value then throws
			// NullReferenceException. Every attribute read this way must exist on the node, even
			// if empty; only scene is checked first.
			string bagclass = node.Attributes.GetNamedItem ("BagClass").Value;
			
			// All four typed objects are built on each pass, and the switch points dataitem at one
			// of them. The common fields set below through dataitem therefore land in the same
			// object that the second switch fills through its typed variable and stores.
			DataItem dataitem = new DataItem ();
			FurniItem funitem = new FurniItem ();
			ClothItem clothitem = new ClothItem ();
			GoodItem gooditem = new GoodItem ();
			CollectItem collectitem = new CollectItem ();
			switch (bagclass) {
			case "furniture" :
			case "device":
			case "build":
			case "house":
			case "decor":
				dataitem = funitem;
				break;
			case "body":
			case "head":
			case "neck":
			case "eye":
			case "foot":
				dataitem = clothitem;
				break;
			case "food" :
			case "medical":
			case "clean":
			case "toy" :
			case "other":
				dataitem = gooditem;
				break;
			case "collect":
				dataitem = collectitem;
				break;
			// An empty BagClass skips the node silently. An unknown one logs its GoodsID as an
			// error and skips the node.
			case "" :
				continue;				//非背包内物品的不读入
			default :
				Debug.LogError(node.Attributes.GetNamedItem ("GoodsID").Value + "   不属于任何背包，请检查");
				continue;
			}
		
			
			// GoodsID, GoodsClass and NeedRoleLevel get no "0" prefix, so an empty value throws
			// FormatException. The ToByte reads also throw OverflowException above 255.
			dataitem.GoodsID = Convert.ToInt32 (node.Attributes.GetNamedItem ("GoodsID").Value);
			dataitem.GoodsName = node.Attributes.GetNamedItem ("GoodsName").Value;
			dataitem.GoodsClass = (EnumGoodsClass)(Convert.ToByte (node.Attributes.GetNamedItem ("GoodsClass").Value));
			dataitem.ItemType = node.Attributes.GetNamedItem ("itemtype").Value;
			// Prefixing "0" lets an empty attribute parse as 0: "" becomes "0", while "15" becomes
			// "015", which is still 15.
			dataitem.SortOrder = Convert.ToInt32 ("0" + node.Attributes.GetNamedItem ("SortOrder").Value);
			dataitem.BagClass = bagclass;
			dataitem.Icon = node.Attributes.GetNamedItem ("Icon").Value;
			dataitem.CumulateLimit = Convert.ToInt32 ("0" + node.Attributes.GetNamedItem ("CumulateLimit").Value);
			dataitem.CashPrice = Convert.ToInt32 ("0" + node.Attributes.GetNamedItem ("CashPrice").Value);
			dataitem.GoldPrice = Convert.ToInt32 ("0" + node.Attributes.GetNamedItem ("GoldPrice").Value);

			dataitem.GemPrice = Convert.ToInt32 ("0" + node.Attributes.GetNamedItem ("GemPrice").Value);
			dataitem.RepairPriceRate = Convert.ToInt32 ("0" + node.Attributes.GetNamedItem ("RepairPriceRate").Value);

			dataitem.SellPrice = Convert.ToInt32 ("0" + node.Attributes.GetNamedItem ("SellPrice").Value);
			// Attribute_IS_CHN_Version picks the text column: 1 reads Describe, -1 reads ENname,
			// and any other value leaves Describe null. The same test chooses the CNdescribe and
			// TheWay sources below.
			if (DogsGameDefines.Attribute_IS_CHN_Version == 1) {
				dataitem.Describe = node.Attributes.GetNamedItem ("Describe").Value;
			}
			else if (DogsGameDefines.Attribute_IS_CHN_Version == -1) {
				dataitem.Describe = node.Attributes.GetNamedItem ("ENname").Value;
			}
			dataitem.Data03 = node.Attributes.GetNamedItem ("Data03").Value;
			
			dataitem.NeedRoleLevel = Convert.ToByte (node.Attributes.GetNamedItem ("NeedRoleLevel").Value);
			
			dataitem.UnlockNeedCash = Convert.ToInt32 ("0" + node.Attributes.GetNamedItem ("UnlockNeedCash").Value);

			switch (bagclass) {
			case "furniture" :
			case "device":
			case "build":
			case "house":
			case "decor":
				funitem.Data01 = node.Attributes.GetNamedItem ("Data01").Value;
				funitem.Data02 = node.Attributes.GetNamedItem ("Data02").Value;

				funitem.Data04 = node.Attributes.GetNamedItem ("Data04").Value;

				funitem.Data05 = node.Attributes.GetNamedItem ("Data05").Value;
				funitem.noPowerList =  DataAnalysis.GetFurniInteractInfoForNoPower(funitem.Data05);

                funitem.Data06 = node.Attributes.GetNamedItem("Data06").Value;
                funitem.powerList = DataAnalysis.GetFurniInteractInfoForPower(funitem.Data06);
			 
				funitem.Data07 = node.Attributes.GetNamedItem ("Data07").Value;
			
				funitem.Data08 = node.Attributes.GetNamedItem ("Data08").Value;
				funitem.Data09 = node.Attributes.GetNamedItem ("Data09").Value;
				funitem.Data10 = node.Attributes.GetNamedItem ("Data10").Value;
			
				// height, bepiled and pile are read only here, so house, build and decor items
				// keep 0 and false even if the XML has them.
				if (bagclass == "furniture" || bagclass == "device") {
					funitem.height = Convert.ToByte ("0" + node.Attributes.GetNamedItem ("height").Value);

					// Any nonzero number counts as true: "2" gives true, while "" or "0" gives
					// false.
					funitem.bepile = Convert.ToInt32 ("0" + node.Attributes.GetNamedItem ("bepiled").Value) == 0 ? false : true;

					funitem.pile = Convert.ToInt32 ("0" + node.Attributes.GetNamedItem ("pile").Value) == 0 ? false : true;
				}
			
				if (DogsGameDefines.Attribute_IS_CHN_Version == 1) {
					funitem.CNdescribe = node.Attributes.GetNamedItem ("CNdescribe").Value;
				}
				else if (DogsGameDefines.Attribute_IS_CHN_Version == -1) {
					funitem.CNdescribe = node.Attributes.GetNamedItem ("ENdescrib").Value;
				}
			
				Furni_dictList.Add (funitem.GoodsID, funitem);
			

			
				Furni_list.Add(new compareitem(funitem.GoodsID,funitem.SortOrder));
				
				break;
			case "body":
			case "head":
			case "neck":
			case "eye":
			case "foot":
			
			
			
			
				clothitem.Data01 = node.Attributes.GetNamedItem ("Data01").Value;
				clothitem.Data02 = node.Attributes.GetNamedItem ("Data02").Value;
			
				clothitem.Data04 = node.Attributes.GetNamedItem ("Data04").Value;
			
				clothitem.Data05 = node.Attributes.GetNamedItem ("Data05").Value;
				clothitem.Data07 = Convert.ToInt32 ("0" + node.Attributes.GetNamedItem ("Data07").Value);
				clothitem.Data08 = Convert.ToInt32 ("0" + node.Attributes.GetNamedItem ("Data08").Value);

				if (DogsGameDefines.Attribute_IS_CHN_Version == 1) {
					clothitem.CNdescribe = node.Attributes.GetNamedItem ("CNdescribe").Value;
				}
				else if (DogsGameDefines.Attribute_IS_CHN_Version == -1) {
					clothitem.CNdescribe = node.Attributes.GetNamedItem ("ENdescrib").Value;
				}
				clothitem.BONE = node.Attributes.GetNamedItem ("BONE").Value;
				Cloth_dictList.Add (clothitem.GoodsID, clothitem);

				Cloth_list.Add(new compareitem(clothitem.GoodsID,clothitem.SortOrder));
				break;
			case "food" :
			case "medical":
			case "clean":
			case "toy" :
			case "other":
				gooditem.Data01 = node.Attributes.GetNamedItem ("Data01").Value;
				gooditem.Data02 = node.Attributes.GetNamedItem ("Data02").Value;

				gooditem.Data04 = node.Attributes.GetNamedItem ("Data04").Value;

				gooditem.Data05 = node.Attributes.GetNamedItem ("Data05").Value;
				gooditem.Data06 = node.Attributes.GetNamedItem ("Data06").Value;
				gooditem.Data07 = node.Attributes.GetNamedItem ("Data07").Value;
			
				gooditem.Data08 = node.Attributes.GetNamedItem ("Data08").Value;
				gooditem.Data09 = node.Attributes.GetNamedItem ("Data09").Value;
				gooditem.Data10 = node.Attributes.GetNamedItem ("Data10").Value;

				if (DogsGameDefines.Attribute_IS_CHN_Version == 1) {
					gooditem.CNdescribe = node.Attributes.GetNamedItem ("CNdescribe").Value;
				}
				else if (DogsGameDefines.Attribute_IS_CHN_Version == -1) {
					gooditem.CNdescribe = node.Attributes.GetNamedItem ("ENdescrib").Value;
				}
				// This test uses GoodsClass, not bagclass. The scene attribute is optional, so
				// Scene stays null when it is absent.
				if (gooditem.GoodsClass == EnumGoodsClass.EGC_Toy || gooditem.GoodsClass == EnumGoodsClass.EGC_Others) {
					if (node.Attributes.GetNamedItem ("scene") != null) {
						gooditem.Scene = node.Attributes.GetNamedItem ("scene").Value;
					}
				}
				
				Good_dictList.Add (gooditem.GoodsID, gooditem);

				Good_list.Add(new compareitem(gooditem.GoodsID,gooditem.SortOrder));
				break;
			case "collect":
				if (DogsGameDefines.Attribute_IS_CHN_Version == 1) {
					collectitem.TheWay = node.Attributes.GetNamedItem ("TheWay").Value;
				}
				else if (DogsGameDefines.Attribute_IS_CHN_Version == -1) {
					collectitem.TheWay = node.Attributes.GetNamedItem ("ENdescrib").Value;
				}
				Collect_dictList.Add (collectitem.GoodsID, collectitem);

				Collect_list.Add(new compareitem(collectitem.GoodsID,collectitem.SortOrder));
				break;
			default :
				break;
			}
		}


		// Sorting runs once per category, after all nodes are read.
		Furni_StortList = GetStortList (Furni_list);
		Cloth_StortList = GetStortList (Cloth_list);
		Good_StortList = GetStortList (Good_list);
		Collect_StortList = GetStortList (Collect_list);

	}

	/// <summary>
	/// Copies the compareitem entries into comparelist, sorts them by SortOrder and returns only
	/// the GoodsIDs. Every element must be a compareitem, or ToArray throws InvalidCastException.
	/// An empty list gives ListSort(0, -1), which returns at once, and an empty array. Example: IDs
	/// 10, 11, 12 with SortOrder 3, 1, 2 come back as 11, 12, 10.
	/// </summary>
	public int[] GetStortList(ArrayList list)
	{
		comparelist = (compareitem[])list.ToArray (typeof(compareitem));
		ListSort (0, comparelist.Length - 1);
		int[] backlist = new int[list.Count];
		for (int index = 0;index < list.Count;index ++) {
			backlist [index] = comparelist [index].goodid;
		}
		return backlist;
	}

	public bool Furni_IsExistDictInfo (int dictID)
	{
		return Furni_dictList.ContainsKey (dictID);
	}

	public bool Cloth_IsExistDictInfo (int dictID)
	{
		return Cloth_dictList.ContainsKey (dictID);
	}

	public bool Good_IsExistDictInfo (int dictID)
	{
		return Good_dictList.ContainsKey (dictID);
	}

	public bool Collect_IsExistDictInfo (int dictID)
	{
		return Collect_dictList.ContainsKey (dictID);
	}

	/// <summary>
	/// Returns null when the ID is not loaded. The out overloads below do the same lookup but
	/// return a bool and pass the item through the out value.
	/// </summary>
	public FurniItem Furni_GetDictInfo (int dictID)
	{
		if (Furni_IsExistDictInfo (dictID)) {
			return Furni_dictList [dictID];
		}

		return null;
	}

	public ClothItem Cloth_GetDictInfo (int dictID)
	{

		if (Cloth_IsExistDictInfo (dictID)) {
			return Cloth_dictList [dictID];
		}
		
		return null;
	}

	public GoodItem Good_GetDictInfo (int dictID)
	{
		
		if (Good_IsExistDictInfo (dictID)) {
			return Good_dictList [dictID];
		}
		
		return null;
	}

	public CollectItem Collect_GetDictInfo (int dictID)
	{
		if (Collect_IsExistDictInfo (dictID)) {
			return Collect_dictList [dictID];
		}
		
		return null;
	}

	public bool Furni_GetDictInfo (int dictID, out FurniItem dictInfo)
	{
		if (Furni_IsExistDictInfo (dictID)) {
			dictInfo = Furni_dictList [dictID];
			return true;
		}

		dictInfo = null;
		return false;
	}

	public bool Cloth_GetDictInfo (int dictID, out ClothItem dictInfo)
	{
		if (Cloth_IsExistDictInfo (dictID)) {
			dictInfo = Cloth_dictList [dictID];
			return true;
		}
		
		dictInfo = null;
		return false;
	}
	
	public bool Good_GetDictInfo (int dictID, out GoodItem dictInfo)
	{
		if (Good_IsExistDictInfo (dictID)) {
			dictInfo = Good_dictList [dictID];
			return true;
		}
		
		dictInfo = null;
		return false;
	}

	public bool Collect_GetDictInfo (int dictID, out CollectItem dictInfo)
	{
		if (Collect_IsExistDictInfo (dictID)) {
			dictInfo = Collect_dictList [dictID];
			return true;
		}
		
		dictInfo = null;
		return false;
	}

	/// <summary>
	/// Searches furniture, clothes, goods, then collectibles, and returns the first match. An ID
	/// loaded in two categories therefore resolves to the earlier one.
	/// </summary>
	public DataItem AllType_GetDictInfo (int dictID)
	{
		if (Furni_IsExistDictInfo (dictID)) {
			return Furni_dictList [dictID];
		}

		if (Cloth_IsExistDictInfo (dictID)) {
			return Cloth_dictList [dictID];
		}

		if (Good_IsExistDictInfo (dictID)) {
			return Good_dictList [dictID];
		}

		if (Collect_IsExistDictInfo (dictID)) {
			return Collect_dictList [dictID];
		}
		
		return null;
	}

	/// <summary>
	/// Returns true when the furniture exists and has the interaction, with usepower set to the
	/// cost from the power list. usepower stays 0 for unknown furniture, a missing interaction or a
	/// no-power interaction.
	/// </summary>
	public bool ExistFurniInteract(int furni_id,byte interact_id,out byte usepower)
	{
		usepower = 0;
		FurniItem dictinfo = Furni_GetDictInfo (furni_id);
		if (dictinfo == null) {
			return false;
		}

		// ArrayList.Contains compares with Equals on the boxed byte, so it matches only entries
		// stored as byte.
		if(dictinfo.noPowerList.Contains(interact_id))
		{
			return true;
		}
		FURNI_INTERACT_INSTRUCT_INFO tempobj;

		foreach(object obj in dictinfo.powerList)
		{
			// Each entry must be a FURNI_INTERACT_INSTRUCT_INFO, or the cast throws. The first
			// entry with a matching interact_id wins.
			tempobj =  (FURNI_INTERACT_INSTRUCT_INFO)obj;

			if(tempobj.interact_id == interact_id)
			{
				usepower = tempobj.usepowervalue;
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Quicksort of comparelist from index x to index y inclusive, ascending by sortid, with the
	/// first element as pivot. It is not stable: sortids 5, 5, 3 for IDs A, B, C end as C, B, A, so
	/// equal SortOrder values can lose file order.
	/// </summary>
	private void ListSort(int x, int y)
	{
		if (x >= y) {
			return ;
		}

		int i = x;
		int j = y;
		compareitem temp = comparelist [x];

		while (i < j) {
			// Hole-filling partition. Scanning from the right moves the first smaller entry into
			// the hole at i, then scanning from the left moves the first larger entry into the
			// hole at j. When the two scans meet, i is the pivot's final slot.
			while (i<j && comparelist[j].sortid >= temp.sortid) {
				j--;
			}
			comparelist[i] = comparelist[j];
			while (i<j && comparelist[i].sortid <= temp.sortid) {
				i++;
			}
			comparelist[j] = comparelist[i];
		}

		comparelist [i] = temp;

		ListSort (x, i - 1);
		ListSort (i + 1, y);
		
	}
}
