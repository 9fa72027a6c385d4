using UnityEngine;

/// <summary>
/// The lucky-draw turnplate ("New Prefab/MainHouseUI/TurnplateGame Window"). The draw request
/// is sent by UIContest; when the answer comes, NetStreet sets the drawn id and then raises
/// WaitForServer to say the answer is there. The plate then stops on that id.
/// </summary>
public class TurnplateGameManager : MonoBehaviour
{
	private static TurnplateGameManager sInstance = null;
	public static TurnplateGameManager instance
	{
		get { return sInstance; }
	}

	public int TurnplateGameID = -1;	// 服务器抽中的ID
	public bool WaitForServer = false;	// 服务器已返回
	private int stop_id = -1;			// 转盘停下的ID

	void Awake()
	{
		sInstance = this;
	}

	void OnDestroy()
	{
		if (sInstance == this)
		{
			sInstance = null;
		}
	}

	void Update()
	{
		if (WaitForServer)
		{
			WaitForServer = false;
			stop_id = TurnplateGameID;
			Debug.Log("Turnplate stops at " + stop_id);
		}
	}
}
