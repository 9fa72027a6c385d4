/*
 * Loads named colliders, each tied to a skeleton name with position and rotation offsets, from XML
 * into a shared static list, then uses that list to turn the mouse pointer into a world point.
 * LoadConfig must run first, since every other method reads colliderList. GetShourtRayPos casts a
 * ray from the main camera and keeps the nearest hit on a configured collider belonging to the
 * named object.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
//动态碰撞体在此配置的碰撞体必须和碰撞面在同一个object下
public static class DynamicColliderConfig {
	public class ColliderData{
		public string colliderName;
		public string skeletonName;
		public Vector3 adjustPos;//碰撞体和以骨骼建立的坐标系的tranform偏移
		public Vector3 adjustRot;//碰撞体和以骨骼建立的坐标系的rotation偏移
	}
	
	public static ArrayList colliderList = new ArrayList();
	
	public static RaycastHit currentShortestRay = new RaycastHit();
	public static void LoadConfig(string configFile){
		// The flag is set before parsing, so a load that throws is not retried on later calls.
		if(isload)
		{
			return;
		}
		
		isload = true;
		
		string configxml = HelperTool.LoadTextAsset(configFile);
		XmlDocument configdoc = new XmlDocument();
		configdoc.LoadXml(configxml);
		XmlNode doc = configdoc.SelectSingleNode("DynamicColliders");
		
		if(doc.NodeType == XmlNodeType.Comment)
		{
			return ;
		}
		
		XmlElement root = (XmlElement)doc;
		XmlNodeList nodes = root.ChildNodes;
		
		for(int i = 0;i<nodes.Count;i++){
			if(nodes[i].NodeType == XmlNodeType.Comment){
				continue;
			}
			
			XmlElement target=(XmlElement)nodes[i];
			
			ColliderData data = new ColliderData();
			data.colliderName = target.GetAttribute("name");
			data.skeletonName = target.GetAttribute("strokeName");
			
			data.adjustPos = HelperTool.ParseVector3(target.GetAttribute("position"));
			data.adjustRot = HelperTool.ParseVector3(target.GetAttribute("rotation"));

			colliderList.Add(data);
		}
	}
	
	public static ArrayList GetDynamicColliders(){
		ArrayList colliders = new ArrayList();
		for(int i = 0;i<colliderList.Count;i++){
			ColliderData data = (ColliderData)colliderList[i];
			colliders.Add(data.colliderName);
		}
		return colliders;
	}
	
	private static bool isload = false;
	
    public static Vector3 GetShourtRayPos(string name)
    {
		RaycastHit[] raylist = Physics.RaycastAll(Camera.main.ScreenPointToRay(GameInput.mousePosition), newGameMain.instance.ClickRayDis);
		currentShortestRay.distance = -1;
		// RaycastAll returns hits in no guaranteed order, so distances are compared here.
		for (int i = raylist.Length - 1; i >= 0; i--)
		{
			// RaycastHit.transform is the Rigidbody's transform when one is attached, so this name
			// and the collider name below can belong to different objects.
			if (raylist[i].transform.gameObject.name != name)
			{
				continue;
			}
			
			if (IsCollider(raylist[i].collider.gameObject.name))
			{
				// Distance -1 marks that nothing is picked yet. Example: qualifying hits at
				// distances 5 then 3 end with the 3 hit kept.
				if (currentShortestRay.distance == -1)
				{
					currentShortestRay = raylist[i];
				}
				else if (currentShortestRay.distance > raylist[i].distance)
				{
					currentShortestRay = raylist[i];
				}
			}
		}
		
		if (currentShortestRay.distance > -1)
		{
			//来判断是否与角色的交互物碰撞
			return currentShortestRay.point;
		}
		
		return Vector3.zero;
    }

    public static bool IsCollider(string name)
    {
		// Exact, case-sensitive match by linear scan; false for every name before LoadConfig runs.
		foreach (DynamicColliderConfig.ColliderData data in DynamicColliderConfig.colliderList)
            if (data.colliderName == name)
                return true;
        return false;
    }
}
