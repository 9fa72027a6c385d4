/*
 * Replaces the desktop cursor with one of four icon objects chosen by what the pointer is over,
 * and plays a click particle at each left-button press. Start builds the particle and icons and
 * keeps them, and this object, alive across scene loads; on iPhone and Android it stops after the
 * particle, so the icons and flag array stay unset and the public setters return early there.
 * Update plays the click effect, then every sixth frame asks CheckHitState for a MOUSE_STATE, lets
 * ReSetMouseIcon swap the visible icon, and moves the current icon to the pointer every frame.
 * Other code limits which states may be reported, turns scene raycasts off, or stops the manager.
 */
using UnityEngine;

public class MouseBehaviourManager : MonoBehaviour {
    //mouse behaviour des
    //a new mouse behaviour mechanism
    public enum MOUSE_STATE
    {
        Normal_State = 0,//default desktop mouse
        UI_State = 1,
        Furni_State =2,
        Hidog_State =3,
        Outdoor_State= 4,
    }
    static MouseBehaviourManager sInstance;
    //public property
    public static MouseBehaviourManager instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(MouseBehaviourManager)) as MouseBehaviourManager;
            }
            return sInstance;
        }
    }
    /// <summary>
    /// One permission flag per MOUSE_STATE value, indexed by its integer; CheckHitState reads
    /// indexes 1 to 4 before it reports UI (street and park only), Furni, Hidog or Outdoor.
    /// </summary>
    private bool[] OpenCloseMouseState;
    public MOUSE_STATE Cur_Mouse_State;
    private MOUSE_STATE Past_Mouse_State;
    private ParticleSystem click_ps;
    private Camera ezgui_camera;
    /// <summary>
    /// Looked up by the object name "EZGUI_Camera" and cached; it is searched again whenever the
    /// cached reference compares equal to null, such as after a scene change destroys it.
    /// </summary>
    private Camera EZGUI_Camera
    {
        get
        {
            if (ezgui_camera == null)
            {
                ezgui_camera = GameObject.Find("EZGUI_Camera").camera;
            }
            return ezgui_camera;
        }
    }
    private GameObject mouse_ui;
    private GameObject mouse_furni;
    private GameObject mouse_hidog;
    private GameObject mouse_outdoor;
    /// <summary>
    /// The icon now shown; ReSetMouseIcon deactivates it before pointing it at another icon.
    /// </summary>
    private GameObject cur_mouse;
    private RaycastHit[] all_hits;
    private RaycastHit hit;
    /// <summary>
    /// Holds the hit that produced the last Furni, Hidog or Outdoor state; street pets and UI
    /// states leave it unchanged.
    /// </summary>
    public RaycastHit Hit_Point;
    private bool sceneobj_check = false;//turn off raycast detection of scene objs for multiple camera maintain
    private bool onoff_mousebehaviour;//onoff the mouse behaiviour manager flag
    /// <summary>
    /// Frames counted since the last call to CheckHitState.
    /// </summary>
    private int frame_index;
	void Start () {

        DontDestroyOnLoad(this.gameObject);
        onoff_mousebehaviour = true;//turn on the task of mouse behaviour manager
        //load the particle system
        click_ps = HelperTool.NewGameObject("01_Particles/Standard Assets/normal/click").GetComponent<ParticleSystem>();
        DontDestroyOnLoad(click_ps);
        // Stopped at once so it only shows when Update plays it on a click.
        click_ps.Stop();

        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            return;
        }

        mouse_ui = HelperTool.NewGameObject("New Prefab/public/mouse_ui");
        mouse_hidog = HelperTool.NewGameObject("New Prefab/public/mouse_hidog");
        // Only mouse_ui stays active, since it is the first current icon; the others appear only
        // through ReSetMouseIcon.
        mouse_hidog.active = false;
        mouse_furni = HelperTool.NewGameObject("New Prefab/public/mouse_furni");
        mouse_furni.active = false;
        mouse_outdoor = HelperTool.NewGameObject("New Prefab/public/mouse_door");
        mouse_outdoor.active = false;
        cur_mouse = mouse_ui;
        DontDestroyOnLoad(mouse_ui);//keep the mouse in the same one all the time
        DontDestroyOnLoad(mouse_hidog);
        DontDestroyOnLoad(mouse_furni);
        DontDestroyOnLoad(mouse_outdoor);

        OpenCloseMouseState = new bool[10];
        for (int i = 0; i < 10; i++)
        {
            OpenCloseMouseState[i] = true;//open all the time at first
        }
        frame_index = 0;
        // Both start in UI_State with the system cursor hidden, so the already active ui icon is
        // what the player sees and the first check compares against UI_State.
        Cur_Mouse_State = Past_Mouse_State = MOUSE_STATE.UI_State;
        Screen.showCursor = false;
        sceneobj_check = true;
	}

    //behaviour during mouse interact
    void Update()
    {
        // While switched off, neither the click effect nor icon tracking runs.
        if (onoff_mousebehaviour == false)
            return;

        //click ps generate
        if (GameInput.GetMouseButtonDown(0))
        {
            Vector3 pos = GameInput.mousePosition;
            // The depth of 10 places the converted point 10 units in front of the GUI camera; if
            // its far clip plane is 10 or less the particle is not moved and plays where it last
            // was.
            pos.z = 10f;
            if (EZGUI_Camera.farClipPlane > 10f)
                click_ps.transform.position = EZGUI_Camera.ScreenToWorldPoint(pos);
            click_ps.Clear();
            click_ps.Play();

        }
        // Mobile platforms get only the click particle.
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            return;
        }

        MouseBehaviourUpdate();
    }

    private void MouseBehaviourUpdate()
    {
        // The post-increment compares the old value, so the check runs when the counter was 5 and
        // then resets it: counts 0 to 4 fail, giving one check every sixth frame. While the left
        // button is held the counter keeps growing and the check waits until release, so the icon
        // never changes mid-drag.
        if (frame_index++ > 4 && !GameInput.GetMouseButton(0))
        {
            frame_index = 0;
            // The previous state is kept so ReSetMouseIcon can tell whether anything changed.
            Past_Mouse_State = Cur_Mouse_State;
            Cur_Mouse_State = CheckHitState();
            ReSetMouseIcon();
        }

        // Normal_State uses the system cursor, so no icon is moved.
        if (Cur_Mouse_State != MOUSE_STATE.Normal_State)
        {
            Vector3 mpos = GameInput.mousePosition;
            // Clamping keeps the icon on screen when the pointer leaves the window.
            mpos.x = Mathf.Clamp( mpos.x,0f,Screen.width);
            mpos.y = Mathf.Clamp( mpos.y,0f,Screen.height);
            mpos.z = 10f;

            if (EZGUI_Camera.farClipPlane > 10f)
                mpos = EZGUI_Camera.ScreenToWorldPoint(mpos);

            cur_mouse.transform.position = mpos;
        }
    }

    //swap the mouse icon when the state has changed
    private void ReSetMouseIcon()
    {
        // An unchanged state needs no swap.
        if (Past_Mouse_State == Cur_Mouse_State)
            return;

        // Coming from Normal_State no icon is active, so the system cursor is hidden and the new
        // icon shown.
        if (Past_Mouse_State == MOUSE_STATE.Normal_State)
        {
            //leave the desktop cursor for an icon
            Screen.showCursor = false;
            cur_mouse = GetMouseIconByState(Cur_Mouse_State);
            cur_mouse.active = true;
        }
        else
        {
            // Otherwise the old icon is hidden first; a move to Normal_State hands back to the
            // system cursor instead of showing another icon.
            cur_mouse.active = false;
            if (Cur_Mouse_State == MOUSE_STATE.Normal_State)
            {
                Screen.showCursor = true;
            }
            else
            {
                cur_mouse = GetMouseIconByState(Cur_Mouse_State);
                cur_mouse.active = true;
            }
        }
    }

    /// <summary>
    /// Normal_State and UI_State both map to mouse_ui; ReSetMouseIcon never asks for Normal_State.
    /// </summary>
    private GameObject GetMouseIconByState(MOUSE_STATE state)
    {
        switch (state)
        {
            case MOUSE_STATE.Furni_State:
                return mouse_furni;
            case MOUSE_STATE.Hidog_State:
                return mouse_hidog;
            case MOUSE_STATE.Outdoor_State:
                return mouse_outdoor;
            default:
                return mouse_ui;
        }
    }

    /// <summary>
    /// Checks run in priority order: level loading gives Normal, a pointer over UI gives UI
    /// whatever the flags say, disabled scene checks give Normal, and only then does the current
    /// scene decide.
    /// </summary>
    private MOUSE_STATE CheckHitState()
    {
        if (Application.isLoadingLevel == true || Application.loadedLevelName == "LoadingLevel")
        {
            return MOUSE_STATE.Normal_State;
        }

        if (UIManager.instance.DidAnyPointerHitUI())
        {
            return MOUSE_STATE.UI_State;
        }

        if (sceneobj_check == false)
        {
            return MOUSE_STATE.Normal_State;
        }

        string hit_name = string.Empty;

        switch (newGameMain.instance.curScene)
        {
            case newGameMain.GameScene._GAMESTART:
                {
                    return MOUSE_STATE.UI_State;
                }
            case newGameMain.GameScene._GAMEHOUSE:
                {
                    all_hits = HelperTool.GetHitObjectsByRaycastAll();
                    // The first hit in array order that passes an enabled test wins; furniture is
                    // tested before dogs and doors for each hit.
                    foreach (RaycastHit hit in all_hits)
                    {
                        //check whether the hit point is the object of furni
                        if (OpenCloseMouseState[2] && hit.transform.parent != null && hit.transform.parent.name == DogsGameDefines.FURNI_COLLIDER_NAME)
                        {
                            this.Hit_Point = hit;
                            return MOUSE_STATE.Furni_State;
                        }
                        //check whether the hit point is the object of hidog
                        hit_name = (hit.transform.gameObject).name;
                        // A dog needs a transform name of at least 14 characters starting with
                        // "PetControl", whose object's name differs from the collider's object's
                        // name, so the collider sits on another object than the one the hit
                        // reports.
                        if (OpenCloseMouseState[3] && hit_name.Length >= 14 && hit_name.Substring(0, 10) == "PetControl" && hit_name != (hit.collider.gameObject).name)
                        {
                            this.Hit_Point = hit;
                            return MOUSE_STATE.Hidog_State;
                        }
                        //check whether the hit point is the object of out door
                        if (OpenCloseMouseState[4] && hit_name.Length > 7 && hit_name.Substring(0, 7) == "Door_To")
                        {
                            this.Hit_Point = hit;
                            return MOUSE_STATE.Outdoor_State;
                        }
                    }

                    // Also reached when the raycast returns no hits at all.
                    return MOUSE_STATE.Normal_State;
                }
            case newGameMain.GameScene._FRIENDSHOUSE:
                {
                    all_hits = HelperTool.GetHitObjectsByRaycastAll();
                    // Friends' house is a little different.
                    foreach (RaycastHit hit in all_hits)
                    {
                        // Furnitures work the same as normal.
                        if (OpenCloseMouseState[2] && hit.transform.parent != null && hit.transform.parent.name == DogsGameDefines.FURNI_COLLIDER_NAME)
                        {
                            this.Hit_Point = hit;
                            return MOUSE_STATE.Furni_State;
                        }
                        // Unlike the own house, the collider's name is tested and there is no dog
                        // test, so pointing at a dog here yields Normal.
                        hit_name = hit.collider.name;
                        // Door goes outside also works normal.
                        if (OpenCloseMouseState[4] && hit_name.Length > 7 && hit_name.Substring(0, 7) == "Door_To")
                        {
                            this.Hit_Point = hit;
                            return MOUSE_STATE.Outdoor_State;
                        }
                        if (OpenCloseMouseState[2] && hit.transform.parent != null && hit.transform.parent.name == DogsGameDefines.FURNI_COLLIDER_NAME)
                        {
                            this.Hit_Point = hit;
                            return MOUSE_STATE.Furni_State;
                        }


                    }

                    // Return Normal.
                    return MOUSE_STATE.Normal_State;
                }
            // Backyards test dogs and doors only; furniture is not checked.
            case newGameMain.GameScene._GAMEBACKYARD:
            case newGameMain.GameScene._FRIENDSBACKYARD:
                {
                    all_hits = HelperTool.GetHitObjectsByRaycastAll();
                    foreach (RaycastHit hit in all_hits)
                    {
                        hit_name = (hit.transform.gameObject).name;
                        //check whether the hit point is the object of hidog
                        if (OpenCloseMouseState[3] && hit_name.Length >= 14 && hit_name.Substring(0, 10) == "PetControl" && hit_name != (hit.collider.gameObject).name)
                        {
                            this.Hit_Point = hit;
                            return MOUSE_STATE.Hidog_State;
                        }
                        //check whether the hit point is the object of out door
                        if (OpenCloseMouseState[4] && hit_name.Length > 7 && hit_name.Substring(0, 7) == "Door_To")
                        {
                            this.Hit_Point = hit;
                            return MOUSE_STATE.Outdoor_State;
                        }
                    }
                    return MOUSE_STATE.Normal_State;
                }
            case newGameMain.GameScene._GAMEBATHROOM:
                {
                    return MOUSE_STATE.Normal_State;
                }
            case newGameMain.GameScene._GAMESTREET:
                {
                    // A single raycast fills the shared hit field; with no collider the break
                    // leads to the final Normal return.
                    HelperTool.GetHitObjectByRaycast(out hit);

                    if (hit.collider == null)
                        break;

                    hit_name = hit.collider.name;

                    // Street pets need at least 13 characters starting with "StreetPet", and this
                    // test does not update Hit_Point.
                    if (OpenCloseMouseState[3] && hit_name.Length >= 13 && hit_name.Substring(0, 9) == "StreetPet")
                    {
                        return MOUSE_STATE.Hidog_State;
                    }

                    // Here a name of exactly seven characters, "Door_To" itself, passes, unlike
                    // the other scenes, which need more than seven.
                    if (OpenCloseMouseState[4] && hit_name.Length >= 7 && hit_name.Substring(0, 7) == "Door_To")
                    {
                        this.Hit_Point = hit;
                        return MOUSE_STATE.Outdoor_State;
                    }

                    if (OpenCloseMouseState[1] && hit_name == "StreetEvent")
                    {
                        return MOUSE_STATE.UI_State;
                    }

                    break;
                }
            case newGameMain.GameScene._GAMEPARK:
                {
                    HelperTool.GetHitObjectByRaycast(out hit);

                    if (hit.collider == null)
                        break;
                    hit_name = hit.collider.name;
                    // Needs more than five characters: a name like "npc_01" (6) passes, "npc01"
                    // (5) does not.
                    if (OpenCloseMouseState[1] && hit_name.Length > 5 && hit_name.Substring(0, 3) == "npc")
                    {
                        return MOUSE_STATE.UI_State;
                    }

                    break;
                }
        }

        // Scenes not listed, and street or park hits that match nothing, end here.
        return MOUSE_STATE.Normal_State;
    }

    //put off the mouse behaviour state except it
    public void PutOnOffMouseStateOnly(MOUSE_STATE state)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            return;
        }

        // Clears every flag and enables only the given one; after passing Hidog_State only index 3
        // is true, so CheckHitState can still return Normal, UI from a pointer over UI, and Hidog,
        // but no longer Furni or Outdoor.
        for (int i = 0; i < OpenCloseMouseState.Length; i++)
        {
            OpenCloseMouseState[i] = false;
        }
        OpenCloseMouseState[(int)state] = true;
    }

    public void RevertMouseState()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            return;
        }

        // Re-enables every state, undoing PutOnOffMouseStateOnly.
        for (int i = 0; i < OpenCloseMouseState.Length; i++)
        {
            OpenCloseMouseState[i] = true;
        }
    }

    //put off the interect with gameobject which determines whether the mouse can have interacrt on the scene objs
    public void PutOnOffSceneObjCheck(bool isPutOn)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            return;
        }

        if (isPutOn == true)
        {
            sceneobj_check = true;
        }
        else
        {
            // A furniture, dog or door icon is hidden at once and the state forced to Normal; the
            // next check then sees Normal as the previous state, so ReSetMouseIcon takes the
            // branch that hides the system cursor again if an icon is needed.
            if (Cur_Mouse_State != MOUSE_STATE.Normal_State && Cur_Mouse_State != MOUSE_STATE.UI_State)
            {
                cur_mouse.active = false;
                Screen.showCursor = true;
                Cur_Mouse_State = MOUSE_STATE.Normal_State;
            }
            sceneobj_check = false;
        }
    }

    public void PutOnOffMouseBehaviour(bool isPutOn)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            return;
        }

        // Resuming starts from Normal_State with the system cursor, so the first non-Normal check
        // activates an icon through the Normal_State branch of ReSetMouseIcon.
        if (isPutOn == true)
        {
            Screen.showCursor = true;
            Cur_Mouse_State = MOUSE_STATE.Normal_State;
            onoff_mousebehaviour = true;
        }
        else//close the behaviour of mouse
        {
            // The active icon is hidden and the system cursor shown only if one was in use.
            if (Cur_Mouse_State != MOUSE_STATE.Normal_State)
            {
                Screen.showCursor = true;//set the Mouse Cursor to normal desk cursor
                cur_mouse.active = false;
            }

            onoff_mousebehaviour = false;
        }
    }

    /// <summary>
    /// Stops updates, destroys the click particle after 0.6 seconds, then the icons and this object
    /// at once; a destroyed instance compares equal to null, so the instance getter searches again
    /// afterwards.
    /// </summary>
    public void DestroyMosueBehaviour()
    {
        onoff_mousebehaviour = false;
        Destroy(click_ps.gameObject, 0.6f);
        DestroyImmediate(mouse_furni);
        DestroyImmediate(mouse_hidog);
        DestroyImmediate(mouse_ui);
        DestroyImmediate(mouse_outdoor);
        DestroyImmediate(this.gameObject);
    }
}
