/*
 * Collects the transition animations played between two AI states and finds one by its source and
 * target names. LoadConfig reads every element under AnimationsBetweenStates, and LoadAnim turns
 * each into an AnimBetweenStates. There is no load guard, so each LoadConfig call appends the rows
 * again, and lookups return the earliest match.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;


public class AnimBetweenStates
{
    public string SourceState;
    public string TargetState;
    public string Name;
    public int LoopTime;
    public bool Trail;
    public bool Displace;
    public bool FDisplace;
}

public static class StateBetweenConfig
{
    static List<AnimBetweenStates> mAnims = new List<AnimBetweenStates>();

    /// <summary>
    /// Takes sourceState and targetState from the element and the animation fields from its child
    /// named "animation". With several such children the last one wins; with none, the fields keep
    /// their defaults of null name, false flags and 0 loops. The row is added either way.
    /// </summary>
    public static void LoadAnim(XmlElement element)
    {
        AnimBetweenStates Anim = new AnimBetweenStates();
        Anim.SourceState = element.GetAttribute("sourceState");
        Anim.TargetState = element.GetAttribute("targetState");
        XmlNodeList animation = element.ChildNodes;
        for (int j = 0; j < animation.Count; j++)
        {
            XmlElement animelement = animation[j] as XmlElement;
            if (animelement != null && animelement.Name == "animation")
            {
                Anim.Name = animelement.GetAttribute("name");
                Anim.Trail = bool.Parse(animelement.GetAttribute("trail"));
                Anim.LoopTime = int.Parse(animelement.GetAttribute("looptime"));
                Anim.Displace = bool.Parse(animelement.GetAttribute("displace"));
                Anim.FDisplace = bool.Parse(animelement.GetAttribute("fdisplace"));
            }
        }
        mAnims.Add(Anim);
    }

    public static void LoadConfig(string configFile)
    {
        string text = HelperTool.LoadTextAsset(configFile);
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(text);

        XmlNode xmlNode = xmlDoc.SelectSingleNode("AnimationsBetweenStates");
        XmlElement objectElement = (XmlElement)xmlNode;

        XmlNodeList data = objectElement.ChildNodes;
        // The as-cast yields null for non-element children such as comments, which are then
        // skipped.
        for (int i = 0; i < data.Count; i++)
        {
            XmlElement element = data[i] as XmlElement;
            if (element != null)
                LoadAnim(element);
        }
    }

    //根据两个状态名字获取该插值动画
    public static AnimBetweenStates GetAnimBetweenState(string source, string target)
    {
        // Exact, case-sensitive match on both names. Returns null when no transition is
        // configured.
        for (int i = 0; i < mAnims.Count; i++)
        {
            if (source == mAnims[i].SourceState && target == mAnims[i].TargetState)
                return mAnims[i];
        }

        return null;
    }
}
