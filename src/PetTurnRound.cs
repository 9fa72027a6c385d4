/*
 * Turns a root object toward a target a step at a time on each ProcessTurnRound call, and owns a
 * helper object that InitBlendAnimation creates and DestoryInterim destroys.
 */
using UnityEngine;

public class PetTurnRound  {
	private AnimationState  leanLeft;
	private AnimationState leanRight;
	private  Quaternion otherTargetRota;
	private  Transform interim;
	private bool setInterim = true;
	public GameObject rootNode;
	public GameObject animRoot;
		
	
	public  void DestoryInterim()
	{
		if(interim != null)
			GameObject.DestroyImmediate(interim.gameObject);
	}
	
	public void InitBlendAnimation()
	{
		if(rootNode==null)
		{
			Debug.LogError(" pet turn round is  null");
		}
		if(animRoot == null)
		{
			// With no separate animation root set, the root node doubles as it.
			animRoot = rootNode;
		}
		interim = HelperTool.NewGameObject(GameDefines.petResourcesFile+"/identifying").transform;
		
	}
	
	public void ProcessTurnRound(GameObject testObj)
	{
	
		// The target is moved to the root's height, so the turn changes yaw only.
		Vector3 v3 = new Vector3(testObj.transform.position.x,rootNode.transform.position.y,testObj.transform.position.z);
		otherTargetRota =  Quaternion.LookRotation(v3-rootNode.transform.position,Vector3.up);
		
		// |dot| of unit quaternions is cos of half the angle between them, so above 0.9 means
		// within about 52 degrees; each call then covers 10% of the remaining turn, otherwise 5%.
		if(Mathf.Abs(Quaternion.Dot(rootNode.transform.rotation,otherTargetRota))>0.9f){
            setInterim=true;
            rootNode.transform.rotation = Quaternion.Slerp(rootNode.transform.rotation,otherTargetRota,0.1f);
        }else{
            setInterim=false;
            rootNode.transform.rotation = Quaternion.Slerp(rootNode.transform.rotation,otherTargetRota,0.05f);
        }
		 
		
	}
}
