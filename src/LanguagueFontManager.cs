/*
 * Swaps the textures on this object's renderer materials to match a language setting, loading them
 * from Resources by material name plus a language suffix. Start caches the material count and then
 * calls ChangeFontTexture, so the loops only cover materials once Start has run. A second path
 * copies per-language font text files over shared font files on disk and then rebuilds sprite
 * fonts from the assigned text assets. Another path assigns inspector textures chosen by material
 * name and language.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class LanguagueFontManager : MonoBehaviour
{
	/// <summary>
	/// Paths here are relative and are appended to pro_path to form full file paths for ChangeFont.
	/// </summary>
	private const string cnbr = @"\Assets\EZGUI_BTN\Chinese Version\BRLNSDB Ch.txt";
	private string pro_path = @"D:\9_7";
	
	private string cnlabel = @"\Assets\EZGUI_BTN\Chinese Version\LabelFont_Ch.txt";
	
	private string cnsmall = @"\Assets\EZGUI_BTN\Chinese Version\SmallTextFont_Ch.txt";
	
	private string cntitle = @"\Assets\EZGUI_BTN\Chinese Version\titletextFont_Ch.txt";
	
	
	private string enbr = @"\Assets\EZGUI_BTN\English Version\BRLNSDB En.txt";
	
	private string enlabel = @"\Assets\EZGUI_BTN\English Version\LabelFont En.txt";
	
	private string ensmall = @"\Assets\EZGUI_BTN\English Version\SmallTextFont En.txt";
	
	private string entitle = @"\Assets\EZGUI_BTN\English Version\titletextFont En.txt";
	
	/// <summary>
	/// Destination files that ChangeFont overwrites with the selected language's font text.
	/// </summary>
	private string br = @"\Assets\New Font\BRLNSDB.txt";
	
	
	private string label = @"\Assets\New Font\LabelFont .txt";
	
	
	private string small = @"\Assets\New Font\SmallTextFont.txt";
	

	private string title = @"\Assets\New Font\titletextFont.txt";


    /// <summary>
    /// Holds the instance found by the first successful lookup.
    /// </summary>
    static LanguagueFontManager sInstance = null;
    public static LanguagueFontManager instance
    {
        // The lookup repeats on every access while no instance has been found, and it returns null
        // if the scene has none.
        get {
            if (sInstance == null)
                sInstance = FindObjectOfType(typeof(LanguagueFontManager)) as LanguagueFontManager;

            return sInstance;
        }
    }
	
	void Start() {
		// ChangeFontTexture loops up to this count, so a call made before Start loops zero times
		// because the field defaults to 0.
		mMaterialCount = renderer.sharedMaterials.Length;
		
		ChangeFontTexture();
	}
	
	public void ChangeFontTexture()
	{
		// Per the branch comments, 1 means Chinese and -1 means English.
		int languageVersion = HelperTool.GetLangauageVersion();
		
		if ( languageVersion == 1 )// Chinese
		{
			for (int i = 0; i < mMaterialCount; i++)
			{
				// Clears the old texture before the new one is assigned from the loaded resource.
				renderer.sharedMaterials[i].mainTexture = null;
				// For a material named "LabelFont Material", this loads "Chinese Version/LabelFont
				// MaterialVersion_Ch". A missing resource leaves the texture null.
				renderer.sharedMaterials[i].mainTexture = (Texture) Resources.Load("Chinese Version/" + renderer.sharedMaterials[i].name + "Version_Ch", typeof(Texture));
			}
		} 
		else if ( languageVersion == -1 )// English
		{
			for (int i = 0; i < mMaterialCount; i++)
			{
				Debug.Log("New Font/" + renderer.sharedMaterials[i].name + "Version_En");
				renderer.sharedMaterials[i].mainTexture = null;
				renderer.sharedMaterials[i].mainTexture = (Texture) Resources.Load("English Version/" + renderer.sharedMaterials[i].name + "Version_En", typeof(Texture));
			}
		}
		else
		{
			// Any other language value destroys the GameObject named "Language TextureManager"
			// after 0.1 seconds.
			GameObject.Destroy(GameObject.Find("Language TextureManager"),0.1f);
		}
			
	}
	
	private void ChangeFont()
	{
		// Each pair opens the source with FileMode.Open, which throws if the file is absent.
		// FileMode.Create creates the target or truncates it first.
		if (DogsGameDefines.Attribute_IS_CHN_Version == 1 )// Chinese
		{
			FileStream rFile = new FileStream(pro_path + cnbr, FileMode.Open);
			FileStream aFile = new FileStream(pro_path + br, FileMode.Create);
			ChangeFile(rFile,aFile);
			
			FileStream rFile1 = new FileStream(pro_path + cnlabel, FileMode.Open);
			FileStream aFile1 = new FileStream(pro_path + label, FileMode.Create);
			ChangeFile(rFile1,aFile1);
			
			FileStream rFile2 = new FileStream(pro_path + cnsmall, FileMode.Open);
			FileStream aFile2 = new FileStream(pro_path + small, FileMode.Create);
			ChangeFile(rFile2,aFile2);
			
			FileStream rFile3 = new FileStream(pro_path + cntitle, FileMode.Open);
			FileStream aFile3 = new FileStream(pro_path + title, FileMode.Create);
			ChangeFile(rFile3,aFile3);
		} else 	if (DogsGameDefines.Attribute_IS_CHN_Version == -1 )// English
		{
			FileStream rFile = new FileStream(pro_path + enbr, FileMode.Open);
			FileStream aFile = new FileStream(pro_path + br, FileMode.Create);
			ChangeFile(rFile,aFile);
			
			FileStream rFile1 = new FileStream(pro_path + enlabel, FileMode.Open);
			FileStream aFile1 = new FileStream(pro_path + label, FileMode.Create);
			ChangeFile(rFile1,aFile1);
			
			FileStream rFile2 = new FileStream(pro_path + ensmall, FileMode.Open);
			FileStream aFile2 = new FileStream(pro_path + small, FileMode.Create);
			ChangeFile(rFile2,aFile2);
			
			FileStream rFile3 = new FileStream(pro_path + entitle, FileMode.Open);
			FileStream aFile3 = new FileStream(pro_path + title, FileMode.Create);
			ChangeFile(rFile3,aFile3);
		}
		
		// Runs after the copies for either language value, and also when neither branch matched.
		RenewOneFont(Title_Font);
		
		RenewOneFont(Label_Font);
		
		RenewOneFont(Btn_Font);
		
		RenewOneFont(Txt_Font);
	}
	
	private void SetTextture()
	{
		for (int i = 0; i < mMaterialCount; i++)
		{
			  Debug.Log("sssssssssssssss");
			// Material names pick which inspector texture applies. A name that matches no case
			// leaves the material to the assignment after the switch.
			switch (renderer.sharedMaterials[i].name)
			{
				case "BRLNSDB Material":
					if (DogsGameDefines.Attribute_IS_CHN_Version == 1 )// Chinese
					{		
						Debug.Log("sssssssssssssss");
						renderer.sharedMaterials[i].mainTexture = txt_ch;
						Debug.Log("sssssssssssssssssssssssssssssssssssssssssss");
					}
					if (DogsGameDefines.Attribute_IS_CHN_Version == -1 )// English
					{			
						Debug.Log("sssssssssssssss");
						renderer.sharedMaterials[i].mainTexture = txt_en;
						Debug.Log("sssssssssssssssssssssssssssssssssssssssssss");
					}
					break;
				case "LabelFont Material":
					if (DogsGameDefines.Attribute_IS_CHN_Version == 1 )// Chinese
					{		
						renderer.sharedMaterials[i].mainTexture = label_ch;
					}
					if (DogsGameDefines.Attribute_IS_CHN_Version == -1)// English
					{			
						renderer.sharedMaterials[i].mainTexture = label_en;
					}
					break;
				case "titletextFont Material":
					if (DogsGameDefines.Attribute_IS_CHN_Version == 1)// Chinese
					{			
						renderer.sharedMaterials[i].mainTexture = title_en;
					}
					if (DogsGameDefines.Attribute_IS_CHN_Version == -1)// English
					{			
						renderer.sharedMaterials[i].mainTexture = title_ch;
					}
					break;
				case "SmallTextFont Material":
					if (DogsGameDefines.Attribute_IS_CHN_Version == 1 )// Chinese
					{		
						renderer.sharedMaterials[i].mainTexture = btn_ch;
					}
					if (DogsGameDefines.Attribute_IS_CHN_Version == -1 )// English
					{			
						renderer.sharedMaterials[i].mainTexture = btn_en;
					}
					break;
				default:
					break;
			}
			// Runs for every material after the switch and replaces whatever it set with the
			// texture loaded from the English path, or null if none is found.
			renderer.sharedMaterials[i].mainTexture = (Texture) Resources.Load("EZGUI_BTN/English Version/" + renderer.sharedMaterials[i].name + "Version_En", typeof(Texture));
		}
	}
	
	private void RenewOneFont(TextAsset f)
	{
		Debug.Log("!!!!!!!!!!!");
		// Fetches the stored font for the asset, then builds a new SpriteFont from the same asset
		// into the same local variable.
		SpriteFont font = FontStore.GetFont (f);
			
		font = new SpriteFont (f);
	}
	
	private void ChangeFile(FileStream rFile, FileStream aFile)
	{
		// Reads the whole source as text and closes the reader, which also closes rFile. It then
		// writes the text plus a line terminator to aFile and closes the writer, which flushes it.
		StreamReader s = new StreamReader(rFile);
		
		string read = s.ReadToEnd();
		
		s.Close();
		
		StreamWriter w = new StreamWriter(aFile);
		
		w.WriteLine(read);
		w.AutoFlush = true;
		w.Close();
	}
	
	void Update () {
	}
	
	/// <summary>
	/// Inspector-assigned textures that SetTextture places on materials by name and language.
	/// </summary>
	public Texture title_en;
	public Texture label_en;
	public Texture btn_en;
	public Texture txt_en;
	
	public Texture title_ch;
	public Texture label_ch;
	public Texture btn_ch;
	public Texture txt_ch;
	
	/// <summary>
	/// Font description assets passed to RenewOneFont after ChangeFont copies the files.
	/// </summary>
	public TextAsset Title_Font;
	public TextAsset Label_Font;
	public TextAsset Btn_Font;
	public TextAsset Txt_Font;
	
	/// <summary>
	/// Set once in Start from the renderer's shared material count.
	/// </summary>
	private int mMaterialCount;
	

    static Dictionary<string, int> ga;
}
