/*
 * Runs a loading screen as a state machine driven from Update. A white background fades in, then
 * the LoadingLevel scene loads. An animated icon and a random tip show for at least half a second
 * and until LoadingNextLevel supplies the target scene. That scene then loads asynchronously and
 * the background fades out. ChangeLoadState carries out each transition's side effects and refuses
 * every change while newGameMain's NIStartToCheck is set. The object survives scene loads, so
 * StartToLoading can begin the cycle from any scene.
 */
using UnityEngine;
using System.Collections;

public class LoadingLevelControl : MonoBehaviour {
	private static LoadingLevelControl sInstance;
	
	public static LoadingLevelControl instance{
		get{
			if(sInstance == null)
				sInstance = FindObjectOfType(typeof(LoadingLevelControl)) as LoadingLevelControl;
			return sInstance;
		}
	}
	
	private Transform Self_TF;
	public GameObject Self_GO;
	
	private Texture2D[] texture_list;
	private UIButton White_BG;
	
	private int play_index;
	private float timer;
	private bool isPlayAnim;
	
	public enum LOAD_STATE{
		Unstart_State,
		First_State,
		Secend_State,
		Third_State,
		Fourth_State,
		Fifth_State,
		Sixth_State,
	}
	
	/// <summary>
	/// Both icon sizes scale with screen height: at a height of 720 the icon is 120 by 60 pixels,
	/// keeping a 2:1 shape on any width.
	/// </summary>
	private static float x_per = 0.1f * 1.66666666f;
	private static float y_per = 0.1f * 0.83333333f;
	
	private LOAD_STATE load_state;
	
	public LOAD_STATE Load_State{
		get{return load_state;}
	}
	
	private int bg_color;
	
	private bool TimeLimitFlag;
	public bool ServerCallFlag;
	
	public string NextLevelName;
	
	private bool LoadNewLevelOver;
	
	private bool isResetForNextLevel;
	private newGameMain.GameScene nextscene;
	
	void Start () {
		Self_TF = transform;
		Self_GO = gameObject;
		// Kept across scene loads so the fade and the state machine continue through both level
		// loads.
		DontDestroyOnLoad(Self_GO);
		texture_list = new Texture2D[13];
		isResetForNextLevel = false;
		for(int i = 0 ; i < 13; i++){
			texture_list[i] = (Texture2D)Resources.Load("Image/Loading/" + i);
		}
		
		play_index = 0;
		bg_color = 0;
		load_state = LOAD_STATE.Unstart_State;
		
		White_BG = Self_TF.FindChild("White BG").GetComponent<UIButton>();
		
	}
	
	void Update () {
		switch(load_state){
			case LOAD_STATE.Unstart_State:
				break;
			case LOAD_STATE.First_State:
				FirstStateUpdate();
				break;
			case LOAD_STATE.Secend_State:
				SecondStateUpdate();
				break;
			case LOAD_STATE.Third_State:
				ThirdStateUpdate();
				break;
			case LOAD_STATE.Fourth_State:
				FourthStateUpdate();
				break;
			case LOAD_STATE.Fifth_State:
				FifthStateUpdate();
				break;
		}
	}
	
	void OnGUI(){
		if(isPlayAnim && NetControl.instance.netbase.m_NetConnect){
			PlayAnimForLoad();
		}
	} 
	
	/// <summary>
	/// Entry point: shows the object with a transparent background, clears both gate flags and
	/// begins the fade-in.
	/// </summary>
	public void StartToLoading(){
		Self_TF.position = new Vector3(10000, 10000, 10100);
		Self_TF.localScale = new Vector3(1, 1, 1);
		White_BG.Color = new Color(1,1,1,0);
		bg_color = 0;
		TimeLimitFlag = false;
		ServerCallFlag = false;
		ChangeLoadState(LOAD_STATE.First_State);
	}
	
	/// <summary>
	/// Supplies the target scene and opens the server gate that the third state waits for.
	/// </summary>
	public void LoadingNextLevel(string levelname){
		ServerCallFlag = true;
		NextLevelName = levelname;
	}
	
	private void FirstStateUpdate(){
		
		// The per-frame step is truncated to an int, e.g. a product of 9.6 adds 9, and a product
		// under 1 adds nothing.
		bg_color += (int)(DogsGameDefines.LOAD_BG_COLOR_PRE * Time.deltaTime);
		
		// At full opacity the screen is covered, so the second state can swap scenes.
		if(bg_color >= 255){
			bg_color = 255;
			White_BG.Color = new Color(1,1,1,1);
			ChangeLoadState(LOAD_STATE.Secend_State);
		}
		
		White_BG.Color = new Color(1,1,1,bg_color/255.0f);
		
	}
	
	private void SecondStateUpdate(){
		// Waits for the synchronous LoadLevel started on entering the second state to finish.
		if(Application.isLoadingLevel == false){
			ChangeLoadState(LOAD_STATE.Third_State);
		}
	}
	
	private IEnumerator WaiteForSec(){
		yield return new WaitForSeconds(0.5f);
		TimeLimitFlag = true;
	}
	
	private void ThirdStateUpdate(){
		// Both the 0.5 second minimum and the server call are needed, and they may arrive in
		// either order.
		if(TimeLimitFlag && ServerCallFlag){
			ChangeLoadState(LOAD_STATE.Fourth_State);
		}
	}
	
	private void FourthStateUpdate(){
		if(LoadNewLevelOver){
			ChangeLoadState(LOAD_STATE.Fifth_State);
		}
		
	}
	
	private void FifthStateUpdate(){
		
		bg_color -= (int)(DogsGameDefines.LOAD_BG_COLOR_PRE * Time.deltaTime);
		
		// Below 200 the background stops taking input. Its collider is turned back on once fully
		// transparent, ready for the next use.
		if(bg_color <= 200){
			White_BG.collider.enabled = false;
		}
		
		if(bg_color <= 0){
			bg_color = 0;
			White_BG.Color = new Color(1,1,1,0);
			White_BG.collider.enabled = true;
			ChangeLoadState(LOAD_STATE.Unstart_State);
		}
		
		White_BG.Color = new Color(1,1,1,bg_color/255.0f);
		
	}
	
	private IEnumerator WaiteForLoading(){
		AsyncOperation async = Application.LoadLevelAsync(NextLevelName);
		async.priority = 0;
		yield return async;
		LoadNewLevelOver = true;
	}
	
	private void ChangeLoadState(LOAD_STATE state){
		// While NIStartToCheck is set, no side effects run and load_state is left unchanged, so
		// the current state keeps repeating its Update.
		if(newGameMain.instance.NIStartToCheck){
			return;
		}
		switch(state){
			case LOAD_STATE.Unstart_State:
				Self_TF.position = new Vector3(1000, 1000, 1000);
				Self_TF.localScale = new Vector3(0, 0, 0);
				GameData.instance.CheckFinishTask();
				break;
			case LOAD_STATE.First_State:
				break;
			case LOAD_STATE.Secend_State:
				AdvertisementHandler.EnableAds();
				newGameMain.instance.OverTheScene();
				// A scene queued by ResetInfoForNextLevel is handed to newGameMain before the
				// loading scene loads, then the request is cleared.
				if(isResetForNextLevel){
					newGameMain.instance.ChangeNextScene(nextscene);
					isResetForNextLevel = false;
				}
				Application.LoadLevel("LoadingLevel");
				break;
			case LOAD_STATE.Third_State:
				GameObject camera = GameObject.Find("EZGUI_Camera");
				Self_TF.position = new Vector3(10000, 10000, 10100);
				
				// Finds the tip text under the EZGUI_Camera object of the newly loaded scene.
				SpriteText ss = HelperTool.FindChildGameObject(camera, "context").GetComponent<SpriteText>();
				ss.Text = GameStrategyConfig.GetRandomContext();
				
				play_index = 0;
				isPlayAnim = true;
				
				StartCoroutine( WaiteForSec() );
				break;
			case LOAD_STATE.Fourth_State:
				LoadNewLevelOver = false;
				StartCoroutine( WaiteForLoading() );
				break;
			case LOAD_STATE.Fifth_State:
				AdvertisementHandler.DisableAds();
				Self_TF.position = new Vector3(10000, 10000, 10100);
				isPlayAnim = false;
				newGameMain.instance.SceneInit();
				break;
		}
		load_state = state;
	}
	
	public void ResetInfoForNextLevel(newGameMain.GameScene scene){
		nextscene = scene;
		isResetForNextLevel = true;
	}
	
	public void PlayAnimForLoad(){
		timer += Time.deltaTime;
		// Steps to the next of the 13 frames after more than 0.06 seconds, wrapping from 12 to 0.
		if(timer > 0.06f){
			timer = 0;
			play_index ++;
			play_index %= 13;
		}
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.height * x_per / 2f, 
		 						 Screen.height / 2 - Screen.height * y_per / 2f, 
								 Screen.height * x_per, 
								 Screen.height * y_per), texture_list[play_index]);
	}
	
	/// <summary>
	/// Unloads the 13 loading frames from Resources and destroys the object at once.
	/// </summary>
	public void DestorySelfForRestart(){
		for(int i = 0; i < 13; i++){
			Resources.UnloadAsset(texture_list[i]);
		}
		DestroyImmediate(Self_GO);
	}
}
