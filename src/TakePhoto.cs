/*
 * Lets the player replace a role image with a picture from the album or camera. Start wires the
 * ChangeRoleImage button to ShowChooseUI, which shows album and camera buttons under a protect
 * window; 0.2 s later, any press closes them again. ShowAlbum and ShowCamera open the native
 * picker through Photo, and on platforms other than iPhone they also call TakePhoto on the current
 * Android activity. On iPhone, Update polls Photo until a pick finishes and then loads a fixed
 * file from persistent data; LoadPicture loads a named file instead. Both loaders put the texture
 * on PlayerDetailChange_Image and set UIHouse's isChangePhoto flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class TakePhoto : MonoBehaviour {

    private string path;
    /// <summary>
    /// isFinished stops the iPhone poll from handling one finished pick twice. startLoad defers the
    /// load coroutine to the next Update.
    /// </summary>
    private bool isFinished;
    private bool startLoad;
    /// <summary>
    /// Holds the last loaded request, whose texture is the one shown on the role image.
    /// </summary>
    public WWW roleImageInfo;

    /// <summary>
    /// Becomes true 0.2 s after the choose buttons appear, so the press that opened them does not
    /// close them at once.
    /// </summary>
    private bool isOpenPicPic;
    private GameObject mAlbum;
    private GameObject mCamera;
    void Start ()
    {
        isOpenPicPic = false;
        Photo.InstancePlugin();
        startLoad = false;


       UIButton obj= GameObject.Find("ChangeRoleImage").GetComponent<UIButton>();
       obj.delay =2;
       obj.scriptWithMethodToInvoke = this;
       // The button calls the named method on this script by name, so renaming ShowChooseUI breaks
       // this link.
       obj.methodToInvoke = "ShowChooseUI";
    }

    void Update ()
    {

        if (isOpenPicPic)
        {
            // While the choose buttons are open, any press destroys both of them and hides the
            // protect window.
            if (mCamera != null || mAlbum != null)
            {
                if (GameInput.GetMouseButtonDown(0))
                {
                    isOpenPicPic = false;
                    Destroy(mCamera);
                    Destroy(mAlbum);
                    UIHouse.instance.ConnectProtectWindowShow(false);

                }
            }
        }
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (startLoad)
            {
                startLoad = false;
                StartCoroutine(LoadIphonePicture());
            }
            // A finished pick with a non-null asset path schedules the load for the next frame
            // through startLoad.
            if (Photo.GetIsPictureFinished() && !isFinished)
            {


                isFinished = true;
                if (Photo.GetAssetPath() != null)
                {
                    startLoad = true;
                }

            }
        }
	}
    void LoadPicture(string filename)
    {
        UIHouse.instance.ConnectProtectWindowShow(false);

        StartCoroutine(LoadAndroidPicture(filename));
    }
    private IEnumerator LoadAndroidPicture(string filename)
    {
        // Reads the named file from persistent data through a file URL. Setup receives 86 by 86
        // and the texture's own size twice.
        string url = "file://" + Application.persistentDataPath + "/" + filename;
        WWW www = new WWW(url);
        do
        {

        } while (!www.isDone);
        yield return www;
        if (www != null)
        {
            roleImageInfo = www;
            SimpleSprite image = GameObject.Find("PlayerDetailChange_Image").GetComponent< SimpleSprite >();
            image.SetTexture(www.texture);
            image.Setup(86f,86f,new Vector2(www.texture.width, www.texture.height),new Vector2(www.texture.width, www.texture.height));
            UIHouse.instance.isChangePhoto = true;
        }
    }
    private IEnumerator LoadIphonePicture()
    {
        // The iPhone path always loads test.jpg from persistent data, whatever was picked.
        string url = "file://"+Application.persistentDataPath + "/test.jpg";
        WWW www = new WWW(url);
        yield return www;
        if (www != null)
        {
            roleImageInfo = www;
            SimpleSprite image = GameObject.Find("PlayerDetailChange_Image").GetComponent< SimpleSprite >();
            image.SetTexture(www.texture);
            image.Setup(86f, 86f, new Vector2(www.texture.width, www.texture.height), new Vector2(www.texture.width, www.texture.height));
            UIHouse.instance.isChangePhoto = true;
        }

    }

    public void ShowAlbum(UIButton button)
    {
        Destroy(mCamera);
        Destroy(mAlbum);
        UIHouse.instance.ConnectProtectWindowShow(false);

        // Resetting both flags lets the iPhone poll in Update react to the next finished pick.
        isFinished = false;
        startLoad = false;
        Photo.ShowImagePicker("album");
        Resources.UnloadUnusedAssets();
        // iPhone relies on the Photo plugin alone. Other platforms also ask the current Android
        // activity to open the picker with the same mode string.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            return;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("TakePhoto", "album");
            }
        }
    }
    public void ShowCamera(UIButton button)
    {
        Destroy(mCamera);
        Destroy(mAlbum);
        UIHouse.instance.ConnectProtectWindowShow(false);

        isFinished = false;
        startLoad = false;
        Photo.ShowImagePicker("takePhoto");
        Resources.UnloadUnusedAssets();
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            return;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("TakePhoto", "takePhoto");
            }
        }
    }
    public void ShowChooseUI(UIButton button)
    {
        UIHouse.instance.ConnectProtectWindowShow(true);

        // Both buttons are created from prefabs, renamed, wired to ShowAlbum and ShowCamera by
        // method name, and placed under UI Container at fixed local positions.
        mAlbum = HelperTool.NewGameObject("UI/Button/AlbumButton");
        mAlbum.name = "PIC_ALBUM";
        mCamera = HelperTool.NewGameObject("UI/Button/CameraButton");
        mCamera.name = "PIC_CAMERA";
        GameObject obj = GameObject.Find("UI Container");

        UIButton albumButton = mAlbum.GetComponent<UIButton>();
        albumButton.delay = 2;
        albumButton.scriptWithMethodToInvoke = this;
        albumButton.methodToInvoke = "ShowAlbum";

        UIButton cameraButton = mCamera.GetComponent<UIButton>();
        cameraButton.delay = 2;
        cameraButton.scriptWithMethodToInvoke = this;
        cameraButton.methodToInvoke = "ShowCamera";
        mAlbum.transform.parent = obj.transform;
        mCamera.transform.parent = obj.transform;
        mAlbum.transform.localPosition = new Vector3(120,-30,-200);
        mCamera.transform.localPosition = new Vector3(-90, -30, -200);
        mCamera.transform.parent = obj.transform;


        mAlbum.transform.GetChild(0).gameObject.GetComponent<SpriteText>().Text = DogsGameDefines.GET_PICTURE_ALBUM;
        mCamera.transform.GetChild(0).gameObject.GetComponent<SpriteText>().Text = DogsGameDefines.GET_PICTURE_CAMERA;

        // Delays isOpenPicPic, so the press that opened the buttons is not taken as a press that
        // closes them.
        StartCoroutine(WaitTime());
        
    }
    IEnumerator WaitTime()
    {
        yield return new WaitForSeconds(.2f);
        isOpenPicPic = true;
	}
}
