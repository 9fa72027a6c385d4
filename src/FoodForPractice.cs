/*
 * Lets the player drag a food object toward the selected pet with the mouse, hiding the cursor
 * while dragging. The object is parented to the main camera and held two units nearer than the
 * pet's screen depth. While it is held it faces the pet's ray bone and is clamped to y 0; once
 * released it takes the camera's rotation.
 */
using UnityEngine;

public class FoodForPractice : MonoBehaviour {
	
	Transform Self_TF;
	GameObject Self_GO;
	RaycastHit R_Hit;
	
	private AllPetManager petManager;
	
	private static int i = 0;
	
	private Vector3 screenSpace;
	private Vector3 offset;
	
	private Quaternion defalutRotation = new Quaternion();
	
	void Start () 
	{
		Self_TF = transform;
		petManager = newGameMain.instance.selectDogManager;
		screenSpace = Camera.main.WorldToScreenPoint(newGameMain.instance.selectPetControl.transform.position);
		transform.parent = Camera.main.transform;
		
		// Spawns 100 pixels left of the pointer at that depth.
		Vector3 mousePosition = new Vector3(Input.mousePosition.x - 100,Input.mousePosition.y,screenSpace.z - 2);
		Vector3 target = Camera.main.ScreenToWorldPoint(mousePosition);
		transform.position = new Vector3(target.x,target.y,target.z);
	}

	void Update () 
	{ 
		// Over UI, the cursor is shown again and dragging is skipped for this frame.
		if(UIManager.instance.DidAnyPointerHitUI()) {
			Screen.showCursor = true;
			return;
		}
		if(Input.GetMouseButton(0))
		{
			Screen.showCursor = false;
			transform.LookAt(newGameMain.instance.ProcessSelectPet().mRayBoneTrans);
			Vector3 mousePosition = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenSpace.z - 2);
			Vector3 target = Camera.main.ScreenToWorldPoint(mousePosition);
			transform.position = target;
			if(isRayColDog()) {
				
			}

			if(target.y < 0)
			{
				transform.position = new Vector3(target.x,0,target.z);
			}
		}
		else
		{
			if(Input.GetMouseButtonUp(0))
			{
				Vector3 mousePosition = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenSpace.z - 2);
				Vector3 target = Camera.main.ScreenToWorldPoint(mousePosition);
				transform.position = target;
			}

			transform.rotation = Camera.main.transform.rotation;
			Screen.showCursor = true;
		}
	}
	
	void OnDestroy()
	{
		// Detaches from the camera and restores the cursor so neither outlives the food.
		transform.parent = null;
		Screen.showCursor = true;
	}
	
	bool isRayColDog()
	{
		RaycastHit[] hits;
		// Casts up to ClickRayDis from the pointer; the first hit named "nose collider" sets
		// UIHouse's mFoodEat and returns true.
		hits = Physics.RaycastAll(Camera.main.ScreenPointToRay(GameInput.mousePosition),newGameMain.instance.ClickRayDis);
		string bodyName = string.Empty;
		foreach (RaycastHit h in hits)
		{
			bodyName = h.collider.gameObject.name;			
			if(bodyName == "nose collider") {
				UIHouse.instance.mFoodEat = true;
				return true;
			}
		}
		return false;
	}
}
