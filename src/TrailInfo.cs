/*
 * Picks an animation name from the owning dog's water and food values. LoadTrailInfo reads each
 * "conditon" child into a ConditionInfo whose attributes hold a one-letter comparison code
 * followed by a number. GetCurrentTrailName returns the anim of the first condition that
 * JudgeCondition accepts, or "wave" when none does. JudgeCondition finds the dog's info through
 * the dog_id on the owner's AllPetManager.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class TrailInfo
{
    /// <summary>
    /// Each code and value pair is compared against the dog's current water or food value.
    /// </summary>
    public class ConditionInfo
    {
        public int thirtyValue;
        public string thirtyType;
        public int hungry;
        public string hungryType;
        public string animName;
    }

    List<ConditionInfo> conditionList = new List<ConditionInfo>();

    public void LoadTrailInfo(XmlElement element) {
        XmlNodeList nodes = element.ChildNodes;
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlElement itemNode = nodes[i] as XmlElement;
            if (itemNode != null && itemNode.Name == "conditon")
            {
                ConditionInfo info = new ConditionInfo();
                // Example: thirst="a50" gives type "a" and value 50. The part after the first
                // character must be an integer, or int.Parse throws.
                info.thirtyValue = int.Parse(itemNode.GetAttribute("thirst").Substring(1));
                info.hungry = int.Parse(itemNode.GetAttribute("hungry").Substring(1));
                info.thirtyType = itemNode.GetAttribute("thirst").Substring(0, 1);
                info.hungryType = itemNode.GetAttribute("hungry").Substring(0, 1);
                info.animName = itemNode.GetAttribute("anim");

                conditionList.Add(info);
            }

        }

    }

    /// <summary>
    /// Conditions are checked in XML order, so the first one that matches wins.
    /// </summary>
    public string GetCurrentTrailName(GameObject owner) {
        foreach (var info in conditionList)
        {
            if (JudgeCondition(info,owner))
            {
                return info.animName;
            }
        }

        return "wave";
    }
    public bool JudgeCondition(ConditionInfo info,GameObject owner) {
        AllPetManager manager = owner.GetComponent<AllPetManager>();
        protocol.PtCntUserDogInfo state = GameData.instance.GetCntDogInfoByDogID(manager.dog_id);
        int currThirty = state.Water;
        bool ThirtyValueIsOk = false;
        int currHungry = state.Food;

        bool hungryValueIsOk = false;
        // Codes a to e mean the configured value is less than, greater than, equal to, at most, or
        // at least the current value. Any other code leaves the check false. Example: type a,
        // value 50 and water 70 passes because 50 < 70.
        switch (info.thirtyType)
        {
            case "a":
                if (info.thirtyValue < currThirty)
                    ThirtyValueIsOk = true;
                break;
            case "b":
                if (info.thirtyValue > currThirty)
                    ThirtyValueIsOk = true;
                break;
            case "c":
                if (info.thirtyValue == currThirty)
                    ThirtyValueIsOk = true;
                break;
            case "d":
                if (info.thirtyValue <= currThirty)
                    ThirtyValueIsOk = true;
                break;
            case "e":
                if (info.thirtyValue >= currThirty)
                    ThirtyValueIsOk = true;
                break;
        }

        switch (info.hungryType)
        {
            case "a":
                if (info.hungry < currHungry)
                    hungryValueIsOk = true;
                break;
            case "b":
                if (info.hungry > currHungry)
                    hungryValueIsOk = true;
                break;
            case "c":
                if (info.hungry == currHungry)
                    hungryValueIsOk = true;
                break;
            case "d":
                if (info.hungry <= currHungry)
                    hungryValueIsOk = true;
                break;
            case "e":
                if (info.hungry >= currHungry)
                    hungryValueIsOk = true;
                break;
        }


        // A condition matches only when both the water check and the food check pass.
        if (ThirtyValueIsOk && hungryValueIsOk)
            return true;
        return false;
    }
}
