/*
 * Provides shared static helpers for a Unity game, plus a set of XML configuration tables.
 * HelperTool formats birth dates for Chinese or English display and loads or clones assets through
 * Resources.Load. It also splits comma-separated strings and parses them with fallback defaults,
 * searches object hierarchies by case-insensitive name, attaches objects and sounds, caches mouse
 * raycasts per frame and calls methods on the current Android activity. Each config class has a
 * LoadConfig that reads a text asset through HelperTool.LoadTextAsset, parses it as XML, fills a
 * static collection and sets a static isload flag so later calls do nothing. Their lookups read
 * only those collections, so LoadConfig must run first; otherwise lookups miss and GetScore
 * throws.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;

public static class HelperTool
{
	/// <summary>
	/// Returns 1 only when Application.systemLanguage is the plain Chinese enum value; every other
	/// value, including ChineseSimplified and ChineseTraditional, gives -1. The same 1 and -1 pair
	/// is what PtDogMotionInfoConfig compares against to pick the description attribute.
	/// </summary>
	public static int GetLangauageVersion()
	{
		SystemLanguage t_language = Application.systemLanguage;
		if (t_language == SystemLanguage.Chinese)
		{
			return 1;//中文
		}
		else
		{
			return -1;//英文
		}
	}
	/// <summary>
	/// Parses with DateTime.Parse under the current culture, so unreadable input throws instead of
	/// falling back as the Chinese variants do. Example: "2013-03-05 09:07" gives "5-Mar.  9:7".
	/// </summary>
	public static string ComputeDetailEnglishBirth(string time)
	{
		System.DateTime date = System.DateTime.Parse(time);
		string birth = date.Day.ToString() + "-";
		switch (date.Month)
		{
			case 1:
				birth += "Jan.";
				break;
			case 2:
				birth += "Feb.";
				break;
			case 3:
				birth += "Mar.";
				break;
			case 4:
				birth += "Apr.";
				break;
			case 5:
				birth += "May.";
				break;
			case 6:
				birth += "June.";
				break;
			case 7:
				birth += "July.";
				break;
			case 8:
				birth += "Aug.";
				break;
			case 9:
				birth += "Sept.";
				break;
			case 10:
				birth += "Oct.";
				break;
			case 11:
				birth += "Nov.";
				break;
			case 12:
				birth += "Dec.";
				break;
		}
		// Hour and minute are appended as plain integers after two spaces, so 09:07 becomes "9:7"
		// with no zero padding.
		birth += "  " + date.Hour + ":" + date.Minute;
		return birth;
	}
	/// <summary>
	/// Uses TryParse, so bad input yields "Unknown" rather than an exception. On success, month,
	/// day, hour and minute are joined with the DogsGameDefines label strings placed after each
	/// number.
	/// </summary>
	public static string ComputeDetailChineseBirth(string time)
	{
		string birth;
		System.DateTime date;
		if(System.DateTime.TryParse(time,out date))
		{
			int Month = date.Month;
			int Day = date.Day;
			birth = Month + DogsGameDefines.Attribute_Month_SHOW_Text + Day + DogsGameDefines.Attribute_Data_SHOW_Text
				+ date.Hour + DogsGameDefines.Attribute_Time_Hour + date.Minute + DogsGameDefines.Attribute_Minute_SHOW_Text;
		}
		else
		{
			birth = "Unknown";
			Debug.Log("!!!!!ParseFail!" + date);
		}
		return birth;
	}

	/// <summary>
	/// Reads the date by fixed character positions and does not parse it: characters 5–6 are the
	/// month and 8–9 the day, so the input must follow a yyyy-MM-dd layout. Example: "2013-11-04"
	/// gives month 11 and day 4, producing "4-Nov.". Shorter strings throw
	/// ArgumentOutOfRangeException and non-digits throw FormatException.
	/// </summary>
	public static string ComputeEnglishBirth(string time)
	{
		int Month = System.Convert.ToInt32(time.Substring(5,2));
		int Day = System.Convert.ToInt32(time.Substring(8,2));
		string birth = Day + "-";
		// A month outside 1..12 matches no case and leaves only the day and dash, such as "4-".
		switch(Month)
		{
			case 1:
				birth += "Jan.";
				break;
			case 2:
				birth += "Feb.";
				break;
			case 3:
				birth += "Mar.";
				break;
			case 4:
				birth += "Apr.";
				break;
			case 5:
				birth += "May.";
				break;
			case 6:
				birth += "June.";
				break;
			case 7:
				birth += "July.";
				break;
			case 8:
				birth += "Aug.";
				break;
			case 9:
				birth += "Sept.";
				break;
			case 10:
				birth += "Oct.";
				break;
			case 11:
				birth += "Nov.";
				break;
			case 12:
				birth += "Dec.";
				break;
		}
		return birth;
	}
	/// <summary>
	/// Same parsing and fallback as ComputeDetailChineseBirth, but stops after the day label with
	/// no time part.
	/// </summary>
	public static string ComputeChineseBirth(string time)
	{
		string birth;
		System.DateTime date;
		if(System.DateTime.TryParse(time,out date))
		{
			int Month = date.Month;
			int Day = date.Day;
			birth = Month + DogsGameDefines.Attribute_Month_SHOW_Text + Day + DogsGameDefines.Attribute_Data_SHOW_Text;
		}
		else
		{
			birth = "Unknown";
			Debug.Log("!!!!!ParseFail!" + date);
		}
		return birth;
	}
	
	
	/// <summary>
	/// An empty name returns null; otherwise the loaded resource is cast to TextAsset and its text
	/// is returned. Every LoadConfig below passes this string straight to XmlDocument.LoadXml.
	/// </summary>
	public static string LoadTextAsset(string resfile)
	{
		if (resfile == string.Empty)
			return null;
		TextAsset asset = (TextAsset)UnityEngine.Resources.Load(resfile);
		return asset.text;
	}
	
	/// <summary>
	/// Searches the parent and all its descendants, inactive ones included because of the true
	/// flag, and returns the first whose name matches ignoring case. An empty name returns the
	/// parent's own transform, and no match returns null.
	/// </summary>
	public static Transform FindBone(GameObject parent, string name)
	{
		if (name == string.Empty)
			return parent.transform;
		Component[] com = parent.GetComponentsInChildren(typeof(Transform), true);
		foreach (Component child in com)
		{
			if (child.name.ToLower() == name.ToLower())
				return (Transform)child;
		}
		return null;
	}
	
	
	/// <summary>
	/// Instantiate clones the loaded asset, so each call returns a new copy. The cast throws
	/// InvalidCastException if the resource at that path is of another type. The clone helpers
	/// below follow the same pattern.
	/// </summary>
	public static Texture2D NewTexture2DRes(string resfile)
	{
		if (resfile == string.Empty)
			return null;
		return (Texture2D)Object.Instantiate(UnityEngine.Resources.Load(resfile));
	}
	public static BoxCollider NewBoxCollider(string resfile)
	{
		if (resfile == string.Empty)
			return null;
		return (BoxCollider)Object.Instantiate(UnityEngine.Resources.Load(resfile));
	}
	public static GameObject NewGameObject(string resfile)
	{
		if (resfile == string.Empty)
			return null;
		return (GameObject)Object.Instantiate(UnityEngine.Resources.Load(resfile));
	}
	/// <summary>
	/// Clones the prefab at the given world position with identity rotation.
	/// </summary>
	public static GameObject NewGameObject(string resfile, Vector3 position)
	{
		if (resfile == string.Empty)
			return null;
		return (GameObject)Object.Instantiate(UnityEngine.Resources.Load(resfile), position, Quaternion.identity);
	}
	public static GameObject NewGameObject(string resfile, Vector3 position, Quaternion rotation)
	{
		if (resfile == string.Empty)
			return null;
		return (GameObject)Object.Instantiate(UnityEngine.Resources.Load(resfile), position, rotation);
	}
	/// <summary>
	/// Unlike the New* helpers, this returns the loaded asset itself, not a clone.
	/// </summary>
	public static AudioClip LoadAudioClip(string resfile)
	{
		if (resfile == string.Empty)
			return null;
		return (AudioClip)UnityEngine.Resources.Load(resfile);
	}
	/// <summary>
	/// Splits on commas and adds boxed ints or strings in order. Example: "3,5" with isNumber gives
	/// [3, 5]. With isNumber, int.Parse throws on any non-numeric field, including the empty field
	/// in "1,,2".
	/// </summary>
	public static ArrayList ParseArrayList(string str, bool isNumber)
	{
		ArrayList retnum = new ArrayList();
		string[] tmp = SplitterString(str);   
		for (int i = 0; i < tmp.Length; i++)
		{
			if (isNumber)
				retnum.Add(int.Parse(tmp[i]));
			else
				retnum.Add(tmp[i].ToString());
		}
		return retnum;
	}
	/// <summary>
	/// At least three comma fields are needed, else identity is returned; extra fields are ignored.
	/// The invariant culture means the decimal separator is always '.'.
	/// </summary>
	public static Quaternion ParseQuaternion(string str)
	{
		string[] tmp = SplitterString(str);   
		if (tmp.Length < 3)
			return Quaternion.identity;
		return new Quaternion(float.Parse(tmp[0], CultureInfo.InvariantCulture), float.Parse(tmp[1], CultureInfo.InvariantCulture), float.Parse(tmp[2], CultureInfo.InvariantCulture), 0);
	}
	/// <summary>
	/// Example: "1.5,0,-2" gives (1.5, 0, -2). Fewer than three fields give Vector3.zero, while a
	/// non-numeric field throws, because only the count is checked.
	/// </summary>
	public static Vector3 ParseVector3(string str)
	{
		string[] tmp = SplitterString(str);   
		if (tmp.Length < 3)
			return Vector3.zero;
		return new Vector3(float.Parse(tmp[0], CultureInfo.InvariantCulture), float.Parse(tmp[1], CultureInfo.InvariantCulture), float.Parse(tmp[2], CultureInfo.InvariantCulture));
	}
	/// <summary>
	/// Any parse failure, whether null, empty, non-digits or overflow, returns defValue. The
	/// current culture is used here, unlike ParseFloat.
	/// </summary>
	public static int ParseInt(string str, int defValue)
	{
		try {
			return int.Parse(str);
		}
		catch {
			return defValue;
		}
	}
	public static float ParseFloat(string str, float defValue)
	{
		try {
			return float.Parse(str, CultureInfo.InvariantCulture);
		}
		catch {
			return defValue;
		}
	}
	/// <summary>
	/// String.Split returns at least one element, so an empty string gives [""], not an empty
	/// array. The config loaders rely on this when they index [0]. Fields are not trimmed, and
	/// consecutive commas produce empty entries.
	/// </summary>
	public static string[] SplitterString(string str)
	{
		char[] splitter = {','};   
		return str.Split(splitter);
	}
	
	/// <summary>
	/// Matches whole fields only and is case-sensitive: "a,bc" contains "bc" but not "b".
	/// </summary>
	public static bool SplitterContainString(string str, string constain_str)
	{
		string[] tmp  = str.Split(',');
		for(int i = 0; i < tmp.Length; i++)
		{
			if(tmp[i] == constain_str)
				return true;
		}
		return false;
	}
	
	/// <summary>
	/// bool.Parse accepts "true" or "false" in any letter case; anything else, including the empty
	/// string GetAttribute returns for a missing attribute, yields defValue.
	/// </summary>
	public static bool ParseBool(string str, bool defValue)
	{
		try {
			return bool.Parse(str);
		}
		catch {
			return defValue;
		}
	}
	
	
	// 去掉 specifyPart 的前缀,将父对象为"Null"的对象视为骨架
	// 该方法将鉴别出外挂部件物体的骨架叫字符串
	public static string DeletePartString(string fromstr, string deletstr) 
	{
		// Replace removes every occurrence of deletstr, not just a leading one. Example:
		// "Null/Root/Spine" minus "Null" gives "/Root/Spine".
		string str = fromstr.Replace(deletstr, string.Empty);
		return str;
	}
	/// <summary>
	/// GameObject.Find locates the starting object. Returns empty if it is not found or if no
	/// ancestor named "Null" exists. Otherwise returns "Null" plus the path. Example: with
	/// hierarchy Null &gt; Root &gt; Spine and skeleton "Spine", the result is "Null/Root/Spine".
	/// </summary>
	public static string FillSkeletonPart(string skeleton)
	{
		string str = string.Empty;
		GameObject skeletonGo = GameObject.Find (skeleton);
		if(skeletonGo == null)
			return string.Empty;
		bool ret = ReturnPaths(ref str, skeletonGo);
		if(!ret)
			str = string.Empty;
		else
			str = "Null" + str;
		return str;
	}
	
	
	//由部件一层层嵌套向外获得整个部件的骨架的关系
	private static bool ReturnPaths(ref string str, GameObject pettarget)
	{
		// Walks upward, prepending "/name" for each object, and stops at the first one named
		// exactly "Null", which is not added. If the start object is itself "Null", str stays
		// empty and true is returned. Reaching a root with no "Null" ancestor returns false.
		GameObject child = pettarget;
		GameObject node = child;
		while (node.name.Equals("Null") != true)
		{
			if (str == string.Empty)
				str = "/" + node.name;
			else
				str =  "/" + node.name + str;
			child = node;
			if (child.transform.parent == null)
				return false;
			node = child.transform.parent.gameObject;
		}
		return true;
	}
	
	/// <summary>
	/// Sets the layer on obj and on every descendant, including inactive ones.
	/// </summary>
	public static void SetGameObjectLayer(GameObject obj, int layer)
	{
		Component[] com = obj.GetComponentsInChildren(typeof(Transform), true);
		foreach (Component child in com)
		{
			child.gameObject.layer = layer;
		}
	}
	
	
	/// <summary>
	/// Assigning transform.parent keeps the child's world position and rotation, so only its local
	/// values change.
	/// </summary>
	public static void PutGameObjectToParent(ref GameObject parent, ref GameObject child)
	{
		Vector3 pos = parent.transform.position;
		Quaternion rot = parent.transform.rotation;
		child.transform.parent = parent.transform;
		parent.transform.position = pos;
		parent.transform.rotation = rot;
	}
	
	public static void PutGameObjectToParent(GameObject parent, GameObject child)
	{
		PutGameObjectToParent(ref parent, ref child);
	}
	/// <summary>
	/// The local pose is set after parenting because assigning the parent recomputes local values.
	/// The child ends at localPos and localRot relative to the parent.
	/// </summary>
	public static void PutGameObjectToParent(GameObject parent, GameObject child, Vector3 localPos, Quaternion localRot)
	{
		child.transform.parent = parent.transform;
		child.transform.localPosition = localPos;
		child.transform.localRotation = localRot;
	}
	/// <summary>
	/// Copies the parent's layer onto the child object only, not onto the child's own descendants.
	/// </summary>
	public static void PutGameObjectToParentWithPosition(GameObject parent, GameObject child, Vector3 localPos)
	{
		child.transform.parent = parent.transform;
		child.layer = parent.layer;
		child.transform.localPosition = localPos;
	}
	
	/// <summary>
	/// Creates a new object named after the lowercased sound, places it at the origin of obj and
	/// plays the clip found under GameDefines.audioPath. Any exception inside, such as a null clip
	/// when the resource is missing, is caught and logged instead of thrown.
	/// </summary>
	public static void PlaySound(GameObject obj, string soundName, float volume, bool loop, bool ignoreListenerVolume)
	{
		try
		{
			GameObject so = new GameObject(soundName.ToLower());
			PutGameObjectToParent(obj, so, Vector3.zero, Quaternion.identity);
			AudioSource source = (AudioSource)so.AddComponent(typeof(AudioSource));
			source.clip = LoadAudioClip(GameDefines.audioPath + "/" + soundName);
			source.loop = loop;
			source.volume = volume;
			source.ignoreListenerVolume = ignoreListenerVolume;
			source.rolloffMode = AudioRolloffMode.Linear;
			source.Play();
			// A one-shot sound object is destroyed after the clip length in seconds; a 1.5 s clip
			// is removed 1.5 s later. A looping sound stays until its object or obj is destroyed.
			if(!loop)
				GameObject.Destroy(so, source.clip.length);
		}
		catch
		{
			Debug.LogError("Failed to play sound: " + soundName);
		}
	}
	
	
	/// <summary>
	/// Frame number at which all_hits was last computed, used to run RaycastAll at most once per
	/// frame.
	/// </summary>
	static int last_frame_all = 0;
	
	static RaycastHit[] all_hits = new RaycastHit[0];
	
	static RayHitCompare rayhit_compare=new RayHitCompare();
	
	/// <summary>
	/// Casts from the main camera through GameInput.mousePosition up to
	/// newGameMain.instance.ClickRayDis. Later calls in the same frame return the same array
	/// instance, so a caller that changes it affects the others.
	/// </summary>
	public static RaycastHit[] GetHitObjectsByRaycastAll()
	{
		if (last_frame_all != Time.frameCount)
		{
			ArrayList hit_list = new ArrayList(Physics.RaycastAll(Camera.main.ScreenPointToRay(GameInput.mousePosition), newGameMain.instance.ClickRayDis));
			
			// RaycastAll does not return hits in distance order, so they are sorted nearest first
			// with RayHitCompare.
			hit_list.Sort(rayhit_compare);
			all_hits = (RaycastHit[])hit_list.ToArray(typeof(RaycastHit));
			last_frame_all = Time.frameCount;
		}
		return all_hits;
	}

	static int last_frame=0;
	
	static RaycastHit hit;

	static bool did_hit;
	
	/// <summary>
	/// Single nearest hit along the same mouse ray, cached per frame in hit and did_hit, separately
	/// from the all-hits cache.
	/// </summary>
	public static bool GetHitObjectByRaycast( out RaycastHit r_hit)
	{
		
		if (last_frame != Time.frameCount)
		{
			did_hit = Physics.Raycast(Camera.main.ScreenPointToRay(GameInput.mousePosition),out hit, newGameMain.instance.ClickRayDis);
			last_frame = Time.frameCount;
		}
		r_hit = hit;
		return did_hit;
	}

	/// <summary>
	/// Transform.FindChild looks only at direct children, or at a slash-separated path, with an
	/// exact name. Unlike FindChildGameObject, it does no deep case-insensitive search.
	/// </summary>
	public static Transform FindChildTransform(GameObject parent, string name)
	{
		
		return parent.transform.FindChild(name);
	}
	

	/// <summary>
	/// Extension-method form, so callers can write go.FindChildGameObject(name); it forwards to the
	/// ref overload.
	/// </summary>
	public static GameObject FindChildGameObject(this GameObject parent,string name)
	{
		
		return FindChildGameObject(ref parent,name);
	}
	/// <summary>
	/// Same search as FindBone but returns the GameObject. The target is lowercased once before the
	/// loop.
	/// </summary>
	public static GameObject FindChildGameObject(ref GameObject parent,string name)
	{
		if (name == string.Empty)
			return parent;
		string my_name = name.ToLower();
		Component[] com = parent.GetComponentsInChildren(typeof(Transform), true);
		foreach (Component child in com)
		{
			if (child.gameObject.name.ToLower() == my_name)
				return child.gameObject;
		}
		return null;
	}

	/// <summary>
	/// Calls CheckConnection on the current Unity Android activity through JNI and returns its
	/// boolean result. The activity must define that method.
	/// </summary>
	public static bool RightConnectionState()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		bool returnValue = jo.Call<bool>("CheckConnection");
		return returnValue;
	}
	
	/// <summary>
	/// Passes the account string to the activity's FeedBack method; nothing is returned.
	/// </summary>
	public static void ShowFeedBack(string account)
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call("FeedBack",account);
	}
	
	/// <summary>
	/// Calls SharePicture on the current Android activity with the share note and this player's
	/// user id: the photo window's share button in the house and in the nursery.
	/// </summary>
	public static void SharePicture()
	{
		string picturename = string.Concat(DogsGameDefines.WB_SHARE_PIC_NOTE,GameData.instance.RoleInfo.UserID);
		
		// The using blocks release both Java references when the call finishes.
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("SharePicture",picturename);
			}
		}
	}
}
/// <summary>
/// Orders hits by ascending distance for ArrayList.Sort, unboxing each RaycastHit. Equal distances
/// compare as 0, so their relative order after sorting is not fixed.
/// </summary>
public class RayHitCompare:IComparer
{
	public int Compare(object obj_a,object obj_b)
	{
		RaycastHit a= (RaycastHit) obj_a;
		RaycastHit b = (RaycastHit) obj_b;
		if (a.distance==b.distance)
			return 0;
		else if (a.distance>b.distance)
			return 1;
		else 
			return -1;
	}
	
}
/*===============================
 * ItemDataConfig
 * 泡点儿中物品的配置信息
 * 读取ItemData.xml文件中的信息
 * 存储并调用
 ===============================*/
public class ItemDataConfig
{
	//物品基本信息
	public class ItemData
	{
		public int ID;
		public string type;
		public string displayName;
		public string usetype;
		public string texture;
	}
	//物品列表
	public static ArrayList ItemDataList = new ArrayList();
	
	/// <summary>
	/// Set before the XML is read, so any later LoadConfig call returns at once whatever file it
	/// names.
	/// </summary>
	static bool isload = false;
	public ItemDataConfig(){}
	
	/// <summary>
	/// Expects a root element named ItemData. Each non-comment child becomes one ItemData appended
	/// in document order. A missing or bad ID becomes 0, and a missing string attribute becomes "".
	/// </summary>
	public static void LoadConfig(string configFile)
	{
		if (isload)
			return;
		isload = true;
		// Load xml
		string str = HelperTool.LoadTextAsset(configFile);
		XmlDocument doc = new XmlDocument();
		doc.XmlResolver = null;
		doc.LoadXml(str);
		XmlNode domains = doc.SelectSingleNode("ItemData");
		
		if (domains.NodeType == XmlNodeType.Comment)
			return;
		
		XmlElement element = (XmlElement)domains;
		
		XmlNodeList nl = element.ChildNodes;
		for (int i = 0; i < nl.Count; i++)
		{
			if(nl[i].NodeType == XmlNodeType.Comment)
				continue;
			XmlElement e = (XmlElement)nl[i];
			ItemData item = new ItemData();
			
			item.ID 						= HelperTool.ParseInt(e.GetAttribute("ID"), 0);

			string[] temp_type			 	=  HelperTool.SplitterString(e.GetAttribute("type"));
			string[] temp_displayName		=  HelperTool.SplitterString(e.GetAttribute("displayName"));
			string[] temp_usetype		 	=  HelperTool.SplitterString(e.GetAttribute("usetype"));
			string[] temp_texture		 	=  HelperTool.SplitterString(e.GetAttribute("texture"));


			// Only the text before the first comma is kept. Example: displayName="Bone,Extra"
			// stores "Bone". Index 0 always exists because Split never returns an empty array.
			item.type 						= temp_type[0];
			item.displayName			 	= temp_displayName[0];
			item.usetype 					= temp_usetype[0];
			item.texture 					= temp_texture[0];

			ItemDataList.Add(item);
		}
		
	}
	
}
/*===============================
 * MallGoldInfoConfig
 * 商 场之中金币信息
 * 读取MallGoldInfo.xml文件中的信息
 * 存储并调用
 ===============================*/
public static class MallGoldInfoConfig
{
	public class MallGoldInfo
	{
		public int GoldNum;
		public float GoldPrice;
	}
	public static ArrayList MallGoldInfoList = new ArrayList();
	
	static bool isload = false;
    /// <summary>
    /// Reads the document element whatever its name and keeps only children named Data. A Data
    /// element missing GoldNum or CashPrice throws, because GetNamedItem returns null.
    /// </summary>
    public static void LoadConfig(string configFile)
	{
		if (isload)
			return;
		isload = true;
		// Load xml
		string str = HelperTool.LoadTextAsset(configFile);
		XmlDocument doc = new XmlDocument();
		doc.XmlResolver = null;
		doc.LoadXml(str);
		
		XmlNode node = doc.DocumentElement;
		foreach (XmlNode xn in node.ChildNodes)
		{
			if(xn.Name!="Data")
				continue;
			else
			{
				MallGoldInfo MallGold= new MallGoldInfo();
				
				MallGold.GoldNum=System.Convert.ToInt32(xn.Attributes.GetNamedItem("GoldNum").Value);
				// The CashPrice attribute fills GoldPrice. It is parsed with the current culture,
				// not the invariant culture that HelperTool.ParseFloat uses.
				MallGold.GoldPrice=float.Parse(xn.Attributes.GetNamedItem("CashPrice").Value);

				MallGoldInfoList.Add(MallGold);
			}
		}
		
	}
}
/**========================================
 Name: PetListCofig
 Desc:读取并存储PetList.xml中泡够列表的信息
 *========================================*/
public static class PetListCofig
{
	public class PetInfo
	{
		public int ID;
		public string Name;
		public string Mesh;
		public int Money;
		public string Figure;
		
		//泡够是否在窝之中
		public bool IsInDogHouse;
		
		//泡够是否为加入阵形的部件  阵形部件ID,
		public string InFormation;
		
		//小泡够的特别部件        为了能够使得小泡够套用的大泡够的模型进行了处理，原小泡够::大泡够对应关系只需在Middle_Pet_ID 和 Mesh_Pet_ID 中添加一个对应关系，  特殊部分代表的是为了实现对应关系所添加上的，添加以下类型的String
		public string specialPart;
		
		//泡够尾巴和眼睛动画的名字
		public string mTailAnim;
		public string mEyeAnim;
	}
	
	/// <summary>
	/// Keyed by PetInfo.ID, so each ID maps to a single pet.
	/// </summary>
	public static Dictionary< int, PetInfo>  petList = new Dictionary< int, PetInfo> ();
	
	static bool isload = false;
	/// <summary>
	/// Expects a root element named PetList. A missing or bad ID or Money becomes -1, and
	/// IsInDogHouse defaults to true when absent or unreadable. Tail and Eye child elements supply
	/// the anim attribute; other child names are ignored.
	/// </summary>
	public static void LoadConfig(string configFile)
	{
		if (isload)
			return;
		isload = true;
		// Load xml
		string str = HelperTool.LoadTextAsset(configFile);
		XmlDocument doc = new XmlDocument();
		doc.XmlResolver = null;
		doc.LoadXml(str);
		XmlNode domains = doc.SelectSingleNode("PetList");
		
		if (domains.NodeType == XmlNodeType.Comment)
			return;
		
		XmlElement element = (XmlElement)domains;
		
		XmlNodeList nl = element.ChildNodes;
		for (int i = 0; i < nl.Count; i++)
		{
			if(nl[i].NodeType == XmlNodeType.Comment)
				continue;
			XmlElement e = (XmlElement)nl[i];
			PetInfo pet = new PetInfo();
			
			
			pet.ID 						= HelperTool.ParseInt(e.GetAttribute("ID"), -1);
			pet.Name 					= e.GetAttribute("name");
			

			
			pet.Mesh 					= (e.GetAttribute("Mesh"));

			
			pet.Money 					= HelperTool.ParseInt(e.GetAttribute("Money"), -1);
			
			pet.InFormation 			= e.GetAttribute("InFormation");
			
			pet.IsInDogHouse 			= HelperTool.ParseBool(e.GetAttribute("IsInDogHouse"), true);
			
			//泡点儿的特殊属性  例如  尾巴高兴点儿的动画， 眼睛   先预留出！！！！！！
			XmlNodeList nchild = e.ChildNodes;
			for (int j = 0; j < nchild.Count; j++)//循环所有子结点
			{
				// Only the Tail and Eye children are read.
				if(nchild[j].NodeType == XmlNodeType.Comment)
					continue;
				XmlElement ec = (XmlElement)nchild[j];
				string cName = ec.Name;
				switch(cName)
				{
					case "Tail":
						pet.mTailAnim = ec.GetAttribute("anim");
						break;
					case "Eye":
						pet.mEyeAnim  = ec.GetAttribute("anim");
						break;
				}
			}
			
			
			// Dictionary.Add throws ArgumentException on a repeated ID. Two entries that both fall
			// back to -1 collide this way.
			petList.Add(pet.ID, pet);
		}
		
	}
	
	
	public static string GetPetName(int ID)
	{
		if (petList.ContainsKey(ID))
			return petList[ID].Name;
		return string.Empty;
	}
	
	public static string GetMeshName(int ID)
	{
		if (petList.ContainsKey(ID))
			return petList[ID].Mesh;
		return string.Empty;
	}
	/// <summary>
	/// Linear scan by exact, case-sensitive name. The first match in dictionary enumeration order
	/// wins, and empty is returned if none matches.
	/// </summary>
	public static string GetMeshName(string name)
	{
		
		Dictionary<int, PetInfo>.Enumerator enumerator = petList.GetEnumerator();
		while (enumerator.MoveNext())
			if(enumerator.Current.Value.Name == name)
			{
				return enumerator.Current.Value.Mesh;
			}
		return string.Empty;
		
	}
	public static PetInfo  GetPetInfo(int ID)
	{
		if (petList.ContainsKey(ID))
			return petList[ID];
		return null;
	}
	/// <summary>
	/// Same scan as GetMeshName(string), returning the whole PetInfo or null.
	/// </summary>
	public static PetInfo  GetPetInfo(string name)
	{
		
		Dictionary<int, PetInfo>.Enumerator enumerator = petList.GetEnumerator();
		while (enumerator.MoveNext())
			if(enumerator.Current.Value.Name == name)
			{
				return enumerator.Current.Value;
			}
		return null;
	}
	
}



public class MotionInfo
{
	//动作ID
	public int ID;
	
	//动作名字
	public string Name;
	
	//前置动作ID
	public int PreMotionID;
	
	//解锁条件  前置动作ID的等级，在达到该等级后解锁该动作
	public int PreMotionLevel;
	
	//动作手势   第一个为动作教学演示  
	public  string[] gesture;
	
	//动作是否存在 镜像动作
	public  bool leftRight;
	
	//对应镜像动作手势   第一个为动作教学演示    	
 //存在镜像才有 该变量
	public  string[] othergestrue;
	
	//动作描述
	public string Describe;
}
public static class PtDogMotionInfoConfig
{
	
	static bool isload = false;
	
	static Dictionary <string,int >hu;
	
	//动作ID    动作info
	public static Dictionary<int, MotionInfo > motionInfoDict = new Dictionary<int, MotionInfo> ();
	
	
	/// <summary>
	/// Expects a root named Items. MotionID, PreMotionID and PreMotionLevel go through int.Parse,
	/// and double through bool.Parse, so a missing or malformed value throws instead of defaulting.
	/// </summary>
	public static void LoadConfig(string configFile)
	{
		if (isload)
			return;
		isload = true;
		// Load xml
		string str = HelperTool.LoadTextAsset(configFile);
		XmlDocument doc = new XmlDocument();
		doc.XmlResolver = null;
		doc.LoadXml(str);
		XmlNode domains = doc.SelectSingleNode("Items");
		
		if (domains.NodeType == XmlNodeType.Comment)
			return;
		
		XmlElement element = (XmlElement)domains;
		
		XmlNodeList nl = element.ChildNodes;
		for (int i = 0; i < nl.Count; i++)
		{
			if(nl[i].NodeType == XmlNodeType.Comment)
				continue;
			XmlElement e = (XmlElement)nl[i];
			
			MotionInfo motion = new MotionInfo();
			motion.ID = int.Parse( e.GetAttribute("MotionID")) ;
			
			motion.Name= e.GetAttribute("MotionName");
			
			motion.PreMotionID = int.Parse( e.GetAttribute("PreMotionID")) ;
			
			motion.PreMotionLevel = int.Parse( e.GetAttribute("PreMotionLevel")) ;
			
			motion.gesture = HelperTool.SplitterString(e.GetAttribute("gesture"));
			
			motion.leftRight = bool.Parse(e.GetAttribute("double")) ;
			
			// Attribute_IS_CHN_Version 1 reads Describe and -1 reads ENDescribe; any other value
			// leaves Describe null.
			if(DogsGameDefines.Attribute_IS_CHN_Version == 1)
			{
				motion.Describe = e.GetAttribute("Describe");
			}
			else if(DogsGameDefines.Attribute_IS_CHN_Version == -1)
			{
				motion.Describe = e.GetAttribute("ENDescribe");
			}
			if(motion.leftRight == true)
				{
					motion.othergestrue = HelperTool.SplitterString(e.GetAttribute("othergesture"));
				}
			else
				motion.othergestrue = null;
			// A repeated MotionID throws ArgumentException from Dictionary.Add.
			motionInfoDict.Add(motion.ID, motion);
		}
	}
	
	
	
	//根据动作表中的ID查找动作信息
	public static MotionInfo GetMotionInfoByDictID(int id)
		{
			if (motionInfoDict.ContainsKey(id) == true)
					return motionInfoDict[id];
			else
			{
				return null;
			}
			
		}
		
	//根据动作表中的ID查找动作的名字
	public static string GetMotionName(int id)
		{
		if (motionInfoDict.ContainsKey(id) == true)
					return motionInfoDict[id].Name;
			else
			{
				return null;
			}
		}	
	//根据动作表中的ID查找动作是否镜像
	public static bool GetFlagOfGesture(int id)
	{
		if (motionInfoDict.ContainsKey(id) == true)
			return motionInfoDict[id].leftRight;
		else
		{
			return false;
		}
	}	
	//根据动作表中的ID查找动作手势
	public static string[] GetGesture(int id)
	{
		if (motionInfoDict.ContainsKey(id) == true)
			return motionInfoDict[id].gesture;
		else
		{
			return null;
		}
	}	
	//根据动作表中的ID查找动作镜像动作手势
	public static string[] GetOtherGesture(int id)
	{
		if (motionInfoDict.ContainsKey(id) == true)
			return motionInfoDict[id].othergestrue;
		else
		{
			return null;
		}
	}		
	//客户端显示时分类。。取动作名字去掉前六个字符后的部分。
	public static string GetSimpleMotionName(int id)
	{
		// Drops the first six characters of the name. Example: a name "abcdefsit" gives "sit".
		// Names shorter than six characters throw ArgumentOutOfRangeException.
		if (motionInfoDict.ContainsKey(id) == true)
			return motionInfoDict[id].Name.Substring(6);
		else
		{
			return null;
		}	
	}
	
	//获取针对教学提示中的动作名字
	public static string GetInstructionName(int id)
	{
		if (motionInfoDict.ContainsKey(id) == true)
		{
			// After the six-character strip, listed names map to their instruction variants and
			// any other name passes through unchanged. Example: "sit" becomes "sittouch", while
			// "run" stays "run".
			string tempname = motionInfoDict[id].Name.Substring(6);
			switch(tempname)
			{
			case "idle":
				tempname = "standtouch";
				break;
			case "sit":
				tempname = "sittouch";
				break;
			case "liedown":
				tempname = "liedowntouch";
				break;
			case "Lplaydead":
				tempname = "Lplaydeadtouch";
				break;
			case "Rplaydead":
				tempname = "Rplaydeadtouch";
				break;
			case "Lrollover":
				tempname = "Lrollovertouch";
				break;
			case "Rrollover":
				tempname = "Rrollovertouch";
				break;
			case "standhowl":
				tempname = "stand_howl";
				break;
			default:
				break;
			}
			return tempname;
		}
		else
		{
			return null;
		}	
	
	}
	//动作描述
	public static string GetMotionDescribe(int id)
	{
		if (motionInfoDict.ContainsKey(id) == true)
			return motionInfoDict[id].Describe;
		else
		{
			return null;
		}
	}
}
public class MotionLevelDetailInfo
{
	//动作ID
	public int ID;
	
	
	//动作等级
	public int Level;
	
	//此等级需要成熟度
	public int  NeedMaturity;

	//动作UseScore
	public int Score;	
	
}
/// <summary>
/// Gathers every level row for one motion ID, in document order.
/// </summary>
public class MotionLevelInfo
{
	public int ID;
	
	public List<MotionLevelDetailInfo>	MotionLevelList= new List<MotionLevelDetailInfo>();
	
}
public static class PtDogMotionLevelInfoConfig
{
	
	public static Dictionary<int, MotionLevelInfo> motionLevelInfoDict = new Dictionary<int, MotionLevelInfo> ();
	
	static bool isload = false;
	/// <summary>
	/// Each row is one level of one motion. The first row for a MotionID creates its
	/// MotionLevelInfo, and later rows append to that list.
	/// </summary>
	public static void LoadConfig(string configFile)
	{
		if (isload)
			return;
		isload = true;
		// Load xml
	
		string str = HelperTool.LoadTextAsset(configFile);
		XmlDocument doc = new XmlDocument();
		doc.XmlResolver = null;
		doc.LoadXml(str);
		XmlNode domains = doc.SelectSingleNode("Items");
		
		if (domains.NodeType == XmlNodeType.Comment)
			return;
		
		XmlElement element = (XmlElement)domains;
		
		XmlNodeList nl = element.ChildNodes;
		for (int i = 0; i < nl.Count; i++)
		{
			if(nl[i].NodeType == XmlNodeType.Comment)
				continue;
			XmlElement e = (XmlElement)nl[i];
			
			MotionLevelDetailInfo motion = new MotionLevelDetailInfo();
			motion.ID = int.Parse( e.GetAttribute("MotionID")) ;
			motion.Level= int.Parse( e.GetAttribute("Level")) ;
			motion.NeedMaturity = int.Parse( e.GetAttribute("NeedMaturity")) ;
			motion.Score = int.Parse( e.GetAttribute("Score")) ;
			
			if(!motionLevelInfoDict.ContainsKey(motion.ID))
			{
				MotionLevelInfo motionInfo= new MotionLevelInfo();
				motionInfo.ID = motion.ID;
				motionLevelInfoDict.Add(motionInfo.ID,motionInfo);
			}
			motionLevelInfoDict[motion.ID].MotionLevelList.Add(motion);
		}
		
		
	}
	
	
	
	
	//根据动作表中的ID与动作等级--获取动作的分数
	public static int GetScore(int ID,int Level){
		// Indexing the dictionary directly throws KeyNotFoundException for an ID that was not
		// loaded. The first row with a matching Level wins. Example: rows (7, level 1, score 10)
		// and (7, level 2, score 25) give GetScore(7, 2) = 25 and GetScore(7, 3) = 0.
		foreach(MotionLevelDetailInfo detail in motionLevelInfoDict[ID].MotionLevelList){
			if(detail.Level == Level)
			return detail.Score;
		}
		return 0;
		
	}
			
}
