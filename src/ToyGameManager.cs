using UnityEngine;

/// <summary>
/// What the toy games share. Each game sits on the toy object that UIHouse spawns from
/// "01_GameObject/Object/Toy/&lt;GoodsName&gt;" and lives as long as that object, as the one
/// instance of its type; the server's best score arrives through GetOldTopScore.
/// </summary>
public class ToyGameManager<T> : MonoBehaviour where T : ToyGameManager<T>
{
	private static T sInstance = null;
	public static T instance
	{
		get { return sInstance; }
	}

	protected int old_top_score = 0;	// 服务器记录的最高分
	protected int cur_score = 0;		// 本局得分

	void Awake()
	{
		sInstance = (T)this;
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
	}

	/// <summary>
	/// Ends the game: the toy is removed.
	/// </summary>
	public virtual void OverTheGame()
	{
		Debug.Log(GetType().Name + " over, score " + cur_score + " best " + old_top_score);
		Destroy(gameObject);
	}
}

/// <summary>
/// A toy game whose award window replays the round or ends the game.
/// </summary>
public class RoundToyGameManager<T> : ToyGameManager<T> where T : RoundToyGameManager<T>
{
	public void ReplayTheGame()
	{
		cur_score = 0;
	}
}
