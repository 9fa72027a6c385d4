/*
 * Holds settings for bending a transform chain from firstTransform to lastTransform, plus internal
 * angle, direction and original rotation state for that chain.
 */
using UnityEngine;

[System.Serializable]
public class BendingSegment
{
	public Transform firstTransform;
	public Transform lastTransform;
	
	public float bendingMultiplier = 0.6f;
	public float maxAngleDifference = 50;
	public float maxBendingAngle = 80;
	public float responsiveness = 5;
	public float thresholdAngleDifference;
	
	internal float angleH;
	internal float angleV;
	internal Vector3 dirUp;
	internal Vector3 referenceLookDir;
	internal Vector3 referenceUpDir;
	internal int chainLength;
	internal Quaternion[] origRotations;
}
