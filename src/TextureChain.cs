using UnityEngine;

/// <summary>
/// A photo texture put on a sprite's material, kept so it can be found and released later.
/// </summary>
public class TextureChain
{
	public Material material;
	public Texture texture;
	public GameObject targetgo;

	public TextureChain(Material material, Texture texture, GameObject targetgo)
	{
		this.material = material;
		this.texture = texture;
		this.targetgo = targetgo;
	}
}
