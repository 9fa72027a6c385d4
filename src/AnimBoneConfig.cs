using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Bones that layered clips (tail, eyes) are limited to, so they mix over the body animation.
/// Root &lt;AnimBoneConfig&gt; with the groups &lt;House&gt; (every scene but the street) and
/// &lt;Street&gt;, each holding &lt;anim name="clip prefix" bone="bone name" recursive="True"/&gt;.
/// Every clip on the dog whose name starts with the prefix gets the named bone (searched by name
/// below the dog, as the clothes bones are) as mixing transform. A bone the model lacks is
/// skipped.
/// </summary>
public static class AnimBoneConfig
{
	public class AnimBone
	{
		public string animPrefix;		// 动画名前缀
		public string boneName;			// 骨骼名
		public bool recursive;			// 是否包含子骨骼
	}

	public static List<AnimBone> AnimBone_List = new List<AnimBone>();
	public static List<AnimBone> StreetAnimBone_List = new List<AnimBone>();

	private static bool isload = false;

	public static void LoadConfig(string configFile)
	{
		if (isload)
			return;
		isload = true;

		string configxml = HelperTool.LoadTextAsset(configFile);
		XmlDocument configdoc = new XmlDocument();
		configdoc.LoadXml(configxml);
		XmlElement root = (XmlElement)configdoc.SelectSingleNode("AnimBoneConfig");
		foreach (XmlNode group in root.ChildNodes)
		{
			List<AnimBone> list;
			if (group.Name == "House")
				list = AnimBone_List;
			else if (group.Name == "Street")
				list = StreetAnimBone_List;
			else
				continue;

			foreach (XmlNode node in group.ChildNodes)
			{
				if (node.Name != "anim")
					continue;
				XmlElement element = (XmlElement)node;
				AnimBone bone = new AnimBone();
				bone.animPrefix = element.GetAttribute("name");
				bone.boneName = element.GetAttribute("bone");
				bone.recursive = bool.Parse(element.GetAttribute("recursive"));
				list.Add(bone);
			}
		}
	}

	public static void SetAnimBone(Animation anim, Transform owner)
	{
		SetBones(AnimBone_List, anim, owner);
	}

	public static void SetStreetAnimBone(Animation anim, Transform owner)
	{
		SetBones(StreetAnimBone_List, anim, owner);
	}

	private static void SetBones(List<AnimBone> list, Animation anim, Transform owner)
	{
		foreach (AnimBone bone in list)
		{
			GameObject bone_go = HelperTool.FindChildGameObject(owner.gameObject, bone.boneName);
			if (bone_go == null)
				continue;
			foreach (AnimationState state in anim)
			{
				if (state.name.StartsWith(bone.animPrefix))
				{
					state.AddMixingTransform(bone_go.transform, bone.recursive);
				}
			}
		}
	}
}
