using UnityEngine;

/// <summary>
/// The bathroom wash game. The drops the dog gives while being washed are held back in the
/// bathroom (GetDropManager does not send them there); leaving the bathroom sends what was
/// collected.
/// </summary>
public class WashDogGame : MonoBehaviour
{
	private static WashDogGame sInstance = null;
	public static WashDogGame instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = UnityEngine.Object.FindObjectOfType(typeof(WashDogGame)) as WashDogGame;
			}
			if (sInstance == null)
			{
				sInstance = new GameObject("WashDogGame").AddComponent<WashDogGame>();
			}
			return sInstance;
		}
	}

	public void SendGameMessageToServer()
	{
		if (GetDropManager.instance != null)
		{
			GetDropManager.instance.PutOnOffSendToServer(true);
		}
	}
}
