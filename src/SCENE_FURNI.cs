using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;

/// <summary>
/// A piece of furniture placed in the house. It keeps the piece's control, its next coin drop
/// time and steal state, the point coins pop out of (a child named "boom", else the piece
/// itself) and its interactions: one INTERACT_TYPE_1 per interaction id of the goods' Data05
/// (no power) and Data06 (id=power), each with the points FurniInteractConfig names inside the
/// furniture model. A point's source is the named child and its target the first transform
/// below it (the point itself when it has none).
/// </summary>
public class SCENE_FURNI
{
	public int funri_id;						// 家具物品ID
	public string furni_unique;					// 家具唯一ID
	public FurniControl furni_control;			// 家具控制
	public GameObject furni_boom;				// 金币冒出点
	public DateTime furni_drop_time;			// 下一次掉落时间
	public byte HasBeenStolen;					// 1:被偷光  0:有偷盗次数
	public List<INTERACT_TYPE_1> furni_interact_list = new List<INTERACT_TYPE_1>();	// 家具交互列表

	public SCENE_FURNI(EnumGoodsClass furni_class, string unique, int itemid, FurniControl control)
	{
		funri_id = itemid;
		furni_unique = unique;
		furni_control = control;
		furni_drop_time = control.Furni_Drop_Time;
		HasBeenStolen = control.hasbeenstolen;

		furni_boom = HelperTool.FindChildGameObject(control.gameObject, "boom");
		if (furni_boom == null)
		{
			furni_boom = control.gameObject;
		}

		GoodsManager.FurniItem item = GoodsManager.instance.Furni_GetDictInfo(itemid);
		if (item == null)
		{
			return;
		}
		if (item.noPowerList != null)
		{
			foreach (object id in item.noPowerList)
			{
				AddInteract(control.gameObject, (byte)id, 0);
			}
		}
		if (item.powerList != null)
		{
			foreach (object obj in item.powerList)
			{
				FURNI_INTERACT_INSTRUCT_INFO info = (FURNI_INTERACT_INSTRUCT_INFO)obj;
				AddInteract(control.gameObject, info.interact_id, info.usepowervalue);
			}
		}
	}

	private void AddInteract(GameObject furni, byte interact_id, byte usepower)
	{
		INTERACT_TYPE_1 interact = new INTERACT_TYPE_1();
		interact.interact_type = interact_id;
		interact.usepower = usepower;
		foreach (string point_name in FurniInteractConfig.GetFurniInteractInfo(interact_id).point_list)
		{
			GameObject source = HelperTool.FindChildGameObject(furni, point_name);
			if (source == null)
			{
				continue;
			}
			INTERACT_TYPE_2 point = new INTERACT_TYPE_2();
			point.used = false;
			point.source_point = source;
			Component[] below = source.GetComponentsInChildren(typeof(Transform), true);
			point.target_point = below.Length > 1 ? below[1].gameObject : source;
			interact.interactpointlist.Add(point);
		}
		furni_interact_list.Add(interact);
	}

	/// <summary>
	/// The free points of the interaction, with their ids "type index,point index" into
	/// furni_interact_list, in two parallel lists. False when the piece has no such interaction
	/// or every point of it is used.
	/// </summary>
	public bool Exist_InteractPoint(byte instruct, out ArrayList occupy_points, out ArrayList point_ids)
	{
		occupy_points = new ArrayList();
		point_ids = new ArrayList();
		for (int i = 0; i < furni_interact_list.Count; i++)
		{
			if (furni_interact_list[i].interact_type != instruct)
			{
				continue;
			}
			List<INTERACT_TYPE_2> points = furni_interact_list[i].interactpointlist;
			for (int j = 0; j < points.Count; j++)
			{
				if (!points[j].used)
				{
					occupy_points.Add(points[j]);
					point_ids.Add(i + "," + j);
				}
			}
		}
		return occupy_points.Count > 0;
	}

	/// <summary>
	/// A random interaction that costs no power (Data05); 0 when the piece has none.
	/// </summary>
	public byte Get_NoPowerInteract()
	{
		List<INTERACT_TYPE_1> list = furni_interact_list.FindAll(delegate(INTERACT_TYPE_1 t) { return t.usepower == 0; });
		if (list.Count == 0)
		{
			return 0;
		}
		return list[UnityEngine.Random.Range(0, list.Count)].interact_type;
	}

	/// <summary>
	/// A random interaction that costs power (Data06, the coin-collecting ones); help_dog_type
	/// gets its power value. 0 when the piece has none.
	/// </summary>
	public byte Get_PowerInteract(ref byte help_dog_type)
	{
		List<INTERACT_TYPE_1> list = furni_interact_list.FindAll(delegate(INTERACT_TYPE_1 t) { return t.usepower != 0; });
		if (list.Count == 0)
		{
			return 0;
		}
		INTERACT_TYPE_1 interact = list[UnityEngine.Random.Range(0, list.Count)];
		help_dog_type = interact.usepower;
		return interact.interact_type;
	}
}
