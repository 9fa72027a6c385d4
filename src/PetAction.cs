/*
 * Empty class with no fields or methods declared in its regions.
 */
using UnityEngine;
public class PetAction
{
	
	#region attribute
	#endregion
	
	#region public method 
	#endregion
}
