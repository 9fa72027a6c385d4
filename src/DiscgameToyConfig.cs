/*
 * Loads physics and catch settings for each disc-game toy once, from a toys XML root into a list,
 * and finds a toy's settings by its type. Each child of the root that is not a comment becomes one
 * ToyData in file order, whatever its element name.
 */
using System.Collections;
using System.Xml;
using UnityEngine;

public class DiscgameToyConfig
{
    /// <summary>
    /// Gravity, attraction, mouth pose, throw angles and forces, speed and catch distances for one
    /// toy type. All are read from attributes with the same names as the fields, except rotModel.
    /// </summary>
    public class ToyData
    {
        public string type;
        public float gravity;
        public float attract;
        public float openMouthAngle;
        public Vector3 mouthOffsetPosition;
        public Vector3 mouthOffsetAngle;
        public float throwAngleMin;
        public float throwAngleMax;
        public float forceForward;
        public float forceUp;
        public float miniForceForward;
        public float miniForceUp;
        public string rotmodel;
        public float speed;
        public float catchJumpDistance;
        public float catchDashDistance;
    }

    public static ArrayList ToyList = new ArrayList();

    private static bool isload = false;

    public static void LoadConfig(string configFile)
    {
        if (isload)
        {
            return;
        }
        // Set before parsing, so if the file fails to parse, later calls return early and ToyList
        // keeps whatever it held.
        isload = true;

        string things = HelperTool.LoadTextAsset(configFile);

        XmlDocument xml = new XmlDocument();
        xml.XmlResolver = null;
        xml.LoadXml(things);
        // Only a root named toys is read. With any other root this is null, and the next line
        // throws.
        XmlNode xmlItem = xml.SelectSingleNode("toys");
        if (xmlItem.NodeType == XmlNodeType.Comment)
        {
            return;
        }

        XmlElement xmlElement = (XmlElement)xmlItem;
        XmlNodeList xmlNodeList = xmlElement.ChildNodes;
        for (int i = 0; i < xmlNodeList.Count; i++)
        {
            if (xmlNodeList[i].NodeType == XmlNodeType.Comment)
            {
                continue;
            }
            ToyData item = new ToyData();
            XmlElement e = (XmlElement)xmlNodeList[i];
            item.type = e.GetAttribute("type");
            item.gravity = HelperTool.ParseFloat(e.GetAttribute("gravity"), 0f);
            item.attract = HelperTool.ParseFloat(e.GetAttribute("attract"), 0f);
            // ParseInt returns an int, so the stored angle is always a whole number even though
            // the field is a float.
            item.openMouthAngle = HelperTool.ParseInt(e.GetAttribute("openMouthAngle"), 0);
            item.mouthOffsetPosition = HelperTool.ParseVector3(e.GetAttribute("mouthOffsetPosition"));
            item.mouthOffsetAngle = HelperTool.ParseVector3(e.GetAttribute("mouthOffsetAngle"));
            item.throwAngleMin = HelperTool.ParseFloat(e.GetAttribute("throwAngleMin"), 0f);
            item.throwAngleMax = HelperTool.ParseFloat(e.GetAttribute("throwAngleMax"), 0f);
            item.forceForward = HelperTool.ParseFloat(e.GetAttribute("forceForward"), 0f);
            item.forceUp = HelperTool.ParseFloat(e.GetAttribute("forceUp"), 0f);
            item.miniForceForward = HelperTool.ParseFloat(e.GetAttribute("miniForceForward"), 0f);
            item.miniForceUp = HelperTool.ParseFloat(e.GetAttribute("miniForceUp"), 0f);
            // The attribute is rotModel with a capital M, while the field is rotmodel.
            item.rotmodel = e.GetAttribute("rotModel");
            item.speed = HelperTool.ParseFloat(e.GetAttribute("speed"), 0f);
            item.catchJumpDistance = HelperTool.ParseFloat(e.GetAttribute("catchJumpDistance"), 0f);
            item.catchDashDistance = HelperTool.ParseFloat(e.GetAttribute("catchDashDistance"), 0f);
            ToyList.Add(item);
        }
    }

    /// <summary>
    /// Returns the first toy whose type matches exactly, or null. If a type appears twice, only its
    /// first entry can be reached.
    /// </summary>
    public static ToyData GetToyData(string type)
    {
        foreach (ToyData data in ToyList)
        {
            if (data.type == type)
            {
                return data;
            }
        }
        return null;
    }
}
