using UnityEngine;

/// <summary>
/// The bathroom wash game. The drops the dog gives while being washed are held back in the
/// bathroom (GetDropManager does not send them there); leaving the bathroom uses the shampoo
/// chosen in the bag (GameData.UseShampooID) on the dog for the drops the wash gave
/// (UIBathroom.Drop_Count_Time), then sends what was collected.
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
		int drops = UIBathroom.instance != null ? (int)UIBathroom.instance.Drop_Count_Time : 0;
		GameData.instance.BagUseDogGoods(GameData.instance.RoleInfo.UserID, newGameMain.instance.selectDogManager.dog_id, GameData.instance.UseShampooID,
			drops, drops * DogsGameDefines.DOG_CLEAN_FOR_MATURITY_DROP, 0, drops * DogsGameDefines.DOG_CLEAN_FOR_EXP_DROP);
		if (GetDropManager.instance != null)
		{
			GetDropManager.instance.PutOnOffSendToServer(true);
		}
	}
}
