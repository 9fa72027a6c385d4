/*
 * Drives the bathroom washing screen on top of the UIBase panel registry. Init registers panels
 * first, then wires the scene-change and camera-rotate buttons, fills the wash and shampoo bars,
 * places the rotate buttons at the screen edges and hides the tutorial arrow. Every rise of 0.1 in
 * the wash bar drops experience and maturity for the dog. Running out of shampoo shows a throttled
 * message and starts an arrow animation the first time, which Update then moves every frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIBathroom : UIBase
{
    /// <summary>
    /// Separate from UIBase.sInstance, so the two instance properties cache independently.
    /// </summary>
    static UIBathroom sInstance = null;
    public static UIBathroom instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(UIBathroom)) as UIBathroom;
            }
            return sInstance;
        }
    }

	//defines variables
    UIProgressBar washbar;
    UIProgressBar shampoo;
	private UIButton TutorialArrow;
	private float delta_washvalue=0.000001f;
    public float Drop_Count_Time=0;
    Camera EZGUI_Camera;
    bool Shampoo_Isalreadyranout = false;
    bool Arrow_IsAlredyShow = false;

    int color_a = 0;
    int delta_posi = 0;
    int cal_pos_num = 0;
    Color curcolor;
    Vector3 DeltaPos = new Vector3(0, 0, 0);

    bool isarrowshow=false;

    //overridesection
	//overrideinitmethod
    public override void Init()
    {
        // Must run first: it registers the panels that the SetButtonMedthod calls below look up by
        // name.
        base.Init();
        LoadingChangeSenceWindow();
        LoadingCameraRotaWindow();
        LoadingProcessBarWindow();
        UIAdaption();
        UITutorial.instance.TutorialTrigger(0,-1);
		//找到箭头箭头动画
        TutorialArrow=GameObject.Find("BathTutorialArrow").GetComponent<UIButton>();
        TutorialArrow.Hide(true);
    }
	//update the arrow animation every fream
    void Update()
    {
        if (isarrowshow)
        {
            UpdataArrow();
        }
    }

    public float WashValue
    {
        get { return washbar.Value; }
        set
        {
			// Accumulates bar changes; every time the total reaches 0.1, one drop fires and 0.1 is
			// kept back. Raising 0.50 to 0.62 gives 0.000001 + 0.12 = 0.120001, which triggers one
			// drop and leaves 0.020001. A rise of 0.25 still drops only once, and the 0.150001
			// remainder fires on the next set. Decreases subtract from the total.
			delta_washvalue+=value-washbar.Value;
			if(delta_washvalue>=0.1f)
			{
				delta_washvalue=delta_washvalue-0.1f;
				DropAwardAndCountTime();
			}
			
            washbar.Value = value;
        }
    }

    public float ShampooVolume
    {
        get { return shampoo.Value; }
        set
        {
            shampoo.Value = value;
        }
    }
	
	//dropping award method
	void DropAwardAndCountTime()
	{
		// Each drop is counted in the public Drop_Count_Time and gives experience and maturity to
		// the selected pet.
		Drop_Count_Time++;
		GetDropManager.instance.CreateExpForDog(newGameMain.instance.selectPetControl,
			                                    DogsGameDefines.DOG_CLEAN_FOR_EXP_DROP, "drop_exp_normal");
        GetDropManager.instance.Drop2DMaturity(newGameMain.instance.selectPetControl,
                                                DogsGameDefines.DOG_CLEAN_FOR_MATURITY_DROP, "drop_maturity_dogclean");
		
	}


	//load the wash and shampoo progress bars
    void LoadingProcessBarWindow()
    {
        UIBase.Panel WashingChgWindow = FindPanel("WashingChgWindow");
        GameObject washgo = GameObject.Find("WashingCleanBar");
        GameObject shampgo = GameObject.Find("ShampooBar");
        washbar = (UIProgressBar)washgo.GetComponent("UIProgressBar");
        shampoo = (UIProgressBar)shampgo.GetComponent("UIProgressBar");
		protocol.PtCntUserDogInfo dogData = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
		// Clean is cast to float before dividing, so a Clean of 75 fills the bar to 0.75. Shampoo
		// always starts full.
		washbar.Value = (float)dogData.Clean / 100;
        shampoo.Value = 1;
    }

	//UIadaption
    void UIAdaption()
    {
        EZGUI_Camera = GameObject.Find("EZGUI_Camera").camera;
        // This is the world distance from the camera centre to the screen's left edge. The rotate
        // buttons are placed 52 units inside each edge: with an offset of 480, they sit at x =
        // -428 and 428.
        int xoffset = (int)(EZGUI_Camera.transform.position.x - EZGUI_Camera.ScreenToWorldPoint(Vector3.zero).x);
        Vector3 temppos;
        GameObject Panel = GameObject.Find("CameraRota Window");
        Transform LeftPosi = Panel.transform.Find("CameraRotaLeftBtn");
        temppos = LeftPosi.localPosition;
        temppos.x = 52 - xoffset;
        LeftPosi.transform.localPosition = temppos;
        Transform RightPosi = Panel.transform.Find("CameraRotaRightBtn");
        temppos = RightPosi.localPosition;
        temppos.x = xoffset - 52;
        RightPosi.transform.localPosition = temppos;
    }

	//load changesenece method
    void LoadingChangeSenceWindow()
    {
        SetButtonMedthod("ChgSceneWindow", "GoHome", "GoHome");
    }
	//////go home
    public void GoHome(UIButton btn)
    {
        // The wash result is sent to the server before the loading screen starts and the scene
        // changes.
        WashDogGame.instance.SendGameMessageToServer();
		LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
    }
	
	
	//load camera rotation window method
	void LoadingCameraRotaWindow()
    {
        SetButtonMedthod("CameraRota Window", "CameraRotaLeftBtn", "CameraRotaLeftBtnClick");
        SetButtonMedthod("CameraRota Window", "CameraRotaRightBtn", "CameraRotaRightBtnClick");
    }

    public void CameraRotaLeftBtnClick(UIButton btn)
    {
       DogsCameraContorl.instance.BtnControlCameraRota(true);
    }

    public void CameraRotaRightBtnClick(UIButton btn)
    {
        DogsCameraContorl.instance.BtnControlCameraRota(false);
    }



	//shampooran out
    public void DogsShampooRanOut()
    {
        // The message flag blocks repeats for 1.5 seconds through the coroutine below.
        // Arrow_IsAlredyShow is never reset, so the arrow is shown only on the first run-out.
        if (!Shampoo_Isalreadyranout)
        {
            if (!Arrow_IsAlredyShow)
            {
				//open the arrow tutorial
                OPCloseArrowEffect(true);
                Arrow_IsAlredyShow = true;
            }

            Shampoo_Isalreadyranout = true;
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ShampooRanOutNote);
            StartCoroutine(AutoResetShowTextSign());
        }
    }

    IEnumerator AutoResetShowTextSign()
    {
        yield return new WaitForSeconds(1.5f);
        Shampoo_Isalreadyranout = false;
    }
	//shampooran out

	//tutorial animation about show
    void OPCloseArrowEffect(bool isshow)
    {
        // Calls that match the current state return early. The isarrowshow flag also decides
        // whether Update animates the arrow.
        if (isshow)
        {
            if (isarrowshow == true)
                return;
            else
                isarrowshow = true;
            TutorialArrow.Hide(false);

            return;
        }
        else
        {
            if (isarrowshow == false)
                return;
            else
                isarrowshow = false;
            TutorialArrow.Hide(true);

            return;
        }

    }
	//updata arrow animation
    void UpdataArrow()
    {

        // The arrow moves by cal_pos_num * 0.01 along its rotated left each frame, with
        // cal_pos_num stepping by 5. The first pass goes 0 to 100, a net 10.5 units. It then wraps
        // to -100, and each later pass from -100 to 100 sums to zero, so the arrow swings back and
        // forth.
        DeltaPos = cal_pos_num * 0.01f * (TutorialArrow.transform.rotation * Vector3.left);
        if (cal_pos_num >= 100)
            cal_pos_num = -105;
        cal_pos_num += 5;
        TutorialArrow.transform.localPosition = TutorialArrow.transform.localPosition + DeltaPos;
    }
}
