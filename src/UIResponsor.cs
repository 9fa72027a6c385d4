/*
 * Keeps a registry of UI panels found under this object and offers lookups by panel and control
 * name, plus helpers to wire buttons and set icon UVs. Start finds the GameMainLogic object and
 * its newGameMain component, then Init scans every child UIPanelBase, inactive ones included, into
 * panelList. Names are stored lowercased and queries are lowercased, so matching ignores case. The
 * static instance property finds the one responsor lazily.
 */
using UnityEngine;

using System;
using System.Collections;

public class UIResponsor : MonoBehaviour {
	public GameObject gameMainLogic;
	public newGameMain gameMainScript;
	
	public delegate void TransitionCompleteDelegate( object userData );
	public virtual void ShowPracticeWindow()
	{
	}
	public virtual void ShowBackStatePanel()
	{
	}
	public delegate void PanelCloseDelegate( object userData );
	
	/// <summary>
	/// Holds only panels with a UIPanelBase, so Panel.transform and gameObject can rely on it.
	/// </summary>
	public ArrayList panelList = new ArrayList();
	
	public Panel FindPanel( string panelName )
	{
		foreach ( Panel panel in panelList )
		{
			// panelName must not be null, as ToLower is called on it; the first match wins.
			if ( panel.panelName == panelName.ToLower() )
			{
				return panel;
			}
		}

		return null;
	}
	
	public class Panel
	{
		/// <summary>
		/// Bit flags combined with OR: DO_TRANS_TOP is 16 | 1 = 17, DO_TRANS_NO_Z is 16 | 4 = 20.
		/// </summary>
		public enum _SW_MODE : int
		{
			DEFAULT = 0,
			TOP	    = (1 << 0),
			BOTTOM  = (1 << 1),
			NO_Z    = (1 << 2),
			DO_MODEL= (1 << 3),
			DO_TRANS= (1 << 4),
			
			DO_TRANS_TOP	= (DO_TRANS | TOP),
			DO_TRANS_BOTTOM = (DO_TRANS | BOTTOM),
			
			DO_TRANS_NO_Z 	= (DO_TRANS | NO_Z),
		
		};
		public string panelName;
	 
		public UIPanelBase uiPanelBase;
		public UIPanelTab uiPanelTab;

    	private UIResponsor.TransitionCompleteDelegate transCompDelegate;
 
		private UIResponsor.PanelCloseDelegate closeDelegate;
 
		public bool isShowing;
 
		public _SW_MODE showMode;

		public Transform transform
		{
			get
			{
				return uiPanelBase.gameObject.transform;
			}
		}

		public GameObject gameObject
		{
			get
			{
				return uiPanelBase.gameObject;
			}
		}

		public bool IsShow()
		{
			return isShowing;
		}
		
		public GameObject FindControlObject( string controlName )
		{
			return HelperTool.FindChildGameObject( uiPanelBase.gameObject, controlName );
		}
	}
	protected static UIResponsor sInstance = null;
	public static Vector2 iconSize = new Vector2(60, 60);

	public static UIResponsor instance
	{
		get
		{
			// Cached after the first successful search; until then each access searches the scene
			// again.
			if ( sInstance == null )
			{
				sInstance = FindObjectOfType( typeof(UIResponsor) ) as UIResponsor;

				if ( sInstance == null )
				{
					Debug.LogError( "Could not locate a UIResponsor object. We have to have exactly one GameMain in the scene to start game." );
				}
			}

			return sInstance;
		}
	}
	
	// Use this for initialization
	void Start () {
		gameMainLogic = GameObject.Find("GameMainLogic");
		gameMainScript =  (newGameMain)gameMainLogic.GetComponent("newGameMain");
		Init();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// An override that skips base.Init leaves panelList empty.
	/// </summary>
	public virtual void Init()
	{
		ScanPanels();
	}

	void ScanPanels()
	{
		foreach(Component comp in transform.GetComponentsInChildren(typeof(UIPanelBase),true))
		{
			AddPanel(comp.gameObject);
		}
	}
	
	Panel AddPanel(GameObject panelObject)
	{
	 
		if ( panelObject == null )
		{
			return null;
		}
		
		Panel panel = new Panel();
	 
		panel.panelName = panelObject.name.ToLower();
	 
		panel.uiPanelBase = (UIPanelBase)panelObject.GetComponent( "UIPanelBase" );
		if ( panel.uiPanelBase == null )
			return null;
		// Each registered panel deactivates all its children when dismissed.
		panel.uiPanelBase.deactivateAllOnDismiss = true;
		panelList.Add( panel );
	 
		return panel;
	}
	
	public GameObject FindControlObject( string panelName, string controlName )
	{
		Panel panel = FindPanel( panelName );
		if ( panel == null )
		{
			return null;
		}
		return panel.FindControlObject( controlName );
	}
	
	public AutoSpriteControlBase FindControl( string panelName, string controlName )
	{
		GameObject control = FindControlObject( panelName, controlName );
		if ( control == null )
		{
			return null;
		}
		return (AutoSpriteControlBase)control.GetComponent( "AutoSpriteControlBase" );
	}
	
	public void SetButtonMedthod( string panelName, string controlName, string method )
	{
		AutoSpriteControlBase control = FindControl( panelName, controlName );
		if ( control == null )
		{
			return;
		}
		SetButtonMedthod( control, method );
	}
	
	public void SetButtonMedthod( AutoSpriteControlBase control, string method )
	{
		if ( control == null )
		{
			return;
		}

		// A UIButton or UIRadioBtn is set to call the named method on this responsor; other
		// control types are left unchanged.
		if ( typeof( UIButton ).IsInstanceOfType( control ) )
		{
			UIButton button = (UIButton)control;
			button.scriptWithMethodToInvoke = this;
			button.methodToInvoke = method;
		}
		if ( typeof( UIRadioBtn ).IsInstanceOfType( control ) )
		{
			UIRadioBtn radiobtn = (UIRadioBtn)control;
			radiobtn.scriptWithMethodToInvoke = this;
			radiobtn.methodToInvoke = method;
		}
	}
	
	public void SetIconUV( AutoSpriteControlBase ctr, Vector2 pos )
	{
		// y is shifted by a fixed 60: pos (120, 0) gives top-left (120, 60), and the 60 by 60
		// iconSize, converted to UV space, is added for the far corner.
		Vector2 tlPixel = new Vector2( pos.x, pos.y + 60 );
		Vector2 numPixels = iconSize;
		tlPixel = ctr.PixelCoordToUVCoord( tlPixel );
		numPixels = ctr.PixelSpaceToUVSpace( numPixels );

		Rect rect = new Rect(0.0f, 0.0f, 0.0f, 0.0f);
		rect.x = tlPixel.x;
		rect.y = tlPixel.y;
		rect.xMax = rect.x + numPixels.x;
		rect.yMax = rect.y + numPixels.y;

	  ctr.SetUVs(rect);
	  ctr.UpdateUVs();
 
      

	}
	
	public UIScrollList FindScrollList( string panelName, string scrollName )
	{
		GameObject scroll = FindControlObject( panelName, scrollName );
		if ( scroll == null )
		{
			return null;
		}
		return (UIScrollList)scroll.GetComponent( "UIScrollList" );
	}
	
	
	public UIButton FindButton( GameObject parent, string controlName )
	{
	 	//统一为了，在程序里面find到属性，这里强制设置为true，查找完成后恢复初始设置
		bool isActive = parent.active;
		// An inactive parent is activated for the search and set inactive again afterwards.
		if(!isActive)
			parent.SetActiveRecursively(true);
		
		GameObject control = HelperTool.FindChildGameObject( parent, controlName );
		
		if(!isActive)
			parent.SetActiveRecursively(false);
		
		if ( control == null )
		{
			// No matching child: logs the name and returns null.
			Debug.Log( controlName+"is null" );
			return null;
		}
		return (UIButton)control.GetComponent( "UIButton" );
	}
 
 
	
	
}
