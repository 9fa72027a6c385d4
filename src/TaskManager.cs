/*
 * Loads three task tables from XML into static dictionaries keyed by TaskID: basic task data, task
 * conditions and task awards. Each loader reads the root's children named Data and converts
 * attributes with Convert.ToInt32. Each loader is guarded by its own flag, so the three can be
 * called in any order and each reads a file only once. Name and description texts come from
 * Chinese or English attributes according to DogsGameDefines.Attribute_IS_CHN_Version.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using protocol;

/// <summary>
/// 任务系统Config
/// </summary>
public class TaskManager
{
    public class TaskInfo
    {
        public int TaskID;
        public string TaskName;
        public int TaskType;
        public int PreTaskID;
        public int NeedRoleLevel;
        public int FinishableCash;
        public string TaskDesc;
    }

    public class TaskCondInfo
    {
        public int TaskID;
        public int CondID;
        public int CondType;
        public string Param1;
        public int Param2;
        public int Param3;
        public string CondDesc;
    }

    public class TaskAwardInfo
    {
        public int TaskID;
        public int GoodsID;
        public int Num;
        public string AwardDesc;
    }

    ///任务列表 <TaskID, TaskInfo>
    public static Dictionary<int, TaskInfo> TaskInfo_List = new Dictionary<int, TaskInfo>();

    ///任务条件列表 <TaskID, TaskCondInfo>
    public static Dictionary<int, TaskCondInfo> TaskCondInfo_List = new Dictionary<int, TaskCondInfo>();

    ///任务奖励列表 <TaskID, TaskAwardInfo>
    public static Dictionary<int, ArrayList> TaskAwardInfo_List = new Dictionary<int, ArrayList>();


    /// <summary>
    /// Each flag is set before its file is parsed, so the matching loader returns at once on every
    /// later call, whatever file name it is given.
    /// </summary>
    public static bool taskinfo_isload = false;
    public static bool taskcondinfo_isload = false;
    public static bool taskawardinfo_isload = false;

    /**
     * @brief 构建基本任务数据
     */
    public static void TaskInfo_LoadFromXml(string xmlfile)
    {
        if (taskinfo_isload)
            return;
        taskinfo_isload = true;
        string xmlStr = HelperTool.LoadTextAsset(xmlfile); 
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(xmlStr);
        // Only direct children of the document element named exactly Data are read; comments and
        // other elements are passed over.
        XmlNode root = xmlDoc.DocumentElement;
        foreach (XmlNode node in root.ChildNodes)
        {
            if (node.Name == "Data")
            {
                TaskInfo task = new TaskInfo();
                task.TaskID = Convert.ToInt32(node.Attributes.GetNamedItem("TaskID").Value);
                // A value of 1 reads TaskName and -1 reads ENTaskName; any other value leaves
                // TaskName null, and the same holds for TaskDesc below.
                if (DogsGameDefines.Attribute_IS_CHN_Version == 1)
                {
                    task.TaskName = node.Attributes.GetNamedItem("TaskName").Value;
                }
                else if (DogsGameDefines.Attribute_IS_CHN_Version == -1)
                {
                    task.TaskName = node.Attributes.GetNamedItem("ENTaskName").Value;
                }
                task.TaskType = Convert.ToInt32(node.Attributes.GetNamedItem("TaskType").Value);
                // Prefixing "0" turns an empty attribute into "0", giving 0, while "12" becomes
                // "012" and still gives 12; TaskID, TaskType and FinishableCash get no prefix and
                // must hold a number.
                task.PreTaskID = Convert.ToInt32("0" + node.Attributes.GetNamedItem("PreTaskID").Value);
                task.NeedRoleLevel = Convert.ToInt32("0" + node.Attributes.GetNamedItem("NeedRoleLevel").Value);
                task.FinishableCash = Convert.ToInt32(node.Attributes.GetNamedItem("FinishableCash").Value);
                if (DogsGameDefines.Attribute_IS_CHN_Version == 1)
                {
                    task.TaskDesc = node.Attributes.GetNamedItem("TaskDesc").Value;
                }
                else if (DogsGameDefines.Attribute_IS_CHN_Version == -1)
                {
                    task.TaskDesc = node.Attributes.GetNamedItem("ENTaskDesc").Value;
                }
                // Dictionary.Add throws on a repeated key, so each TaskID may appear in only one
                // Data row of this file.
                TaskInfo_List.Add(task.TaskID, task);
            }
        }
    }


    /**
     * @brief 构建任务奖励数据
     */
    public static void TaskAwardInfo_LoadFromXml(string xmlfile)
    {
        if (taskawardinfo_isload)
            return;
        taskawardinfo_isload = true;
        string xmlStr = HelperTool.LoadTextAsset(xmlfile); 
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(xmlStr);
        XmlNode root = xmlDoc.DocumentElement;
        foreach (XmlNode node in root.ChildNodes)
        {
            if (node.Name == "Data")
            {
                TaskAwardInfo ta = new TaskAwardInfo();
                ta.TaskID = Convert.ToInt32(node.Attributes.GetNamedItem("TaskID").Value);
                ta.GoodsID = Convert.ToInt32(node.Attributes.GetNamedItem("GoodsID").Value);
                ta.Num = Convert.ToInt32(node.Attributes.GetNamedItem("Num").Value);
                ta.AwardDesc = node.Attributes.GetNamedItem("AwardDesc").Value;

                // Awards are grouped, so every Data row with the same TaskID is appended to one
                // ArrayList in file order; for example, two rows for TaskID 5 give a list of two
                // TaskAwardInfo.
                if (TaskAwardInfo_List.ContainsKey(ta.TaskID))
                {
                    TaskAwardInfo_List[ta.TaskID].Add(ta);
                }
                else
                {
                    ArrayList tpl = new ArrayList();
                    tpl.Add(ta);
                    TaskAwardInfo_List.Add(ta.TaskID, tpl);
                }
            }
        }
    }


    /**
     * @brief 构建任务条件数据
     */
    public static void TaskCondInfo_LoadFromXml(string xmlfile)
    {
        if (taskcondinfo_isload)
            return;
        taskcondinfo_isload = true;
        string xmlStr = HelperTool.LoadTextAsset(xmlfile);
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(xmlStr);
        XmlNode root = xmlDoc.DocumentElement;
        foreach (XmlNode node in root.ChildNodes)
        {
            if (node.Name == "Data")
            {
                TaskCondInfo tskcond = new TaskCondInfo();
                tskcond.TaskID = Convert.ToInt32(node.Attributes.GetNamedItem("TaskID").Value);
                tskcond.CondID = Convert.ToInt32(node.Attributes.GetNamedItem("CondID").Value);
                tskcond.CondType = Convert.ToInt32(node.Attributes.GetNamedItem("CondType").Value);
                tskcond.Param1 = node.Attributes.GetNamedItem("Param1").Value;
                // As with PreTaskID, the "0" prefix lets an empty Param2 or Param3 read as 0.
                tskcond.Param2 = Convert.ToInt32("0" + node.Attributes.GetNamedItem("Param2").Value);
                tskcond.Param3 = Convert.ToInt32("0" + node.Attributes.GetNamedItem("Param3").Value);
                if (DogsGameDefines.Attribute_IS_CHN_Version == 1)
                {
                    tskcond.CondDesc = node.Attributes.GetNamedItem("CondDesc").Value;
                }
                else if (DogsGameDefines.Attribute_IS_CHN_Version == -1)
                {
                    tskcond.CondDesc = node.Attributes.GetNamedItem("ENCondDesc").Value;
                }

                // Keyed by TaskID alone, so a second condition row for the same task makes Add
                // throw; CondID is stored but is not part of the key.
                TaskCondInfo_List.Add(tskcond.TaskID, tskcond);
            }
        }
    }
}
