/*
 * Pairs a joint transform with a float effect weight.
 */
using UnityEngine;

public class NonAffectedJoints 
{
	public Transform joint;
	
	public float effect;
}
