/*
 * Fills lists of sprites with player photos. Each request first reads the file from persistent
 * storage. If that fails, a per-slot download coroutine takes over, and if the download also
 * fails, the sprites get a gender-based default image. Every texture change is logged in a
 * dictionary with its material and GameObject, and a sweep every 31 frames destroys the material
 * and any texture created here once the GameObject is gone. Slot counters in EnumeratorFlagList
 * track running downloads, so callers can pick a free slot and stop downloads by coroutine name.
 * Start must run before ApplyPhoto, because it builds the path prefix and the dictionary.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LoadPhotoManager : MonoBehaviour
{
	private static LoadPhotoManager sInstance;
	
	public static LoadPhotoManager instance{
		get{
			if(sInstance == null)
				sInstance = FindObjectOfType(typeof(LoadPhotoManager)) as LoadPhotoManager;
			return sInstance;
		}
	}
	
	private string localpath;
	/// <summary>
	/// Per-slot count of running download coroutines. A slot is raised when its download starts,
	/// lowered when the download ends, and reset to 0 when stopped by name.
	/// </summary>
	private int[] EnumeratorFlagList = new int[11];
	
	private Texture2D default_boy_image;
	private Texture2D default_girl_image;
		
	private MakePic mp = new MakePic();
	
	/// <summary>
	/// Every sprite given a texture is logged here under a growing key, so its material and owned
	/// texture can be destroyed after its GameObject is found destroyed.
	/// </summary>
	private Dictionary<int, TextureChain> phototextureDict;
	private int index;
	
	/// <summary>
	/// Name stamped on textures this class created. A sprite whose current texture carries it has
	/// that texture destroyed before getting a new one, while defaults carry default_image_name so
	/// the shared resource survives.
	/// </summary>
	private string image_need_clear;
	private string default_image_name;
	
	private int timecount;
	
	void Start ()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer ||
			Application.platform == RuntimePlatform.Android){
			localpath = "file://" + Application.persistentDataPath + "/";
		}else{
			localpath = "file:/" + Application.persistentDataPath + "/";
		}
		
		phototextureDict = new Dictionary<int, TextureChain>();
		index = 0;
		default_image_name = "default";
		image_need_clear = "clear";
	}
	
	void Update(){
		PhotoTextureManager();
	}	
	
	/// <summary>
	/// Returns the first slot from 0 to 7 whose counter is not above zero, or 8 when all eight are
	/// busy; e.g. counters 1,1,0 give 2.
	/// </summary>
	public int GetApplyEnumeratorID(){
		int idindex = 0;
		for(; idindex < 8; idindex++){
			if(EnumeratorFlagList[idindex] <= 0){
				break;
			}
		}
		return idindex;
	}
	
	public void ApplyPhoto(int id, string path, List<SimpleSprite> ss, int w, int h, byte gender){
		Photo_Data pd = new Photo_Data(id, path, ss, w, h, 0.0f, string.Empty, gender);
		
		// An empty path, or GameData's Istwitter flag being false, skips loading and shows the
		// default at once.
		if(path == string.Empty || CheckLoadImageForNet() == false){
			SetPlayerDefalutImage(pd);
			return;
		}
		
		StartCoroutine(ReadPhotoLocal(pd));
	}
	
	public bool CheckLoadImageForNet(){
		return GameData.instance.Istwitter;
	}
	
	private IEnumerator ReadPhotoLocal(Photo_Data pd){
		WWW www = new WWW(localpath + pd.path);
		yield return www;
		if(www.error != null){
			// Starts the slot's download by string name because ClearAllLoadPhoto and
			// OverTheEnumerator stop these routines by that same name. Only ids 0 to 8 have a
			// routine.
			switch(pd.id){
				case 0:
					StartCoroutine("WaiteForGetPhoto0", pd);
					break;
				case 1:
					StartCoroutine("WaiteForGetPhoto1", pd);
					break;
				case 2:
					StartCoroutine("WaiteForGetPhoto2", pd);
					break;
				case 3:
					StartCoroutine("WaiteForGetPhoto3", pd);
					break;
				case 4:
					StartCoroutine("WaiteForGetPhoto4", pd);
					break;
				case 5:
					StartCoroutine("WaiteForGetPhoto5", pd);
					break;
				case 6:
					StartCoroutine("WaiteForGetPhoto6", pd);
					break;
				case 7:
					StartCoroutine("WaiteForGetPhoto7", pd);
					break;
				case 8:
					StartCoroutine("WaiteForGetPhoto8", pd);
					break;
			}
			EnumeratorFlagList[pd.id]++;
		}else{
			// A local hit waits 0.6 seconds before the texture is applied.
			yield return new WaitForSeconds(0.6f);
			ProcessTexture(pd, www.texture, www.bytes, false);
		}
	}
	
	/// <summary>
	/// Stops a running download and zeroes its counter for slots 0 to 3 only; other ids are
	/// ignored.
	/// </summary>
	public void OverTheEnumerator(int id){
		if(id < 0 || id > 3){
			return;
		}
		if(EnumeratorFlagList[id] != 0){
			string key = "WaiteForGetPhoto" + id;
			StopCoroutine(key);
			EnumeratorFlagList[id] = 0;
		}
	}
	
	private IEnumerator WaiteForGetPhoto0(Photo_Data pd){
		// Each slot routine fetches the same path from the server's Photo_Android folder, waits
		// 0.3 seconds, applies the texture or the default, then lowers its own slot counter. The
		// nine routines differ only in that slot.
		WWW www = new WWW("http://" + DogsGameDefines.LAST_GAME_NETWORK_IP + "/Photo_Android/" + pd.path);
		yield return www;
		
		yield return new WaitForSeconds(0.3f);
		if(www.error == null && www.texture != null){
			ProcessTexture(pd, www.texture, www.bytes, true);
		}else{
			SetPlayerDefalutImage(pd);
		}
		EnumeratorFlagList[0]--;
	}
	
	private IEnumerator WaiteForGetPhoto1(Photo_Data pd){
		WWW www = new WWW("http://" + DogsGameDefines.LAST_GAME_NETWORK_IP + "/Photo_Android/" + pd.path);
		yield return www;
		
		yield return new WaitForSeconds(0.3f);
		if(www.error == null && www.texture != null){
			ProcessTexture(pd, www.texture, www.bytes, true);
		}else{
			SetPlayerDefalutImage(pd);
		}
		EnumeratorFlagList[1]--;
	}
	
	private IEnumerator WaiteForGetPhoto2(Photo_Data pd){
		WWW www = new WWW("http://" + DogsGameDefines.LAST_GAME_NETWORK_IP + "/Photo_Android/" + pd.path);
		yield return www;
		
		yield return new WaitForSeconds(0.3f);
		if(www.error == null && www.texture != null){
			ProcessTexture(pd, www.texture, www.bytes, true);
		}else{
			SetPlayerDefalutImage(pd);
		}
		EnumeratorFlagList[2]--;
	}
	
	private IEnumerator WaiteForGetPhoto3(Photo_Data pd){
		WWW www = new WWW("http://" + DogsGameDefines.LAST_GAME_NETWORK_IP + "/Photo_Android/" + pd.path);
		yield return www;
		
		yield return new WaitForSeconds(0.3f);
		if(www.error == null && www.texture != null){
			ProcessTexture(pd, www.texture, www.bytes, true);
		}else{
			SetPlayerDefalutImage(pd);
		}
		EnumeratorFlagList[3]--;
	}
	
	private IEnumerator WaiteForGetPhoto4(Photo_Data pd){
		WWW www = new WWW("http://" + DogsGameDefines.LAST_GAME_NETWORK_IP + "/Photo_Android/" + pd.path);
		yield return www;
		
		yield return new WaitForSeconds(0.3f);
		if(www.error == null && www.texture != null){
			ProcessTexture(pd, www.texture, www.bytes, true);
		}else{
			SetPlayerDefalutImage(pd);
		}
		EnumeratorFlagList[4]--;
	}
	
	private IEnumerator WaiteForGetPhoto5(Photo_Data pd){
		WWW www = new WWW("http://" + DogsGameDefines.LAST_GAME_NETWORK_IP + "/Photo_Android/" + pd.path);
		yield return www;
		
		yield return new WaitForSeconds(0.3f);
		if(www.error == null && www.texture != null){
			ProcessTexture(pd, www.texture, www.bytes, true);
		}else{
			SetPlayerDefalutImage(pd);
		}
		EnumeratorFlagList[5]--;
	}
	
	private IEnumerator WaiteForGetPhoto6(Photo_Data pd){
		WWW www = new WWW("http://" + DogsGameDefines.LAST_GAME_NETWORK_IP + "/Photo_Android/" + pd.path);
		yield return www;
		
		yield return new WaitForSeconds(0.3f);
		if(www.error == null && www.texture != null){
			ProcessTexture(pd, www.texture, www.bytes, true);
		}else{
			SetPlayerDefalutImage(pd);
		}
		EnumeratorFlagList[6]--;
	}
	
	private IEnumerator WaiteForGetPhoto7(Photo_Data pd){
		WWW www = new WWW("http://" + DogsGameDefines.LAST_GAME_NETWORK_IP + "/Photo_Android/" + pd.path);
		yield return www;
		
		yield return new WaitForSeconds(0.3f);
		if(www.error == null && www.texture != null){
			ProcessTexture(pd, www.texture, www.bytes, true);
		}else{
			SetPlayerDefalutImage(pd);
		}
		EnumeratorFlagList[7]--;
	}
	
	private IEnumerator WaiteForGetPhoto8(Photo_Data pd){
		WWW www = new WWW("http://" + DogsGameDefines.LAST_GAME_NETWORK_IP + "/Photo_Android/" + pd.path);
		yield return www;
		
		yield return new WaitForSeconds(0.3f);
		if(www.error == null && www.texture != null){
			ProcessTexture(pd, www.texture, www.bytes, true);
		}else{
			SetPlayerDefalutImage(pd);
		}
		EnumeratorFlagList[8]--;
	}
	
	private void ProcessTexture(
		Photo_Data pd,
		Texture2D texture,
		byte[] bytes, bool needload)
	{
		int processed_number = 0;
		if(pd.ss != null){
			for(int i = 0; i < pd.ss.Count; i++){
				if(pd.ss[i] != null){
					processed_number++;
					// Reading renderer.material gives the renderer its own material instance in
					// Unity, which is why the sweep later destroys it.
					Material m = pd.ss[i].renderer.material;
					// Destroys the old texture only if this class created it, so shared default
					// images are kept.
					if(m.mainTexture.name == image_need_clear){
						Destroy(m.mainTexture);
					}
					// The first live sprite takes the loaded texture itself and each later one
					// takes a copy, so each sprite's texture can be destroyed on its own. With
					// three sprites, that is one original and two copies.
					pd.ss[i].SetTexture(processed_number == 1 ? texture : (Texture2D)Instantiate(texture));
					pd.ss[i].Setup(pd.size_w, pd.size_h, new Vector2(92, 92), new Vector2(92, 92));
					m.mainTexture.name = image_need_clear;
					phototextureDict.Add(index++, 
						new TextureChain(m, m.mainTexture, pd.ss[i].gameObject));
				}
			}
		}

		// Passes the same local path the first read used, together with the raw bytes, on both the
		// local and the downloaded route.
		mp.MakePicture(Application.persistentDataPath + "/" + pd.path, bytes);
		// When no sprite took the texture, nothing here references it, so it is destroyed.
		if(processed_number == 0){
			Destroy(texture);
		}
	}
	
	private void SetPlayerDefalutImage(Photo_Data pd){
		Texture2D default_img;
		// Gender 1 picks the boy image and any other value the girl image. Each is loaded from
		// Resources once and then reused.
		if(pd.gender == 1){
			if(default_boy_image == null){
				default_boy_image = (Texture2D)Resources.Load("Image/Player/player_boy");
				default_boy_image.name = default_image_name;
			}
			default_img = default_boy_image;
		}else{
			if(default_girl_image == null){
				default_girl_image = (Texture2D)Resources.Load("Image/Player/player_girl");
				default_girl_image.name = default_image_name;
			}
			default_img = default_girl_image;
		}
		
		for(int i = 0; i < pd.ss.Count; i++){
			if(pd.ss[i] != null){
				Material m = pd.ss[i].renderer.material;
				if(m.mainTexture.name == image_need_clear){
					Destroy(m.mainTexture);
				}
				pd.ss[i].SetTexture(default_img);
				pd.ss[i].Setup(pd.size_w, pd.size_h, new Vector2(64, 64), new Vector2(64, 64));
				// Registered with a null texture, so the sweep destroys only the material and
				// leaves the shared default.
				phototextureDict.Add(index++, 
					new TextureChain(pd.ss[i].renderer.material, null, pd.ss[i].gameObject));
			}
		}
	}
	
	/// <summary>
	/// Stops all nine slot routines by name and zeroes their counters. Local reads started with an
	/// IEnumerator are not stopped by a name.
	/// </summary>
	public void ClearAllLoadPhoto(){
		for(int i = 0; i < 9; i++){
			string key = "WaiteForGetPhoto" + i;
			StopCoroutine(key);
			EnumeratorFlagList[i] = 0;
		}
	}
	
	private void PhotoTextureManager(){
		// timecount runs from 1 to 30 without work, so the sweep runs on every 31st Update.
		timecount++;
		if(timecount <= 30){
			return;
		}
		timecount = 0;
		Dictionary<int, TextureChain>.Enumerator pit = phototextureDict.GetEnumerator();
		List<int> toclear = new List<int>();
		// Keys are collected first and removed after the loop, because removing from a Dictionary
		// while enumerating it throws.
		while(pit.MoveNext()){
			TextureChain tc = pit.Current.Value;
			if(tc.targetgo == null){
				if(tc.texture != null){
					Destroy(tc.texture);
				}
				Destroy(tc.material);
				toclear.Add(pit.Current.Key);
			}
		}
		foreach(int idi in toclear){
			phototextureDict.Remove(idi);
		}
	}
	
	/// <summary>
	/// Stops all downloads, then runs the same sweep once without waiting for the frame count.
	/// Entries whose GameObject still exists stay in the dictionary.
	/// </summary>
	public void DestorySelfForRestart(){
		ClearAllLoadPhoto();
		Dictionary<int, TextureChain>.Enumerator pit = phototextureDict.GetEnumerator();
		List<int> toclear = new List<int>();
		while(pit.MoveNext()){
			TextureChain tc = pit.Current.Value;
			if(tc.targetgo == null){
				if(tc.texture != null){
					Destroy(tc.texture);
				}
				Destroy(tc.material);
				toclear.Add(pit.Current.Key);
			}
		}
		foreach(int idi in toclear){
			phototextureDict.Remove(idi);
		}
	}
}
