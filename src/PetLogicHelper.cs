/*
 * Start(ocb) launches a coroutine that calls ocb every 60 seconds, looping for as long as the
 * coroutine runs.
 */
using UnityEngine;
using System.Collections;

public class PetLogicHelper : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	public delegate void OnCallBack();
	
	public void Start(OnCallBack ocb){
	
		StartCoroutine( UpdateData( ocb ) );
	}
	
	IEnumerator UpdateData(OnCallBack ocb)
	{
		
		while(true){
			
			yield return new WaitForSeconds(1 * 60);
			
			ocb();
			
		}
		
	}
}
