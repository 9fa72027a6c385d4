/*
 * Makes this object see-through while a ray from the centre of the main camera's view passes
 * through it, then restores its look. Start caches shader and colour, Update applies
 * Transparent/Diffuse at alpha 0.2 on a hit, and ifRayColBlock makes the restore run once when
 * hits stop.
 */
using UnityEngine;

public class ObjectRayCheck : MonoBehaviour {
	
	public Shader originalShader;
	public Color originalColor;
	public bool ifRayColBlock;
	// Use this for initialization
	void Start () {
		originalShader = this.gameObject.renderer.material.shader;
		originalColor = this.gameObject.renderer.material.color;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(isRayColDogBlocks()){
			
			ifRayColBlock = true;
			this.gameObject.renderer.material.shader = Shader.Find("Transparent/Diffuse");
			Color c = this.gameObject.renderer.material.color;
			c.a = 0.2f;
			this.gameObject.renderer.material.color = c;
			
		}
		else
			if(ifRayColBlock){
			this.gameObject.renderer.material.shader =originalShader;
			this.gameObject.renderer.material.color = originalColor;
			ifRayColBlock = false;
		}
		
	}
	
	public bool isRayColDogBlocks()
	{
		// A pointer over the UI counts as no hit.
		if ( UIManager.instance.DidAnyPointerHitUI() )
			return false;
		
		Ray r = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
		RaycastHit[] hit = Physics.RaycastAll(r, 1000);
		
		foreach(RaycastHit ht in hit)
		{
			if(ht.transform == this.gameObject.transform)
				return true;
		}
		return false;
	}
	
	
}
