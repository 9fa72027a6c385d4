/*
 * Turns this object toward the main camera on every (frames_pre_time + 1)th frame; with the
 * default 4, i counts 1 to 4, then it turns on the fifth.
 */
using UnityEngine;

public class LookAtCamera : MonoBehaviour {
	
	private Transform Self_Transform;
	private GameObject Self_GO;
	private Transform Main_Camera;
	
	public int frames_pre_time = 4;
	private int i = 1;
	
	void Start () {
		Self_GO = gameObject;
		Self_Transform = transform;
		Main_Camera = Camera.main.transform;
		
	}
	
	
	void Update () {
		if(i++ <= frames_pre_time){
			return;
		}
		i = 1;
		Self_Transform.LookAt(Camera.main.transform);
	
	}
}
