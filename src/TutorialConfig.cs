/*
 * Loads tutorial step definitions from XML once into a dictionary that groups the steps by task
 * ID. Before reading, it picks which attributes to use. The screen aspect ratio chooses the
 * position columns, and the Chinese or English build chooses the text column. Tutorial_GetDictInfo
 * indexes the dictionary directly, so Tutorial_IsExistDictInfo is the way to test for a task
 * first.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;


public class TUTORIAL_INFO
{
    public int TaskID;	//任务号
    public byte TaskStep;	//步骤号
    public int Scene;	//场景
    public int PrimaryIF;	//一级界面
    public int SecondaryIF;	//二级界面
    public Vector3 TargetPosi;	//指向标位置
    public Vector3 TargetEalur;	//指向标旋转角
    public byte LoaderType;	//加载对象类型
    public string LoaderWord;	//加载内容
    public Vector3 LoaderWordPosi;	//加载文字位置
    public int CheckAttribute;      //获取进度检测属性激活
    public int CheckPercent;        //获取进度检测属性值
};

public class TutorialConfig
{
    public static Dictionary<int, List<TUTORIAL_INFO>> Tutorial_DictList = new Dictionary<int, List<TUTORIAL_INFO>>();

    private static bool isload = false;

    /// <summary>
    /// 1 selects Chinese text and 2 selects English; it stays 2 unless the version flag is 1.
    /// </summary>
    private static byte CH_EN = 2;

    public static void LoadFromXml( string xmlfile)
    {
        if (isload)
            return;
        isload = true;
        if (DogsGameDefines.Attribute_IS_CHN_Version == 1)
        {
            CH_EN = 1;
        }
        else if (DogsGameDefines.Attribute_IS_CHN_Version == -1)
        {
            CH_EN = 2;
        }

        // Read once at load time, so the position columns chosen here stay in force even if the
        // screen size changes later.
        byte resolution_type = CheckScreenResolution();

        string POSI = string.Empty;
        string WORD = string.Empty;

        // CheckScreenResolution only returns values 1 to 5, so POSI and WORD always end up as one
        // of these attribute names.
        switch (resolution_type)
        {
            case 1:
                POSI = "TargetPosi_4_3";
                WORD = "LoadWordPosi_4_3";
                break;
            case 2:
                POSI = "TargetPosi_3_2";
                WORD = "LoadWordPosi_3_2";
                break;
            case 3:
                POSI = "TargetPosi_16_10";
                WORD = "LoadWordPosi_16_10";
                break;
            case 4:
                POSI = "TargetPosi_16_9";
                WORD = "LoadWordPosi_16_9";
                break;
            case 5:
                POSI = "TargetPosi_5_3";
                WORD = "LoadWordPosi_5_3";
                break;
        }
        // Only CH_EN equal to 1 picks the Chinese column; every other value reads the English one.
        string iload_word = CH_EN == 1 ? "LoaderWord_CN" : "LoaderWord_EN";

        string xmlStr = HelperTool.LoadTextAsset(xmlfile);
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(xmlStr);
        XmlNode root = xmlDoc.DocumentElement;
        foreach (XmlNode node in root.ChildNodes)
        {
            if(node.Name=="Data")
            {
                TUTORIAL_INFO info = new TUTORIAL_INFO();
                info.TaskID = Convert.ToInt32(node.Attributes.GetNamedItem("TaskID").Value);
                info.TaskStep = Convert.ToByte(node.Attributes.GetNamedItem("TaskStep").Value);
                info.Scene = Convert.ToInt32(node.Attributes.GetNamedItem("Scene").Value);
                info.PrimaryIF = Convert.ToInt32(node.Attributes.GetNamedItem("PrimaryIF").Value);
                info.SecondaryIF = Convert.ToInt32(node.Attributes.GetNamedItem("SecondaryIF").Value);
                info.TargetPosi = PraseToVector3(node.Attributes.GetNamedItem(POSI).Value);
                info.TargetEalur = PraseToVector3(node.Attributes.GetNamedItem("TargetEalur").Value);
                info.LoaderType = Convert.ToByte(node.Attributes.GetNamedItem("LoaderType").Value);
                info.LoaderWord = node.Attributes.GetNamedItem(iload_word).Value;
                info.LoaderWordPosi = PraseToVector3(node.Attributes.GetNamedItem(WORD).Value);
                // The "0" prefix makes an empty attribute read as 0, and Convert.ToByte limits the
                // value to 0–255 even though the fields are int.
                info.CheckAttribute = Convert.ToByte("0" + node.Attributes.GetNamedItem("CheckAttribute").Value);
                info.CheckPercent = Convert.ToByte("0" + node.Attributes.GetNamedItem("CheckPercent").Value);

                // Steps keep file order within a task; they are not sorted by TaskStep.
                if (Tutorial_DictList.ContainsKey(info.TaskID))
                {
                    Tutorial_DictList[info.TaskID].Add(info);
                }
                else
                {
                    List<TUTORIAL_INFO> list = new List<TUTORIAL_INFO>();
                    list.Add(info);
                    Tutorial_DictList.Add(info.TaskID, list);
                }
            }
        }
    }

    //转换字符串坐标信息到Vector3
    static private Vector3 PraseToVector3(string str)
    {
        // An empty attribute gives the origin; otherwise the text must be three comma-separated
        // integers, e.g. "120,-40,0" gives (120, -40, 0), and a decimal such as "1.5" fails
        // int.Parse.
        if (str==string.Empty)
        {
            return Vector3.zero;
        }
        string[] posi = str.Split(',');
        return new Vector3(int.Parse(posi[0]), int.Parse(posi[1]), int.Parse(posi[2]));
    }

    public static bool Tutorial_IsExistDictInfo(int taskid)
    {
        return Tutorial_DictList.ContainsKey(taskid);
    }

    public static List<TUTORIAL_INFO> Tutorial_GetDictInfo(int taskid)
    {
        // Throws KeyNotFoundException when the task has no steps loaded.
        return Tutorial_DictList[taskid];
    }



     static byte CheckScreenResolution()
    {
        // Ratios are tried in order with a 0.01 tolerance, which is narrower than the gaps between
        // them: 1920x1080 gives 1.778 and returns 4, and 2048x1536 gives 1.333 and returns 1.
        float ratio = (float)Screen.width / Screen.height;

        if (Mathf.Abs(ratio - 4f / 3) < 0.01f)
        {
            return 1;
        }
        else if (Mathf.Abs(ratio - 3f / 2) < 0.01f)
        {
            return 2;
        }
        else if (Mathf.Abs(ratio - 16f / 10) < 0.01f)
        {
            return 3;
        }
        else if (Mathf.Abs(ratio - 16f / 9) < 0.01f)
        {
            return 4;
        }
        else if (Mathf.Abs(ratio - 5f / 3) < 0.01f)
        {
            return 5;
        }
        else
        {
            Debug.Log("该机型分辨率不可识别 " + Screen.width + "  " + Screen.height);
            // An unrecognised ratio, such as 2340x1080 at about 2.17, is logged and treated as
            // 16:10.
            return 3;
        }
    }
}
