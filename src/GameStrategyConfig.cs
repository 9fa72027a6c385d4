/*
 * Loads once from XML a list of strategy texts in a single language and hands out a random one.
 * The language comes from DogsGameDefines.Attribute_IS_CHN_Version before loading and decides
 * whether CH_Context or EN_Context is read from each Item element.
 */
using System;
using System.Collections.Generic;
using System.Xml;

public class GameStrategyConfig
{

    private static List<string> GameStrategyList = new List<string>();

    private static bool isload = false;
	
	// 1 = 中文, 2 = 英文
	public static byte Language = 2;
	
    public static void LoadFromXml(string xmlfile)
    {
        if (isload == true)
        {
            return;
        }

        isload = true;
		
		// Any value other than 1 or -1 leaves Language at its current value, 2 unless changed
		// earlier.
		if(DogsGameDefines.Attribute_IS_CHN_Version == 1)
		{
			Language = 1;
		}
		else if(DogsGameDefines.Attribute_IS_CHN_Version == -1)
		{
			Language = 2;
		}
		
		string context_type = string.Empty;
		switch(Language)
		{
			case 1:
				context_type = "CH_Context";
				break;
			case 2:
				context_type = "EN_Context";
				break;
		}

        var context_txt = HelperTool.LoadTextAsset(xmlfile);

        XmlDocument doc = new XmlDocument();
        doc.LoadXml(context_txt);
        XmlNode root = doc.DocumentElement;
        int ID;
        string context;
			
        foreach (XmlNode node in root.ChildNodes)
        {
            if (node.Name == "Item")
            {
                ID = Convert.ToInt32(node.Attributes.GetNamedItem("ID").Value);

                context = node.Attributes.GetNamedItem(context_type).Value;

                GameStrategyList.Add(context);
            }
        }
    }

    public static string GetRandomContext()
    {
        // The int overload's maximum is exclusive, so every index can be chosen; with an empty
        // list this reads index 0 and throws.
        return GameStrategyList[UnityEngine.Random.RandomRange(0, GameStrategyList.Count)];
    }
}
