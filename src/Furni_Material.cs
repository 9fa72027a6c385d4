using UnityEngine;

/// <summary>
/// One renderer part of a piece of furniture, with a copy of its own material so the look can
/// be restored after the translucent or selection shader was put on it.
/// </summary>
public class Furni_Material
{
	public GameObject furni_model;			// 家具零件模型
	public Material Orginal_Material;		// 原始材质
	public Shader shader;					// 原始shader
}
