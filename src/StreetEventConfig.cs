/*
 * Loads street event definitions once into StreetEventInfoList, keyed by EventID. Only root
 * children named Data are read. Each attribute is looked up by name, so a missing one makes
 * GetNamedItem return null and the .Value access throw.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class StreetEventConfig
{
    public class StreetEventInfo
    {
        public int EventID;
        public protocol.EnumStreetEventType EventType;
        public string EventDesc;  
        public string statename;
        public int positionz1;
        public int positionz2;
        public string mesh;
        public float distance;
    }

    public static Dictionary< int, StreetEventInfo> StreetEventInfoList = new Dictionary< int, StreetEventInfo>();

    private static bool streetevent_isload = false;

    public static void StreetEventInfo_LoadFromXml( string xmlfile )
    {
        if (streetevent_isload)
        {
            return;
        }

        streetevent_isload = true;

        string text = HelperTool.LoadTextAsset(xmlfile);

        XmlDocument XmlDoc = new XmlDocument();
        XmlDoc.LoadXml(text);

        XmlNode rootNode = XmlDoc.DocumentElement;
        foreach ( XmlNode item0 in rootNode.ChildNodes)
        {
            if ( item0.Name == "Data")
            {
                StreetEventInfo info = new StreetEventInfo();
                info.EventID = System.Convert.ToInt32( item0.Attributes.GetNamedItem("EventID").Value );
                // Parsed as a byte from 0 to 255 and cast to the protocol enum. The cast accepts
                // any byte value, even one not named in the enum.
                info.EventType = (protocol.EnumStreetEventType)System.Convert.ToByte(item0.Attributes.GetNamedItem("EventType").Value);
                info.EventDesc = item0.Attributes.GetNamedItem("EventDesc").Value;    
                info.statename = item0.Attributes.GetNamedItem("statename").Value;
                info.positionz1 = System.Convert.ToInt32(item0.Attributes.GetNamedItem("positionz1").Value);
                info.positionz2 = System.Convert.ToInt32(item0.Attributes.GetNamedItem("positionz2").Value);
                info.mesh = item0.Attributes.GetNamedItem("mesh").Value;
                // distance is stored in tenths, so an attribute of 25 becomes 2.5f.
                // Convert.ToInt32 means the attribute must be a whole number.
                info.distance = System.Convert.ToInt32(item0.Attributes.GetNamedItem("distance").Value) / 10.0f;                    
                // Add throws on a repeated EventID.
                StreetEventInfoList.Add(info.EventID, info);
            }
        }
    }
}
