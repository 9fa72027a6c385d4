/*
 * Keeps a static list of actions parsed from XML, each with an affection value, reply strings and
 * a sequence of animation cells with loop counts. GetRandomAction picks an action name whose
 * affection value matches exactly. GetActionList and GetRelativeAction then look that name up to
 * get its animations and a random reply. All lookups return null until LoadConfig has added
 * matching actions.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Xml;
//精怪动作管理类
public static class FriendDogActionConfig {
	private class Action{
    	public string actionName;//动作名称
		public int friendValue;//触发动作的好感度值
		public ArrayList animationList = new ArrayList();//动作表演列表
		public string[] reply;
    	public bool isOnlyReply;
	}
	
	public class AnimationCell{
		public string animationName;
		public int loopTime;
	}
	private static ArrayList ActionList = new ArrayList();

	
	/// <summary>
	/// There is no load-once guard, so a second call appends every action again. Comments are
	/// skipped; every other child must be an element, or the cast throws, and friendvalue must
	/// parse as an int.
	/// </summary>
	public static void LoadConfig(string configFile){
		string configxml = HelperTool.LoadTextAsset(configFile);
		XmlDocument configdoc = new XmlDocument();
		configdoc.LoadXml(configxml);
		XmlNode actions = configdoc.SelectSingleNode("actions");
		XmlElement root = (XmlElement)actions;
		XmlNodeList nodes = root.ChildNodes;
		for(int i = 0;i<nodes.Count;i++){
			if(nodes[i].NodeType == XmlNodeType.Comment)
				continue;
			XmlElement target=(XmlElement)nodes[i];
			
			Action action = new Action();
			action.actionName = target.GetAttribute("name");
			action.friendValue = int.Parse(target.GetAttribute("friendvalue"));
			string replystr = target.GetAttribute("reply");

			// GetAttribute returns an empty string for a missing attribute, so the empty check is
			// the one that applies; the Split below still runs and yields a single empty reply.
			if(replystr == string.Empty || replystr == null)
				action.isOnlyReply = true;

			string splitstr = ",";
			action.reply = replystr.Split(splitstr.ToCharArray());
			LoadAnimationList(action.animationList,target);
			
			ActionList.Add(action);
		}
	}
	
	private static void LoadAnimationList(ArrayList animList,XmlElement subElement){
		XmlNodeList nodes = subElement.ChildNodes;
		for(int i =0 ;i<nodes.Count;i++){
			if(nodes[i].NodeType == XmlNodeType.Comment)
				continue;
			XmlElement target=(XmlElement)nodes[i];
			// Lower-casing lets both Animation and animation tags match; any other element is
			// ignored, while a non-comment text node fails the cast.
			string name = target.Name.ToLower();
			
			if(name == "animation"){
				AnimationCell cell = new AnimationCell();
				
				cell.animationName = target.GetAttribute("name");
				cell.loopTime = int.Parse(target.GetAttribute("looptime"));
				
				animList.Add(cell);
			}
		}
	}
	///<summary>
	///获取指定好感度值的随机动作名称
	///</summary>
	public static string GetRandomAction(int friendvalue){
		ArrayList supportActionList = new ArrayList();
		int actionCount = ActionList.Count;
		
		//查询出支持目标好感值的动作
		for(int i = 0;i<actionCount;i++){
			if(((Action)ActionList[i]).friendValue == friendvalue){
				// Indices are stored and read back from ActionList. Example: matches at 0, 4 and 7
				// give Range(0, 3), whose int maximum is exclusive, so each has one chance in
				// three.
				supportActionList.Add(i);
			}
		}
		
		//查询出随机动作
		if(supportActionList.Count == 0)
			return null;
		int randomval = UnityEngine.Random.Range(0,supportActionList.Count);
		int actionIndex = (int)supportActionList[randomval];
		
		return ((Action)ActionList[actionIndex]).actionName;
	}
	///<summary>
	///根据动作名获取动作动画配置序列
	///</summary>
	public static ArrayList GetActionList(string name){
		for(int i = 0;i<ActionList.Count;i++){
			Action action = (Action)ActionList[i];
			if(action.actionName == name)
			{
				// The first action with the name wins, and the stored list itself is returned.
				return action.animationList;
			}
		}
		return null;
	}
	///<summary>
	///根据动作名称得到对应的回话String
	///</summary>
	public static string GetRelativeAction(string name){
		string reply = null;
		for(int i = 0;i<ActionList.Count;i++){
			Action action = (Action)ActionList[i];
			// The loop does not stop on a match, so the last action with the name supplies the
			// reply; an action without a reply attribute yields an empty string.
			if(action.actionName == name)
			{
				int replyIndex = UnityEngine.Random.Range(0,action.reply.Length);
				reply = action.reply[replyIndex];
			}
		}
		
		return reply;
	}
}
