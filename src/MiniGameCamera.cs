/*
 * Turns the camera toward currentTarget every frame through GameCamera.LookUpdate while in a
 * follow state, and otherwise leaves it alone. Callers set the target with setCurrentTarget before
 * switching state with changeCameraState, since the follow states read currentTarget at once.
 */
using UnityEngine;

public class MiniGameCamera : MonoBehaviour {
	public enum _STATE{
		IDLE,
		FOLLOW_TOY,
		FOLLOW_DOG,
		ROT_TO_IDLE
	};
	
    public float cameraRotSpeed = FBGAMEDEFINES.cameraFollowSpeed;
    public Vector3 startRotation;
	
	public GameObject currentTarget;
	public _STATE state;
	
	void Awake(){
		state = _STATE.IDLE;
		// The rotation captured here is what ROT_TO_IDLE turns the camera back to.
		startRotation = transform.eulerAngles;
	}

	void Update () {
		switch (state) {
		case _STATE.IDLE:
			break;
		case _STATE.FOLLOW_TOY:
			Debug.Log("FOLLOW_TOY");
			GameCamera.LookUpdate(currentTarget.transform, cameraRotSpeed);
			break;
		case _STATE.FOLLOW_DOG:
			Debug.Log("FOLLOW_DOG");
			GameCamera.LookUpdate(currentTarget.transform, cameraRotSpeed);
			break;
		case _STATE.ROT_TO_IDLE:
			break;
		default:
			break;
		}
	}
	
	void LateUpdate () {	
	} 
	
	public void setCurrentTarget(GameObject obj){
		currentTarget = obj;
	}
	
	public void changeCameraState(_STATE s){
		switch (s) {
		// The recursive call sets IDLE, but the assignment after the switch overwrites it with
		// ROT_TO_IDLE, which Update treats like IDLE while GameCamera.RotateTo turns back.
		case _STATE.ROT_TO_IDLE:
			changeCameraState(_STATE.IDLE);
			GameCamera.RotateTo(GameCamera.args("rotation",startRotation,
			                                    "speed", cameraRotSpeed));
			break;
		default:
			break;
		}
			
		state = s;
	}
	
	void OnDestroy()
	{
		iTween.Stop(gameObject);
	}
}
