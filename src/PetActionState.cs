/*
 * Holds a pet's ActionState, starting at STAND; IsEnterSinglePlayState always returns true.
 */
using UnityEngine;
public class PetActionState
{
	
	#region attribute
	public ActionState actionState ;
		
	#endregion
	
	#region public method 
	public PetActionState ()
	{
		this.actionState = ActionState.STAND ;
	}

	public bool IsEnterSinglePlayState()
	{
		return true ;
	}
	#endregion
}
