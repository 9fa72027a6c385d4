using UnityEngine;

/// <summary>
/// The pop-up bar of up to four buttons shown beside a tapped list row (prefab
/// "New Prefab/MainHouseUI/ButtonBar"). Each SetButtonMethod_n binds button n to a method of the
/// UIHouse by name and sets its label. The bar follows loacl_parent_transfrom at pos; Dis_Enalbe
/// dismisses it, and with IsHideMoodDestroy set the dismissed bar is destroyed, so the next tap
/// builds a new one.
/// </summary>
public class ButtonBar : MonoBehaviour
{
	public UIButton _1_Button;
	public UIButton _2_Button;
	public UIButton _3_Button;
	public UIButton _4_Button;

	public bool Dis_Enalbe = false;
	public bool IsHideMoodDestroy = false;
	public Transform loacl_parent_transfrom;
	public Vector3 pos;

	void Awake()
	{
		_1_Button = FindButton(_1_Button, "_1_Button");
		_2_Button = FindButton(_2_Button, "_2_Button");
		_3_Button = FindButton(_3_Button, "_3_Button");
		_4_Button = FindButton(_4_Button, "_4_Button");
	}

	private UIButton FindButton(UIButton btn, string name)
	{
		if (btn != null)
		{
			return btn;
		}
		GameObject go = HelperTool.FindChildGameObject(gameObject, name);
		if (go == null)
		{
			go = new GameObject(name);
			go.transform.parent = transform;
		}
		btn = go.GetComponent<UIButton>();
		if (btn == null)
		{
			btn = go.AddComponent<UIButton>();
		}
		return btn;
	}

	void Update()
	{
		if (Dis_Enalbe)
		{
			Dis_Enalbe = false;
			loacl_parent_transfrom = null;
			if (IsHideMoodDestroy)
			{
				Destroy(gameObject);
				return;
			}
			transform.localScale = Vector3.zero;
			return;
		}

		if (loacl_parent_transfrom != null)
		{
			transform.parent = loacl_parent_transfrom;
			transform.localPosition = pos;
			transform.localScale = Vector3.one;
		}
	}

	private void SetButtonMethod(UIButton btn, UIHouse target, string method, string text)
	{
		btn.scriptWithMethodToInvoke = target;
		btn.methodToInvoke = method;
		btn.Text = text;
		btn.Hide(false);
	}

	public void SetButtonMethod_1(UIHouse target, string method, string text)
	{
		SetButtonMethod(_1_Button, target, method, text);
	}

	public void SetButtonMethod_2(UIHouse target, string method, string text)
	{
		SetButtonMethod(_2_Button, target, method, text);
	}

	public void SetButtonMethod_3(UIHouse target, string method, string text)
	{
		SetButtonMethod(_3_Button, target, method, text);
	}

	public void SetButtonMethod_4(UIHouse target, string method, string text)
	{
		SetButtonMethod(_4_Button, target, method, text);
	}
}
