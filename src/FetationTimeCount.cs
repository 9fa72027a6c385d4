/*
 * Shows a countdown to the ParturitionTime date string on a SpriteText, refreshing it about once a
 * second.
 */
using UnityEngine;

public class FetationTimeCount : MonoBehaviour {
	public string ParturitionTime;
	public float time;
	public SpriteText displayTxt; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		time += Time.deltaTime;
		if(time > 1) {
			// Without a time string, time keeps accumulating and nothing is redrawn.
			if (null == ParturitionTime || ParturitionTime == string.Empty) {
				return;
			}
			time = 0;
			CountTime(ParturitionTime);
		}
			
		
	}
	
	public void CountTime (string time) {
			ParturitionTime = time;
			System.TimeSpan timeCount = System.DateTime.Parse(ParturitionTime) - GameTimeManager.instance.Local_Time; 
		
			if (null == displayTxt) {
				displayTxt = gameObject.GetComponentInChildren<SpriteText>();
			}
		
			// Days are folded into hours and nothing is zero-padded; 1 day, 3 hours, 5 minutes and
			// 9 seconds shows as 27:5:9.
			int hours = timeCount.Days*24 + timeCount.Hours;
			displayTxt.Text = hours.ToString() + ":" + timeCount.Minutes.ToString() +":" + timeCount.Seconds.ToString();
	}
}
