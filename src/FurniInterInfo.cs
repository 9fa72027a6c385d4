using UnityEngine;

/// <summary>
/// A dog's furniture interaction: which piece, which interaction (the lower-case
/// DogsGameDefines.FURNI_INTERACT_TYPE name), the "type,point" id of the point it occupies and the
/// two ends of that point.
/// </summary>
public class FurniInterInfo
{
	public string furni_unique;			// 家具唯一ID
	public string interact_type;		// 交互类型名
	public string occupy_point_id;		// 占用的交互点 "类型序号,点序号"
	public Vector3 source_point;		// 家具上的点
	public Vector3 target_point;		// 点对应的目标点
	public bool isTakeCoin;				// 是否上去收取金币
}
