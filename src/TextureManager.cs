/*
 * Loads and unloads the main textures of the materials on this object's renderer, using a fixed
 * Resources folder. LoadTexture fills the material whose name matches. The unload methods release
 * textures through Resources and clear the slots, for all materials, for one named texture, or for
 * every texture except one. The static instance property finds the first TextureManager in the
 * scene and caches it.
 */
using UnityEngine;
public class TextureManager : MonoBehaviour {

    private   int mMaterialCount ;
  
    private string mPath = "UI/New 1024 Sprite Atlases/";
	
    private static TextureManager sInstance = null;
	
    public void LoadTexture(string textureName) {
        // Only the first material whose name equals textureName gets the texture, loaded from
        // mPath plus that name; for example, "X" loads "UI/New 1024 Sprite Atlases/X". Shared
        // materials are changed, so every renderer using them sees the change.
        mMaterialCount = this.renderer.sharedMaterials.Length;
        for (int i = 0; i < mMaterialCount; i++) {
            if (textureName == this.renderer.sharedMaterials[i].name)
            {
                this.renderer.sharedMaterials[i].mainTexture =
                    (Texture)Resources.Load(mPath + textureName, typeof(Texture));
                break;
            }
        }
    }

    public void UnLoadTexture() {
        // Unloads and clears the main texture of every material; UnloadManagedTexture does the
        // same.
        mMaterialCount = this.renderer.sharedMaterials.Length;
        for (int i = 0; i < mMaterialCount; i++) {
            Resources.UnloadAsset(this.renderer.sharedMaterials[i].mainTexture);
            this.renderer.sharedMaterials[i].mainTexture = null;
            
        }
    }
    public void UnloadTexOutSide(string name)
    {
        mMaterialCount = this.renderer.sharedMaterials.Length;
        for (int i = 0; i < mMaterialCount; i++)
        {
			
			// Empty slots are skipped. The texture called name is kept, and every other texture is
			// unloaded and cleared.
			if (this.renderer.sharedMaterials[i].mainTexture == null)
			{
				continue;
			}
			
			if(this.renderer.sharedMaterials[i].mainTexture.name == name)
            {
                continue;
            }
            else
            {

                Resources.UnloadAsset(this.renderer.sharedMaterials[i].mainTexture);
                this.renderer.sharedMaterials[i].mainTexture = null;
            }


        }
    }

    public void UnLoadTexture(string name)
    {
        mMaterialCount = this.renderer.sharedMaterials.Length;
        for (int i = 0; i < mMaterialCount; i++)
        {
            // Every slot holding a texture with this name is unloaded and cleared, not just the
            // first one.
            if (this.renderer.sharedMaterials[i].mainTexture != null && this.renderer.sharedMaterials[i].mainTexture.name == name)
            {
                Resources.UnloadAsset(this.renderer.sharedMaterials[i].mainTexture);
                this.renderer.sharedMaterials[i].mainTexture = null;
            }


        }
    }

    public void UnLoadTextureRef(Texture tex)
    {
        // Unloads a texture the caller holds. No material slot on this renderer is cleared.
        if (tex != null)
        {
            Resources.UnloadAsset(tex);
            Debug.Log("Texture_____Name________________________OKKK"+tex.name);
        }
    }
    void Start()
    {


    }

    public static TextureManager instance
    {
        get
        {
            // The lookup is cached once found. If no TextureManager exists, this returns null and
            // searches again on the next call.
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(TextureManager)) as TextureManager;
            }

            return sInstance;
        }
    }

    public  void UnloadManagedTexture() {
        mMaterialCount = this.renderer.sharedMaterials.Length;
        for (int i = 0; i < mMaterialCount; i++) {
            Resources.UnloadAsset(this.renderer.sharedMaterials[i].mainTexture);
            this.renderer.sharedMaterials[i].mainTexture = null;
        }
    }
    
}
