using UnityEngine;
using System;
using System.Reflection;
using System.Xml;

/// <summary>
/// The language pack for the interface texts: rows
/// &lt;Data Info="FieldName" EnText="..." CnText="..." TextID="n"/&gt; as MyScrpteCreator writes
/// them, where Info names a static string field of DogsGameDefines. Loading sets each named
/// field to the text of the current language (CnText for version 1, EnText for -1); a
/// backslash followed by n in the text stands for a line break. Unknown names are skipped.
/// </summary>
public static class LanguageInfo
{
	public static void LoadFromXml(string xmlfile)
	{
		string column;
		if (DogsGameDefines.Attribute_IS_CHN_Version == 1)
		{
			column = "CnText";
		}
		else if (DogsGameDefines.Attribute_IS_CHN_Version == -1)
		{
			column = "EnText";
		}
		else
		{
			return;
		}

		string xmlStr = HelperTool.LoadTextAsset(xmlfile);
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(xmlStr);
		XmlNode root = xmlDoc.DocumentElement;
		foreach (XmlNode node in root.ChildNodes)
		{
			if (node.Name != "Data")
			{
				continue;
			}
			string name = node.Attributes.GetNamedItem("Info").Value;
			string text = node.Attributes.GetNamedItem(column).Value.Replace("\\n", "\n");

			FieldInfo field = typeof(DogsGameDefines).GetField(name, BindingFlags.Public | BindingFlags.Static);
			if (field == null || field.IsLiteral || field.IsInitOnly || field.FieldType != typeof(string))
			{
				Debug.Log("LanguageInfo: no text field " + name);
				continue;
			}
			field.SetValue(null, text);
		}
	}
}
