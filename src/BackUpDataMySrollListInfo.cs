/*
 * Saved scroll-list state extending BackInfo; the constructor resets every field, BackID included.
 */
using System.Collections;
using UnityEngine;

	public class BackUpDataMySrollListInfo : BackInfo {
		public float Scroller_Pos;
		public bool IsNeedText;
		public bool IsRefreshMood;
		public int OnlyUpdateUporDown;
		public ArrayList MoverList;
		public BackUpDataMySrollListInfo() {
			Scroller_Pos = 0F;
			BackID = 0;
			IsNeedText = false;
			IsRefreshMood = false;
			// Starts at -1, while every other numeric field here starts at zero.
			OnlyUpdateUporDown = -1;
			MoverList = new ArrayList();
		}
	}
