using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps the scroll list on the same object moving by itself, as for the login notice: the
/// position grows by speed per second and wraps from the end back to the start.
/// </summary>
public class AutoScrooller : MonoBehaviour
{
	private UIScrollList scroll_list;
	private float scroll_speed = 0;
	private float scroll_posi = 0;
	private bool isscrolling = false;

	public void SetupScroller(List<UIListItemContainer> items, float speed)
	{
		scroll_list = GetComponent<UIScrollList>();
		scroll_list.ClearList(true);
		foreach (UIListItemContainer item in items)
		{
			scroll_list.AddItem(item);
		}
		scroll_speed = speed;
		scroll_posi = 0;
		scroll_list.ScrollListTo(scroll_posi);
		isscrolling = true;
	}

	void Update()
	{
		if (!isscrolling)
		{
			return;
		}
		scroll_posi += scroll_speed * Time.deltaTime;
		if (scroll_posi > 1f)
		{
			scroll_posi = 0;
		}
		scroll_list.ScrollListTo(scroll_posi);
	}
}
