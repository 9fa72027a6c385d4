using UnityEngine;
using System;
using System.Collections;
using System.Xml;

/// <summary>
/// Dog-to-dog interaction actions (BehaviourInteractDog). Same layout as FriendDogAction:
/// &lt;actions&gt;&lt;action name="" reply="a,b"&gt;&lt;animation name="clip" looptime="1"/&gt;&lt;/action&gt;&lt;/actions&gt;.
/// reply lists the actions the other dog may answer with; an action without a reply is only
/// played as an answer and is never picked to start an interaction.
/// </summary>
public static class ActionAnimationConfig
{
	private class Action
	{
		public string actionName;						// 动作名称
		public ArrayList animationList = new ArrayList();	// 动作表演列表
		public string[] reply;							// 回应动作名
		public bool isOnlyReply;						// 只作为回应
	}

	public class AnimationCell
	{
		public string animationName;
		public int loopTime;
	}

	private static ArrayList ActionList = new ArrayList();

	private static bool isload = false;

	/// <summary>
	/// Comments are skipped. Every other child of the root and of an action must be an element, and
	/// looptime must parse as an int.
	/// </summary>
	public static void LoadConfig(string configFile)
	{
		if (isload)
			return;
		isload = true;

		string configxml = HelperTool.LoadTextAsset(configFile);
		XmlDocument configdoc = new XmlDocument();
		configdoc.LoadXml(configxml);
		XmlElement root = (XmlElement)configdoc.SelectSingleNode("actions");
		XmlNodeList nodes = root.ChildNodes;
		for (int i = 0; i < nodes.Count; i++)
		{
			if (nodes[i].NodeType == XmlNodeType.Comment)
				continue;
			XmlElement target = (XmlElement)nodes[i];

			Action action = new Action();
			action.actionName = target.GetAttribute("name");
			string replystr = target.GetAttribute("reply");
			action.isOnlyReply = (replystr == string.Empty);
			action.reply = action.isOnlyReply ? new string[0] : replystr.Split(',');

			XmlNodeList anims = target.ChildNodes;
			for (int j = 0; j < anims.Count; j++)
			{
				if (anims[j].NodeType == XmlNodeType.Comment)
					continue;
				XmlElement anim = (XmlElement)anims[j];
				if (anim.Name.ToLower() == "animation")
				{
					AnimationCell cell = new AnimationCell();
					cell.animationName = anim.GetAttribute("name");
					cell.loopTime = int.Parse(anim.GetAttribute("looptime"));
					action.animationList.Add(cell);
				}
			}
			ActionList.Add(action);
		}
	}

	///<summary>
	///随机获取一个发起交互的动作名称; null when no action starts an interaction
	///</summary>
	public static string GetRandomAction()
	{
		ArrayList supportActionList = new ArrayList();
		for (int i = 0; i < ActionList.Count; i++)
		{
			if (!((Action)ActionList[i]).isOnlyReply)
			{
				supportActionList.Add(ActionList[i]);
			}
		}
		if (supportActionList.Count == 0)
		{
			return null;
		}
		return ((Action)supportActionList[UnityEngine.Random.Range(0, supportActionList.Count)]).actionName;
	}

	///<summary>
	///根据动作名获取动作动画配置序列; null for an unknown name
	///</summary>
	public static ArrayList GetActionList(string name)
	{
		Action action = FindAction(name);
		return action == null ? null : action.animationList;
	}

	///<summary>
	///根据动作名得到对方回应动作的动画序列: one of its replies at random; null when the action is
	///unknown or has no reply, which ends the interaction
	///</summary>
	public static ArrayList GetRelativeAction(string name)
	{
		Action action = FindAction(name);
		if (action == null || action.reply.Length == 0)
		{
			return null;
		}
		return GetActionList(action.reply[UnityEngine.Random.Range(0, action.reply.Length)]);
	}

	private static Action FindAction(string name)
	{
		for (int i = 0; i < ActionList.Count; i++)
		{
			if (((Action)ActionList[i]).actionName == name)
			{
				return (Action)ActionList[i];
			}
		}
		return null;
	}
}
