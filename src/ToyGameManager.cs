using UnityEngine;

/// <summary>
/// What the toy games share. Each game sits on the toy object that UIHouse spawns from
/// "01_GameObject/Object/Toy/&lt;GoodsName&gt;" and lives as long as that object, as the one
/// instance of its type; the server's best score arrives through GetOldTopScore, and the round's
/// score goes to the server at the round's end.
/// </summary>
public abstract class ToyGameManager<T> : MonoBehaviour where T : ToyGameManager<T>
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
	/// The round's end, called by the toy's input with the round's score: the game's Play request
	/// takes it to the server with the dog and the toy, and the award reply opens the award window.
	/// </summary>
	public void OverTheRound(int score)
	{
		cur_score = score;
		SendRoundScore(newGameMain.instance.selectDogManager.dog_id, GameData.instance.GameToy_ID, cur_score);
	}

	// The game's own Play request.
	protected abstract void SendRoundScore(int userdogid, int toygoodsid, int score);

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
public abstract class RoundToyGameManager<T> : ToyGameManager<T> where T : RoundToyGameManager<T>
{
	public void ReplayTheGame()
	{
		cur_score = 0;
	}
}
