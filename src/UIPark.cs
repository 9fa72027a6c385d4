/*
 * Runs the park scene's UI: Init binds the go-home button, which switches both cameras and then
 * loads the house scene.
 */
using UnityEngine;

public class UIPark : UIBase
{
		private static UIPark sInstance=null;
		public  static  UIPark instance
		{
			get 
			{
				if (sInstance == null)
				{
					sInstance = FindObjectOfType(typeof (UIPark)) as UIPark;
				}
				return sInstance;
			}
		}
		public override void Init ()
		{
					base.Init();
					
					LoadingChangeSceneWindow();
		}
		
		private void LoadingChangeSceneWindow()
		{
				SetButtonMedthod("ChangeSceneWindow","GoHomeBtn","GoHomeFunction");
		}
		void ContextSwitch()
		{
			Camera mcamera=GameObject.Find ("Main Camera").camera;
			mcamera.depth=1;
			// 2<<19 equals 1<<20, so each camera renders only layer 20.
			mcamera.cullingMask=2<<19;
			mcamera.orthographic=true;
			mcamera.backgroundColor=Color.white;
			
			Camera ezguicamera=GameObject.Find ("EZGUI_Camera").camera;
			ezguicamera.depth=1;
			ezguicamera.cullingMask=2<<19;
			ezguicamera.orthographic=true;
			ezguicamera.backgroundColor=Color.white;
		}
		public void GoHomeFunction(UIButton btn)
		{
			// The cameras are switched before loading starts.
			ContextSwitch();
			LoadingLevelControl.instance.StartToLoading();
			newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
		}
}
