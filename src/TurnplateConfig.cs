/*
 * Keeps lucky-draw turnplate entries in a static list of lists indexed by group ID. The list is
 * filled once from XML, and a single group can be replaced with entries from the server.
 * Turnplate_GetInfo then finds an entry by group and entry ID.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;


public class TURNPLATE_INFO
{
    public int GroupID;
    public int ID;
    public int DrawItemID;
    public string DrawItemName;
    public int GiveNum;
}

public class TurnplateConfig
{
    /// <summary>
    /// The outer index is the GroupID itself, so group IDs must be non-negative, and unused indices
    /// in between become empty lists.
    /// </summary>
    public static List<List<TURNPLATE_INFO>> TurnplateList = new List<List<TURNPLATE_INFO>>();

    private static bool isload = false;

    //读取配置文件
    public static void LoadFromXml(string xmlfile)
    {
        if (isload)
            return;
        isload = true;
        string xmlStr = HelperTool.LoadTextAsset(xmlfile); 
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(xmlStr);
        XmlNode root = xmlDoc.DocumentElement;
        foreach (XmlNode node in root.ChildNodes)
        {
            if (node.Name == "Data")
            {
                TURNPLATE_INFO info = new TURNPLATE_INFO();
                info.GroupID = Convert.ToInt32(node.Attributes.GetNamedItem("GroupID").Value);
                info.ID = Convert.ToInt32(node.Attributes.GetNamedItem("ID").Value);
                info.DrawItemID = Convert.ToInt32(node.Attributes.GetNamedItem("DrawItemID").Value);
                info.DrawItemName = node.Attributes.GetNamedItem("DrawItemName").Value;
                info.GiveNum = Convert.ToInt32(node.Attributes.GetNamedItem("GiveNum").Value);

                // Pads the outer list up to the group index; for example, GroupID 3 on an empty
                // list adds four lists, indices 0 to 3, before the entry is stored.
                while (TurnplateList.Count <= info.GroupID)
                {
                    TurnplateList.Add(new List<TURNPLATE_INFO>());
                }
                TurnplateList[info.GroupID].Add(info);
            }
        }
    }

    public static TURNPLATE_INFO Turnplate_GetInfo(int groupid, int id)
    {
        // Linear scan for the ID; groupid must be below TurnplateList.Count or the indexing
        // throws, and null means no entry in that group has this ID.
        for (int i = 0; i < TurnplateList[groupid].Count; i++)
        {
            if (id == TurnplateList[groupid][i].ID)
            {
                return TurnplateList[groupid][i];
            }
        }
        return null;
    }

    public static void ReSetTurnplateFromServer(int groupid, protocol.PtLuckyDrawItemList lucklist)
    {
        while (TurnplateList.Count <= groupid)
        {
            TurnplateList.Add(new List<TURNPLATE_INFO>());
        }

        // Clears the group so that the server list fully replaces it; DrawItemName is not set on
        // these entries and stays null.
        TurnplateList[groupid].Clear();
        foreach (protocol.PtLuckyDrawItemInfo info in lucklist)
        {
            TURNPLATE_INFO t = new TURNPLATE_INFO();
            t.GroupID = groupid;
            t.ID = info.ID;
            t.DrawItemID = info.DrawItemID;
            t.GiveNum = info.GiveNum;
            TurnplateList[groupid].Add(t);
        }
    }
}
