/*
 * Groups a furniture's interaction points by type and tracks which of them are in use.
 */
using System.Collections.Generic;
using UnityEngine;

public class INTERACT_TYPE_1 {
	public byte interact_type;			// 对应家具部分的互动点类型
	public byte usepower;			
	public List<INTERACT_TYPE_2> interactpointlist = new List<INTERACT_TYPE_2>();			// 对应同类互动中可互动的点
	
	/// <summary>
	/// True when every point is used, and also for an empty list.
	/// </summary>
	public bool occupy {
		get {
			int i = 0;
			for(; i < interactpointlist.Count; i ++) {
				if(!interactpointlist[i].used) {
					break;
				}
			}
			
			if(i < interactpointlist.Count) {
				return false;
			}
			
			return true;
		}
	}
}

public class INTERACT_TYPE_2 {
	public bool used;						// 互动点是否被用
	public GameObject source_point; 		// 点来自的家具
	public GameObject target_point;			// 点对应家具的点
}
