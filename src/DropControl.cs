using UnityEngine;

/// <summary>
/// On every drop the GetDropManager spawns (coins, experience, maturity, collected goods). The
/// spawner names each drop "&lt;drop type&gt;_&lt;value&gt;", e.g. "drop_coin_normal_10" or
/// "drop_collect_furni_51001", so the type and the value are read back from the name.
/// Collecting hands the value to GetDropManager.AddDrop once and removes the drop.
/// </summary>
public class DropControl : MonoBehaviour
{
	private bool collected = false;

	/// <summary>
	/// The number after the last underscore of the name: a face value, or the goods id of a
	/// collected item. 0 when the name carries no number.
	/// </summary>
	public int Drop_Value
	{
		get
		{
			int value;
			int.TryParse(gameObject.name.Substring(gameObject.name.LastIndexOf('_') + 1), out value);
			return value;
		}
	}

	private string Drop_Type
	{
		get
		{
			int index = gameObject.name.LastIndexOf('_');
			return index < 0 ? gameObject.name : gameObject.name.Substring(0, index);
		}
	}

	public void StartToCollectDrop()
	{
		if (collected)
		{
			return;
		}
		collected = true;

		GetDropManager.instance.AddDrop(Drop_Value, Drop_Type);
		if (Camera.main != null)
		{
			Vector3 screen_posi = Camera.main.WorldToScreenPoint(transform.position);
			GetDropManager.instance.ShowDropEffect(new Vector2(screen_posi.x, screen_posi.y));
		}
		Destroy(gameObject);
	}
}
