/*
 * Takes a screenshot, saves it as a PNG and shows it in a photo panel. takePhoto starts the
 * screenShot coroutine, which stores the capture in screenTex and then calls doPhotoWindow. That
 * method puts the texture on the "Phtoto" sprite, opens the nursery or house panel depending on
 * the current scene, and on mobile adds a share button. DestoryPhoto later frees the texture, and
 * on iPhone also frees the button.
 */
using UnityEngine;
using System.Collections;

public class ScreenShot : MonoBehaviour
{
	private Texture2D screenTex = null;
	private GameObject WBShare=null;
	private static int PHOTO_WINDOW_ID = 100;

	private static int BUTTON_W = 90;
	private static int BUTTON_H = 20;

	static private int PHOTO_WINDOW_X;
	static private int PHOTO_WINDOW_Y;
	static private int PHOTO_WINDOW_W;
	static private int PHOTO_WINDOW_H;

	void Start() 
	{
		PHOTO_WINDOW_X = Screen.width/4;
		PHOTO_WINDOW_Y = Screen.height/4;

		// Height is 247/513 of the screen height, and width is 4/3 of that; a screen height of 513
		// gives 247 by 329.
		PHOTO_WINDOW_H = (int)( (double)Screen.height*247/513 );
		PHOTO_WINDOW_W =(int)( (double)Screen.height*247*4/3/513 );
	}

	void  doPhotoWindow(int windowID) 
	{
		GameObject photoShowObj=GameObject.Find("Phtoto");
		SimpleSprite ss = (SimpleSprite)photoShowObj.GetComponent (typeof(SimpleSprite));
		ss.SetTexture (screenTex);
		// Keeps the screen's aspect ratio at a height of 630, so a 1024x768 screen gives a width
		// of 840 (integer division).
		ss.Setup (Screen.width * 630 / Screen.height, 630, new Vector2 (screenTex.width, screenTex.height), new Vector2 (screenTex.width, screenTex.height));

		if( newGameMain.instance.curScene == newGameMain.GameScene._GAMENURSERY )
		{
			UINursery.instance.PhotoWindow.uiPanelBase.StartTransition (UIPanelManager.SHOW_MODE.SHOW_MODE_CLICK);
			UINursery.instance.PhotoBG.SetSize (Screen.width * 630 / Screen.height + 20, 650);

		}
		else
		{

			UIHouse.instance.PhotoBG.SetSize (Screen.width * 630 / Screen.height + 20, 650);
			UIHouse.instance.PhotoWindow.uiPanelBase.StartTransition (UIPanelManager.SHOW_MODE.SHOW_MODE_CLICK);
		}

		if (Application.platform == RuntimePlatform.IPhonePlayer) 
		{
			WBShare=HelperTool.NewGameObject("UI/Share/FacebookShare");
		}
		if (Application.platform == RuntimePlatform.Android) 
		{
			WBShare=HelperTool.NewGameObject("UI/Share/SinaShare");
		}
		// WBShare is only created on these two platforms, so this block depends on one of the
		// branches above having run.
		if (Application.platform == RuntimePlatform.Android|| Application.platform == RuntimePlatform.IPhonePlayer) 
		{
			Vector3 pos=WBShare.transform.position;
			UIButton btn = WBShare.GetComponent<UIButton>();
			if( newGameMain.instance.curScene == newGameMain.GameScene._GAMENURSERY )
			{
				WBShare.transform.parent=UINursery.instance.PhotoWindow.transform;
				btn.scriptWithMethodToInvoke = UINursery.instance;
			}
			else
			{
				WBShare.transform.parent=UIHouse.instance.PhotoWindow.transform;
				btn.scriptWithMethodToInvoke = UIHouse.instance;
			}
			// Reparenting changes the local position, so the prefab's original position is put
			// back relative to the new panel.
			WBShare.transform.localPosition=pos;

			btn.methodToInvoke = "SharePicture";


		}
	}
	public void DestoryPhoto()
	{
		if(screenTex==null)
			return;
		Destroy (screenTex);
		if (Application.platform == RuntimePlatform.IPhonePlayer) 
		{
			Destroy(WBShare.renderer.material);
			Destroy(WBShare);
		}
	}
	
	private void SavePhoto()
	{
	}
	
	public void takePhoto()
	{
		StartCoroutine(screenShot());
	}

	public IEnumerator screenShot() 
	{
		// A far clip plane of 0 stops this camera from drawing, which keeps its UI out of the
		// capture.
		GameObject.Find("EZGUI_Camera").camera.farClipPlane = 0;
		// ReadPixels needs the finished frame, so the read waits until rendering ends.
		yield return new WaitForEndOfFrame();
		int width=Screen.width;
		int height=Screen.height;
		screenTex = new Texture2D(width-2, height, TextureFormat.RGB24, false);
		// One pixel column is dropped from each side, so a 1024-wide screen gives a texture 1022
		// wide.
		screenTex.ReadPixels(new Rect(1, 0, width-2, height), 0, 0);
		screenTex.Apply();
		GameObject.Find("EZGUI_Camera").camera.farClipPlane = 1000;
		
		byte[] data;
		data=screenTex.EncodeToPNG();
		MakePic mp=new MakePic();
		mp.MakePicture(Application.persistentDataPath+"/SavedScreen.png",data);
		doPhotoWindow(PHOTO_WINDOW_ID);
	}
}
