/*
 * Holds weighted idle states for the dog AI, one list per scene type, read once from the
 * StateClass XML. Each child of the root names a scene, and its own children become StateData rows
 * appended to that scene's list. RandomState and RandomFreeState pick the list for newGameMain's
 * current scene and store it in TempList. They then sum the weights into totalValue, draw a state
 * by weight and draw a duration between its min and max times. IsFurniInter and IsFree check
 * membership against the furniture list and the current scene's list. Reset clears only TempList
 * and totalValue; the loaded lists are kept.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using UnityEngine;

public static class StateAIConfig
{   
    /// <summary>
    /// name is the state handed back to the AI, mintime and maxtime bound its random duration, and
    /// value is its selection weight.
    /// </summary>
    public class StateData
    {
        public string name;
        
        public float maxtime;
        public float mintime;

        public int value;
    }

    /// <summary>
    /// Filled by the scene element names in the XML. Several game scenes share BackYardList when
    /// drawing.
    /// </summary>
    public static ArrayList FurnitureList = new ArrayList();
    public static ArrayList HouseList = new ArrayList();
    public static ArrayList ParkList = new ArrayList();
    public static ArrayList BackYardList = new ArrayList();
    public static ArrayList FriendList = new ArrayList();
    public static ArrayList KennelList = new ArrayList();
    public static ArrayList BabyHouseList = new ArrayList();


    /// <summary>
    /// The last list chosen by RandomState or RandomFreeState. A scene missing from their switch
    /// keeps the previous list, or null after Reset.
    /// </summary>
    public static ArrayList TempList;

    /// <summary>
    /// Sum of the weights in TempList from the most recent draw.
    /// </summary>
    public static int totalValue;
    private static Dictionary<string, int> hv;
    private static bool isload = false;

    public static void LoadConfig(string configFile)
    {
        if (isload)
        {
            return;
        }
        isload = true;

        string text = HelperTool.LoadTextAsset(configFile);
       
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml( text );

        //解析对应的 XML
        XmlNode xmlNode = xmlDoc.SelectSingleNode("StateClass");
        if (xmlNode.NodeType == XmlNodeType.Comment)
        {
            return;
        }
        XmlElement objectElement = (XmlElement)xmlNode;
        XmlNodeList data = objectElement.ChildNodes;

        // Keeps its value from one scene element to the next, so an element name missing from the
        // switch below appends its states to the list chosen last.
        ArrayList templist = null;
        for (int i = 0; i < data.Count; i++)
        {
            if (data[i].NodeType == XmlNodeType.Comment)
            {
                continue;
            }
            XmlElement element = (XmlElement)data[i];
            switch (element.Name)
            {
                case "Furniture":
                    templist = FurnitureList;
                    break;
                case "Kennel":
                    templist = KennelList;
                    break;
                case "House":
                    templist = HouseList;
                    break;
                case "FriendHouse":
                    templist = FriendList;
                    break;
                case "BackYard":
                    templist = BackYardList;
                    break;
                case "Park":
                    templist = ParkList;
                    break;
                case "BabyHouse":
                    templist = BabyHouseList;
                    break;
            }
            XmlElement sceneElement = element;
            //解析状态
            XmlNodeList stateNodes = sceneElement.ChildNodes;
            for (int j = 0; j < stateNodes.Count; j++)
            {
                if (stateNodes[j].NodeType == XmlNodeType.Comment)
                {
                    continue;
                }
                StateData stateData = new StateData();
                XmlElement stateElement = (XmlElement)stateNodes[j];
                stateData.name = stateElement.GetAttribute("name");
                // InvariantCulture keeps "2.5" as 2.5 on comma-decimal locales.
                stateData.maxtime = float.Parse(stateElement.GetAttribute("max"), CultureInfo.InvariantCulture);
                stateData.mintime = float.Parse(stateElement.GetAttribute("min"), CultureInfo.InvariantCulture);
                stateData.value = int.Parse(stateElement.GetAttribute("value"));
                templist.Add(stateData);
            }
        }
    }

    /// <summary>
    /// Weighted pick: a random number from 0 to totalValue - 1 is compared with running sums of
    /// value, so each state is chosen with probability value / totalValue. When all weights are 0,
    /// Range(0, 0) returns 0 and the totalValue == 0 test takes the first state. An empty list
    /// returns null and leaves time unchanged.
    /// </summary>
    public static string RandomState(ref float time)
    {

        switch (newGameMain.instance.curScene)
        {          
            case newGameMain.GameScene._GAMEHOUSE:
                TempList = HouseList;
                break;
            case newGameMain.GameScene._FRIENDSHOUSE:
                TempList = FriendList;
                break;
            case newGameMain.GameScene._GAMEBACKYARD:
                TempList = BackYardList;
                break;
            case newGameMain.GameScene._FRIENDSBACKYARD:
                TempList = BackYardList;
                break;
            case newGameMain.GameScene._GAMEKENNEL:
                TempList = KennelList;
                break;
            case newGameMain.GameScene._GAMEPARK:
                TempList = ParkList;
                break;
            case newGameMain.GameScene._GAMEVIRTUALREALITY:
                TempList = BackYardList;
                break;
            case newGameMain.GameScene._GAMENURSERY:
                TempList = BabyHouseList;
                break;
        }

        totalValue = 0;
        foreach (StateData item in TempList)
        {
            totalValue += item.value;
        }

        int sum = 0;
        // Int Range excludes the upper bound, so randomnumber stays below totalValue. The last
        // running sum then equals totalValue and exceeds it, so a non-empty list with a positive
        // total always returns a state.
        int randomnumber = UnityEngine.Random.Range(0, totalValue);
        foreach (StateData temp in TempList)
        {
            sum += temp.value;
            // With weights 3 and 1, a random number of 0 to 2 picks the first and 3 picks the second.
            if (sum > randomnumber || totalValue == 0)
            {
                // Float Range includes both ends, so min 2 and max 5 give a duration anywhere from
                // 2 to 5.
                time = UnityEngine.Random.Range(temp.mintime, temp.maxtime);
                return temp.name;
            }
        }

        return null;
    }

    /// <summary>
    /// Uses the same scene mapping and weighted draw as RandomState, over the same lists.
    /// </summary>
    public static string RandomFreeState(ref float time)
    {
        switch (newGameMain.instance.curScene)
        {
            case newGameMain.GameScene._GAMEHOUSE:
                TempList = HouseList;
                break;
            case newGameMain.GameScene._FRIENDSHOUSE:
                TempList = FriendList;
                break;
            case newGameMain.GameScene._GAMEBACKYARD:
                TempList = BackYardList;
                break;
            case newGameMain.GameScene._FRIENDSBACKYARD:
                TempList = BackYardList;
                break;
            case newGameMain.GameScene._GAMEKENNEL:
                TempList = KennelList;
                break;
            case newGameMain.GameScene._GAMEPARK:
                TempList = ParkList;
                break;
            case newGameMain.GameScene._GAMEVIRTUALREALITY:
                TempList = BackYardList;
                break;
            case newGameMain.GameScene._GAMENURSERY:
                TempList = BabyHouseList;
                break;
        }

        totalValue = 0;
        foreach (StateData item in TempList)
        {
            totalValue += item.value;
        }

        int sum = 0;
        int randomnumber = UnityEngine.Random.Range(0, totalValue);
        foreach (StateData temp in TempList)
        {
            sum += temp.value;
            if (sum > randomnumber || totalValue == 0)
            {
                time = UnityEngine.Random.Range(temp.mintime, temp.maxtime);
                return temp.name;
            }
        }

        return null;
       
    }

    //是否是家具环境中的交互状态
    public static bool IsFurniInter(string name)
    {
        foreach (StateData item in FurnitureList)
        {
            if (item.name == name)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Forgets the last draw. The next RandomState or RandomFreeState sets both values again.
    /// </summary>
    public static void Reset()
    {
        TempList = null;
        totalValue = 0;
    }

    /// <summary>
    /// True when the state exists in the current scene's list and is not a movement state. Unmapped
    /// scenes leave templist null and throw.
    /// </summary>
    public static bool IsFree(string name)
    {
        ArrayList templist = null;
        // Unlike the random draws, this uses a local list and leaves TempList untouched.
        switch (newGameMain.instance.curScene)
        {
            case newGameMain.GameScene._GAMEHOUSE:
                templist = HouseList;
                break;
            case newGameMain.GameScene._FRIENDSHOUSE:
                templist = FriendList;
                break;
            case newGameMain.GameScene._GAMEBACKYARD:
                templist = BackYardList;
                break;
            case newGameMain.GameScene._FRIENDSBACKYARD:
                templist = BackYardList;
                break;
            case newGameMain.GameScene._GAMEVIRTUALREALITY:
                templist = BackYardList;
                break;
            case newGameMain.GameScene._GAMEKENNEL:
                templist = KennelList;
                break;
            case newGameMain.GameScene._GAMEPARK:
                templist = ParkList;
                break;
             case newGameMain.GameScene._GAMENURSERY:
                templist = BabyHouseList;
                break;               
        }

        foreach (StateData item in templist)
        {
            if (item.name == name)
            {
                if (item.name != "Move" && item.name != "Move_walk")
                {
                    return true;
                }
            }
        }
        return false;
    }
}
