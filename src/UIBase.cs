/*
 * Base for scene UI roots. On Start it finds the game main logic and runs the virtual Init, which
 * registers every UIPanelBase under this object, including inactive ones, as a Panel keyed by
 * lowercase name. Lookups chain panel, child object, then control component, and each step returns
 * null when its target is missing. Helpers attach EZGUI button handlers by method name on this
 * component, set icon UVs and find buttons or toggles. Subclasses override Init and call base.Init
 * first so panels are registered before they are looked up.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIBase : MonoBehaviour
{
    public GameObject gameMainLogic;
    public newGameMain gameMainScript;
    public ArrayList panelList = new ArrayList();
    protected static UIBase sInstance = null;
    public static Vector2 iconSize = new Vector2(60f, 60f);
    /// <summary>
    /// Lazily found and cached; logs an error and returns null when no UIBase exists in the scene.
    /// </summary>
    public static UIBase instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(UIBase)) as UIBase;
                if (sInstance == null)
                {
                    Debug.LogError("Could not locate a UIBase object. We have to have exactly one GameMain in the scene to start game.");
                }
            }
            return sInstance;
        }
    }
    void Start()
    {
        gameMainLogic = GameObject.Find("GameMainLogic");
        // Start calls the virtual Init, so a subclass override runs here once GameMainLogic has
        // been found.
        gameMainScript = (newGameMain)gameMainLogic.GetComponent("newGameMain");
        Init();
    }

    void Update()
    {

    }

    // 训练模式UI
    public virtual void PracticeMode()
    {
    }

    public virtual void Init()
    {
        ScanPanels();
    }

    // 扫描所有面板
    private void ScanPanels()
    {
        // Passing true includes inactive panels, so hidden windows can still be found later.
        foreach (UIPanelBase childPanelBase in transform.GetComponentsInChildren(typeof(UIPanelBase), true))
        {
            AddPanel(childPanelBase.gameObject);
        }
    }

    // 压接一个面板基对象
    private Panel AddPanel(GameObject panelObject)
    {
        if (panelObject == null)
        {
            return null;
        }

        Panel p = new Panel();
        // Names are stored lowercase; FindPanel lowercases its argument too, so lookups ignore
        // case.
        p.panelName = panelObject.name.ToLower();
        p.uiPanelBase = panelObject.GetComponent<UIPanelBase>();
        // Objects without a UIPanelBase are not registered, so every stored Panel has a non-null
        // uiPanelBase.
        if (p.uiPanelBase == null)
        {
            return null;
        }

        p.uiPanelBase.deactivateAllOnDismiss = true;

        panelList.Add(p);
        return p;
    }

    // 查找一个面板
    public Panel FindPanel(string panelName)
    {
        // Returns the first registered match, so if two panels share a name ignoring case, the
        // later one is unreachable.
        foreach (Panel p in panelList)
        {
            if (p.panelName == panelName.ToLower())
                return p;
        }
        return null;
    }

    // 查找面板中的一个对象
    public GameObject FindControlObject(string panelName, string controlName)
    {
        Panel p = FindPanel(panelName);
        if (p == null)
            return null;
        return p.FindControlObject(controlName);
    }

    // 查找面板中的一个控件
    public AutoSpriteControlBase FindControl(string panelName, string controlName)
    {
        GameObject obj = FindControlObject(panelName, controlName);
        if (obj == null)
            return null;

        return (AutoSpriteControlBase)obj.GetComponent("AutoSpriteControlBase");
    }

    // 为面板中的控件设置响应方法
    public void SetButtonMedthod(GameObject parent, string btnName, string method)
    {
        // Only a direct child named btnName is searched, and the result is not null-checked.
        UIButton btn = parent.transform.FindChild(btnName).GetComponent<UIButton>();
        btn.methodToInvoke = method;
        btn.scriptWithMethodToInvoke = this;
    }

    // 为面板中的控件设置响应方法
    public void SetButtonMedthod(string panelName, string controlName, string method)
    {
        AutoSpriteControlBase btn = FindControl(panelName, controlName);
        if (btn == null)
            return;
        SetButtonMedthod(btn, method);
    }

    // 设置响应方法
    public void SetButtonMedthod(AutoSpriteControlBase control, string method)
    {
        if (control == null)
        {
            return;
        }
        // The two type checks are independent, so a control of another type is left unchanged. The
        // handler is always resolved on this component.
        if (typeof(UIButton).IsInstanceOfType(control))
        {
            UIButton btn = (UIButton)control;

            btn.scriptWithMethodToInvoke = this;
            btn.methodToInvoke = method;
        }
        if (typeof(UIRadioBtn).IsInstanceOfType(control))
        {
            UIRadioBtn btn1 = (UIRadioBtn)control;

            btn1.scriptWithMethodToInvoke = this;
            btn1.methodToInvoke = method;
        }
    }

    // 设置头像显示区域
    public void SetIconUV(AutoSpriteControlBase ctr, Vector2 pos)
    {
        // The top-left pixel is pos offset by a fixed 60 on y, independent of iconSize. For pos
        // (120, 0), the corner is pixel (120, 60) and the size is 60x60 pixels, both converted to
        // UV before the rect is built.
        Vector2 tl = new Vector2(pos.x, pos.y + 60f);
        Vector2 size = iconSize;

        tl = ctr.PixelCoordToUVCoord(tl);
        size = ctr.PixelSpaceToUVSpace(size);

        Rect rect = new Rect(0, 0, 0, 0);

        rect.x = tl.x;
        rect.y = tl.y;
        rect.xMax = rect.x + size.x;
        rect.yMax = rect.y + size.y;

        ctr.SetUVs(rect);
        ctr.UpdateUVs();
    }

    // 查找Scroll List
    public UIScrollList FindScrollList(string panelName, string scrollName)
    {
        GameObject obj = FindControlObject(panelName, scrollName);
        if (obj == null)
            return null;

        return (UIScrollList)obj.GetComponent("UIScrollList");
    }

    public UIButton FindButton(GameObject parent, string controlName)
    {
        // The parent is switched on for the search and then switched off recursively, which leaves
        // every child of an inactive parent inactive afterwards.
        bool isActive = parent.active;
        if (!isActive)
            parent.SetActiveRecursively(true);

        GameObject obj = HelperTool.FindChildGameObject(parent, controlName);
        if (!isActive)
            parent.SetActiveRecursively(false);

        if (obj == null)
        {
            Debug.Log(controlName + "is null");
            return null;
        }
        return (UIButton)obj.GetComponent("UIButton");
    }
    public UIButton FindButton(string controlName)
    {
        // GameObject.Find only returns active objects, and the result is used without a null
        // check.
        GameObject obj = GameObject.Find(controlName);
        return (UIButton)obj.GetComponent("UIButton");
    }

    public UIStateToggleBtn FindStateToggleBtn(string controlName)
    {
        GameObject obj = GameObject.Find(controlName);
        return (UIStateToggleBtn)obj.GetComponent("UIStateToggleBtn");
    }

    public void SetStateToggleMedthod(string controlName, EZValueChangedDelegate Medthod)
    {
        FindStateToggleBtn(controlName).SetValueChangedDelegate(Medthod);
    }

    public UIStateToggleBtn FindStateToggleBtn(GameObject parent, string controlName)
    {
        // Transform.Find accepts a slash-separated path relative to the parent.
        return parent.transform.Find(controlName).GetComponent<UIStateToggleBtn>();
    }
    // 面板数据结构
    public class Panel
    {
        /// <summary>
        /// The values are bit flags; the DO_TRANS variants add a placement bit, e.g. DO_TRANS_TOP =
        /// 16 + 1 = 17.
        /// </summary>
        public enum _SW_MODE
        {
            DEFAULT = 0, // 直接WindowShow
            TOP = 1,
            BOTTOM = 2,
            NO_Z = 4,

            // 以下模式支持revert
            DO_MODEL = 8,			// 模式窗口WindowModeShow.
            DO_TRANS = 16,			// 过渡窗口WindowTransShow.
            DO_TRANS_TOP = DO_TRANS + TOP,	// 过渡窗口置顶WindowTransShow.
            DO_TRANS_BOTTOM = DO_TRANS + BOTTOM,// 过渡窗口置底WindowTransShow.
            DO_TRANS_NO_Z = DO_TRANS + NO_Z	// 过渡窗口不修改z值WindowTransShow.
        };

        public string panelName;
        public UIPanelBase uiPanelBase;
        public UIPanelTab uiPanelTab;

        /// <summary>
        /// Both properties read through uiPanelBase, which AddPanel guarantees is set.
        /// </summary>
        public Transform transform
        {
            // 方便实用其在mono中的组件
            get { return uiPanelBase.gameObject.transform; }
        }

        public GameObject gameObject
        {
            get { return uiPanelBase.gameObject; }
        }
        TransitionCompleteDelegate transCompDelegate;
        PanelCloseDelegate closeDelegate;
        /// <summary>
        /// Starts false, and IsShow only reports this field.
        /// </summary>
        public bool isShowing = false;
        public _SW_MODE showMode;

        public bool IsShow()
        {
            return isShowing;
        }

        public GameObject FindControlObject(string controlName)
        {
            return HelperTool.FindChildGameObject(uiPanelBase.gameObject, controlName);
        }
    };
    public delegate void TransitionCompleteDelegate(object userData);
    public delegate void PanelCloseDelegate(object userData);
}
