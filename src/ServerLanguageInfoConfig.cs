/*
 * Loads server tip strings once into ServerTip_dictList, keyed by numeric id, keeping only the
 * text for the language the version flag selects. ParseInfo then expands server messages from
 * them. A message is either a bare key, or a key followed by |-separated arguments that fill {0},
 * {1} and so on in the looked-up text.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using UnityEngine;

public static class ServerLanguageInfoConfig
{
    public class ServerTipInfo
    { 
        public int Key;
        public string Value;
    }

    public static Dictionary<int, ServerTipInfo> ServerTip_dictList = new Dictionary<int, ServerTipInfo>();

    private static bool isload = false;

    public static void LoadFromXml(string xmlfile)
    {
        if (isload)
        {
            return;
        }

        isload = true;

        string text = HelperTool.LoadTextAsset(xmlfile);
       
        LoadXmlString(text);
    }

    //解析老的语言包xml
    private static void LoadXmlString(string contex)
    {
        // Walks the grandchildren of the root. Each "item" element gives an id, and each of its
        // children carries a lang and a words attribute; the last child whose lang matches the
        // current version wins.
        XmlDocument XmlDoc = new XmlDocument();
        XmlDoc.LoadXml(contex);

        XmlNode rootNode = XmlDoc.DocumentElement;
        foreach (XmlNode item0 in rootNode.ChildNodes)
        {
            foreach (XmlNode item1 in item0.ChildNodes)
            {
                if (item1.Name == "item")
                {
                    ServerTipInfo temp = new ServerTipInfo();
                    temp.Key = int.Parse(item1.Attributes.GetNamedItem("id").Value);
                  
                    XmlNodeList items = item1.ChildNodes;
                     // An item with no child for the current language is still added, with a null
                     // Value.
                     if (items != null)
                     {
                          foreach (XmlNode item2 in items)
                          { 
                              if (DogsGameDefines.Attribute_IS_CHN_Version == -1)
                              {
                                  if (item2.Attributes.GetNamedItem("lang").Value == "EN")
                                  {
                                      temp.Value = item2.Attributes.GetNamedItem("words").Value;                                 
                                  }
                              }
                              if (DogsGameDefines.Attribute_IS_CHN_Version == 1)
                              {
                                  if (item2.Attributes.GetNamedItem("lang").Value == "CN")
                                  {
                                      temp.Value = item2.Attributes.GetNamedItem("words").Value;            
                                  }
                              }
                              
                          }
                          // Add throws on a repeated id.
                          ServerTip_dictList.Add(temp.Key, temp);
                     }
                }
            }
        }
    }


    /// <summary>
    /// For "12|5|Bob" with key 12 holding "You got {0} from {1}", the result is "You got 5 from
    /// Bob". The recursive call on args[0] contains no | and so takes the key branch. When the key
    /// is not a number or is not loaded, the input string itself is returned.
    /// </summary>
    public static string ParseInfo(string str)
    {
         string[] args = str.Split('|');
         if (args.Length > 1)
         {
               StringBuilder sb = new StringBuilder(ParseInfo(args[0]));
               for (int i = 1; i < args.Length; i++)
               {
                   sb.Replace("{" + (i - 1) + "}", args[i]);
               }
               return sb.ToString();
         }
         else
         {
               int key = -1;
               if (int.TryParse(str, out key))
               {
                   if (ServerTip_dictList.ContainsKey(key))
                   {
                       return ServerTip_dictList[key].Value;
                   }
               }
         }
         return str;
    }
}
