/*
 * Reads a state name from an XML attribute and exposes it as read-only StateName.
 */
using UnityEngine;
using System.Xml;

public class Link  {

    private string mName;
       public void LoadXML(XmlElement element){
        mName = element.GetAttribute("StateName");
    }
	
    public string StateName { get { return mName; } }

}
