using UnityEngine;

/// <summary>
/// The push-ball toy game. It sits on the toy object that UIHouse spawns from
/// "01_GameObject/Object/Toy/&lt;GoodsName&gt;"; the server's best score arrives through
/// GetOldTopScore.
/// </summary>
public class PushBallManager : MonoBehaviour
{
	private static PushBallManager sInstance = null;
	public static PushBallManager instance
	{
		get { return sInstance; }
	}

	private int old_top_score = 0;		// 服务器记录的最高分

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

	public void GetOldTopScore(int score)
	{
		old_top_score = score;
		Debug.Log("PushBallManager best " + old_top_score);
	}
}
