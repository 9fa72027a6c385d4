/*
 * Reads an XML stroke configuration once into a static list, then answers lookups from that list
 * for pet interaction. LoadConfig walks the StrokeBlock root and makes one StrokeTypeData per
 * child, keyed by its petType attribute. GetStrokeDataList turns that child's collider elements
 * into StrokeData records holding speeds, a StrokeType and several animation-name lists. Every
 * public getter scans the same static strokeList by pet type and collider name, so LoadConfig must
 * run first. Before it has run, the name getters return an empty string, GetStrokeType returns
 * INVALID and GetStrokeData returns null; the name getters pick one list entry at random.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

/// <summary>
/// 完成拖动宠物，点中宠物的逻辑，读取宠物拖动和动作的配置文件
/// </summary>
public static class StrokePetConfig
{
    /// <summary>
    /// One pet type's block: the petType attribute text and the StrokeData list built from that
    /// element's collider children.
    /// </summary>
    public class StrokeTypeData
    {
        public string strokeType;
        public ArrayList strokeDataList = new ArrayList();

    }
    /// <summary>
    /// Values come from the exact upper-case text of a collider's strokeType attribute;
    /// GetStrokeTypes does the mapping.
    /// </summary>
    public enum StrokeType
    {
        INVALID = 0,
        STROKE = 1,
        CLICK = 2,
        DARG = 3,
    }
    /// <summary>
    /// Settings for one named collider of a pet; each list holds the entries parsed from one
    /// attribute, and the getters return one entry picked at random.
    /// </summary>
    public class StrokeData
    {
        public string collierName;
        public int maxSpeed;
        public int minSpeed;
        public StrokeType curType;
        public ArrayList animationList = new ArrayList();
        public ArrayList horizontalList = new ArrayList();
        public ArrayList clickList = new ArrayList();
        public ArrayList moveList = new ArrayList();
        public ArrayList verticalList = new ArrayList();

    }

    /// <summary>
    /// Holds one StrokeTypeData per non-comment child of the root, in file order; only LoadConfig
    /// fills it, and nothing here clears it.
    /// </summary>
    static ArrayList strokeList = new ArrayList();
    /// <summary>
    /// Set before parsing starts, so only the first LoadConfig call reads a file; later calls
    /// return at once, even with a different file name.
    /// </summary>
    static bool isload = false;
    public static void LoadConfig(string configFile)
    {
        if (isload)
            return;
        isload = true;
        // The value passed to LoadXml is parsed as XML text itself, so this holds the loaded file
        // contents rather than a path.
        string configFilePath = HelperTool.LoadTextAsset(configFile);
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(configFilePath);

        //获取根节点
        XmlNode node = xml.SelectSingleNode("StrokeBlock"); 
        if (node.NodeType == XmlNodeType.Comment)
            return;
        XmlElement xe = (XmlElement)node;

        // 获取根节点下所有子节点
        XmlNodeList xnl = xe.ChildNodes;
        // Each non-comment child is cast to XmlElement and becomes one pet-type block; the same
        // petType may appear twice, and the getters then scan every copy.
        for (int i = 0; i < xnl.Count; i++)
        {
            // 过滤注释
            if (xnl[i].NodeType == XmlNodeType.Comment)
                continue;
            XmlElement xe_son = (XmlElement)xnl[i];
            StrokeTypeData strokeTypeData = new StrokeTypeData();
            strokeTypeData.strokeType = xe_son.GetAttribute("petType");
            strokeTypeData.strokeDataList = GetStrokeDataList(xe_son);
            strokeList.Add(strokeTypeData);
        }

    }
    /// <summary>
    /// 根据当前对象得到对应的不同的二级节点 
    /// 比如动物节点下维的二级节点 有狗 猫 头像
    /// </summary>
    /// <param name="subElement"></param>
    /// <returns></returns>
    static ArrayList GetStrokeDataList(XmlElement subElement)
    {
        ArrayList list = new ArrayList();
        XmlNodeList xnl = subElement.ChildNodes;
        for (int i = 0; i < xnl.Count; i++)
        {
            // 过滤注释
            if (xnl[i].NodeType == XmlNodeType.Comment)
                continue;
            XmlElement xe2 = (XmlElement)xnl[i];
            // Lower-casing makes the match case-insensitive, so Collider and COLLIDER are read
            // too; children with any other name are skipped.
            string name = xe2.Name.ToLower();
            if (name == "collider")
            {
                StrokeData strokeData = new StrokeData();
                strokeData.maxSpeed = HelperTool.ParseInt(xe2.GetAttribute("maxSpeed"), 0);
                strokeData.minSpeed = HelperTool.ParseInt(xe2.GetAttribute("minSpeed"), 0);
                strokeData.collierName = xe2.GetAttribute("name");
                strokeData.horizontalList = HelperTool.ParseArrayList(xe2.GetAttribute("horizontalArray"), false);
                strokeData.verticalList = HelperTool.ParseArrayList(xe2.GetAttribute("verticalArray"), false);
                strokeData.animationList = HelperTool.ParseArrayList(xe2.GetAttribute("animationArray"), false);
                strokeData.clickList = HelperTool.ParseArrayList(xe2.GetAttribute("clickAnimArray"), false);
                strokeData.moveList = HelperTool.ParseArrayList(xe2.GetAttribute("moveAnimArray"), false);
                strokeData.curType = GetStrokeTypes(xe2.GetAttribute("strokeType"));
                list.Add(strokeData);
            }

        }
        return list;
    }

    /// <summary>
    /// Maps the attribute text to a StrokeType by exact, case-sensitive comparison with the enum
    /// names: "CLICK" gives CLICK, while "click", an empty string or any other text gives INVALID.
    /// </summary>
    static StrokeType GetStrokeTypes(string name)
    {
        if (name == StrokeType.CLICK.ToString())
            return StrokeType.CLICK;
        if (name == StrokeType.DARG.ToString())
            return StrokeType.DARG;
        if (name == StrokeType.STROKE.ToString())
            return StrokeType.STROKE;
        return StrokeType.INVALID;

    }


    /// <summary>  
    ///   
    /// 获取到当前collider对象在list中对应的不同类型的动画数据
    ///  动画从list对象中随机取出来
    /// </summary>   
    /// <param name="name">当前触发collider 的名字(狗 猫 头像)</param>
    /// <param name="typeName">宠物的名字</param>
    /// <returns></returns>
    public static string GetMoveStrokeName(string name, string typeName)
    {
        // Stays empty when no pet type or collider name matches, and that empty string is what the
        // caller receives.
        string stokeName = string.Empty;
        foreach (StrokeTypeData strokeTypeData in strokeList)
        {
            if (strokeTypeData.strokeType == typeName)
            {
                for (int j = 0; j < strokeTypeData.strokeDataList.Count; j++)
                {
                    StrokeData stodedata = (StrokeData)strokeTypeData.strokeDataList[j];
                    if (stodedata.collierName != name)
                        continue;
                    // Random.Range with integer bounds excludes the upper bound, so a list of 3
                    // yields index 0, 1 or 2, and the list needs at least one entry. The loop
                    // keeps going after a match, so when two colliders share a name the pick from
                    // the last one is returned.
                    stokeName = stodedata.moveList[Random.Range(0, stodedata.moveList.Count)].ToString();

                }
            }

        }

        return stokeName;
    }
    /// <summary>  
    ///   
    /// 获取点击相应部位后产生的动画
    /// </summary>   
    /// <param name="name">当前触发collider 的名字(狗 猫 头像)</param>
    /// <param name="typeName">宠物的名字</param>
    /// <returns></returns>
    public static string GetClickStrokeName(string name, string typeName)
    {
        string stokeName = string.Empty;
        foreach (StrokeTypeData strokeTypeData in strokeList)
        {
            if (strokeTypeData.strokeType == typeName)
            {
                for (int j = 0; j < strokeTypeData.strokeDataList.Count; j++)
                {
                    StrokeData stodedata = (StrokeData)strokeTypeData.strokeDataList[j];
                    if (stodedata.collierName != name)
                        continue;
                    // Same lookup as GetMoveStrokeName, but the pick is drawn from the
                    // clickAnimArray entries.
                    stokeName = stodedata.clickList[Random.Range(0, stodedata.clickList.Count)].ToString();

                }
            }

        }

        return stokeName;
    }

    /// <summary>  
    ///   
    /// 获取当前collider对象在list中对应的不同类型的动画数据
    ///  动画从list对象中随机取出来
    /// </summary>   
    /// <param name="name">当前触发collider 的名字(狗 猫 头像)</param>
    /// <param name="typeName">宠物的名字</param>
    /// <returns></returns>
    public static string GetStrokeVerticalName(string name, string typeName)
    {
        string stokeName = string.Empty;
        foreach (StrokeTypeData strokeTypeData in strokeList)
        {
            if (strokeTypeData.strokeType == typeName)
            {
                for (int j = 0; j < strokeTypeData.strokeDataList.Count; j++)
                {
                    StrokeData stodedata = (StrokeData)strokeTypeData.strokeDataList[j];
                    if (stodedata.collierName != name)
                        continue;
                    // Draws from the verticalArray entries; as in the other name getters, the last
                    // matching collider decides the result.
                    stokeName = stodedata.verticalList[Random.Range(0, stodedata.verticalList.Count)].ToString();

                }
            }

        }

        return stokeName;
    }
    /// <summary>  
    ///   
    /// 获取当前collider对象在list中对应的不同类型的动画数据
    ///  动画从list对象中随机取出来
    /// </summary>   
    /// <param name="name">当前触发collider 的名字(狗 猫 头像)</param>
    /// <param name="typeName">宠物的名字</param>
    /// <returns></returns>
    public static string GetStrokeHorizontalName(string name, string typeName)
    {
        string stokeName = string.Empty;
        foreach (StrokeTypeData strokeTypeData in strokeList)
        {
            if (strokeTypeData.strokeType == typeName)
            {
                for (int j = 0; j < strokeTypeData.strokeDataList.Count; j++)
                {
                    StrokeData stodedata = (StrokeData)strokeTypeData.strokeDataList[j];
                    if (stodedata.collierName != name)
                        continue;
                    // Draws from the horizontalArray entries of the matching collider.
                    stokeName = stodedata.horizontalList[Random.Range(0, stodedata.horizontalList.Count)].ToString();

                }
            }

        }

        return stokeName;
    }

    /// <summary>
    /// Unlike the name getters, this returns on the first collider whose name matches in the first
    /// matching pet-type block; INVALID also means nothing matched.
    /// </summary>
    public static StrokeType GetStrokeType(string name, string typeName)
    {
        foreach (StrokeTypeData strokeTypeData in strokeList)
        {
            if (strokeTypeData.strokeType == typeName)
            {
                for (int j = 0; j < strokeTypeData.strokeDataList.Count; j++)
                {
                    StrokeData stodedata = (StrokeData)strokeTypeData.strokeDataList[j];
                    if (stodedata.collierName == name)
                        return stodedata.curType;

                }
            }

        }

        return StrokeType.INVALID;
    }
    /// <summary>  
    ///   
    /// 获取当前collider对象在list中对应的不同类型的动画数据
    ///  动画从list对象中随机取出来
    /// </summary>   
    /// <param name="name">当前触发collider 的名字(狗 猫 头像)</param>
    /// <param name="typeName">宠物的名字</param>
    /// <returns></returns>
    public static string GetStrokeName(string name, string typeName)
    {
        string stokeName = string.Empty;
        foreach (StrokeTypeData strokeTypeData in strokeList)
        {
            if (strokeTypeData.strokeType == typeName)
            {
                for (int j = 0; j < strokeTypeData.strokeDataList.Count; j++)
                {
                    StrokeData stodedata = (StrokeData)strokeTypeData.strokeDataList[j];
                    if (stodedata.collierName != name)
                        continue;
                    // Draws from the animationArray entries, with the same random pick and
                    // last-match rule as the other name getters.
                    stokeName = stodedata.animationList[Random.Range(0, stodedata.animationList.Count)].ToString();

                }
            }

        }

        return stokeName;
    }

    /// <summary>
    /// Returns the first matching StrokeData object itself, so changes a caller makes to its fields
    /// or lists are seen by every later lookup.
    /// </summary>
    public static StrokeData GetStrokeData(string name, string typeName)
    {
        foreach (StrokeTypeData strokeTypeData in strokeList)
        {
            if (strokeTypeData.strokeType == typeName)
            {
                for (int j = 0; j < strokeTypeData.strokeDataList.Count; j++)
                {
                    StrokeData stodedata = (StrokeData)strokeTypeData.strokeDataList[j];
                    if (stodedata.collierName == name)
                        return stodedata;
                }
            }

        }


        return null;
    }
}
