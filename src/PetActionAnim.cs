/*
 * Empty class with no fields or methods declared in its regions.
 */
using UnityEngine;
public class PetActionAnim
{
	
	#region attribute
	#endregion
	
	#region public method 
	#endregion
}
