/*
 * Wraps one resident info window for the street scene. The constructor finds each named child of
 * the given window, caches its text, sprite, toggle and button components, and points the buttons
 * at the StreetManager and UIHouse singletons so their clicks go to those objects.
 */
using System.Collections.Generic;
using UnityEngine;

public class RESI_INFO {
    public GameObject ResidentInfoWindow;
    public GameObject NeedEnergySign;
    public UIButton AddFriendBtn;
    public UIButton VisitBtn;
    public UIButton ImageInfoBtn;
    public SpriteText UserAge;
    public SpriteText UserName;
    public SpriteText UserLevel;
    public SpriteText Location;
    public List<SimpleSprite> UserImage;
    public UIStateToggleBtn BoyOrGirl;
    public int Photo_Apply_Id;

    /// <summary>
    /// Each child lookup assumes the child exists under exactly that name; a missing or renamed
    /// child makes FindChild return null and the constructor throw.
    /// </summary>
    public RESI_INFO(GameObject window) {
        ResidentInfoWindow = window;
        NeedEnergySign = window.transform.FindChild("NeedEnergySign").gameObject;
        UserAge = window.transform.FindChild("StreetUserAge").GetComponent<SpriteText>();
        UserName = window.transform.FindChild("StreetUserName").GetComponent<SpriteText>();
        UserLevel = window.transform.FindChild("StreetUserLevel").GetComponent<SpriteText>();
        Location = window.transform.FindChild("StreetLocation").GetComponent<SpriteText>();
        // UserImage is a list, but the constructor puts only the StreetUserImage sprite in it.
        UserImage = new List<SimpleSprite>();
        UserImage.Add(window.transform.FindChild("StreetUserImage").GetComponent<SimpleSprite>());
        BoyOrGirl = window.transform.FindChild("StreetBoyOrGirl").GetComponent<UIStateToggleBtn>();
        AddFriendBtn = window.transform.FindChild("StreetAddFriendBtn").GetComponent<UIButton>();
        AddFriendBtn.scriptWithMethodToInvoke = StreetManager.instance;
        AddFriendBtn.RenderCamera = Camera.main;
        VisitBtn = window.transform.FindChild("StreetVisitBtn").GetComponent<UIButton>();
        VisitBtn.Text = DogsGameDefines.Visit_Btn_Show_Text;
        VisitBtn.scriptWithMethodToInvoke = StreetManager.instance;
        // The click target is the method name as a string, so renaming StreetVisit on
        // StreetManager breaks the button without a compile error.
        VisitBtn.methodToInvoke = "StreetVisit";
        VisitBtn.RenderCamera = Camera.main;
        ImageInfoBtn = window.transform.FindChild("ImageInfoBtn").GetComponent<UIButton>();
        ImageInfoBtn.scriptWithMethodToInvoke = UIHouse.instance;
        ImageInfoBtn.methodToInvoke = "ViewRoleInfoClick";
    }
}
