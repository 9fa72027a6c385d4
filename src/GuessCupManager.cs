using UnityEngine;

/// <summary>
/// The guess the cup toy game. It sits on the toy object that UIHouse spawns from
/// "01_GameObject/Object/Toy/&lt;GoodsName&gt;" and lives as long as that object. The server's best
/// score arrives through GetOldTopScore; the award window replays the round or ends the game,
/// which removes the toy.
/// </summary>
public class GuessCupManager : MonoBehaviour
{
	private static GuessCupManager sInstance = null;
	public static GuessCupManager instance
	{
		get { return sInstance; }
	}

	private int old_top_score = 0;		// 服务器记录的最高分
	private int cur_score = 0;			// 本局得分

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
	}

	public void ReplayTheGame()
	{
		cur_score = 0;
	}

	public void OverTheGame()
	{
		Debug.Log("GuessCupManager over, score " + cur_score + " best " + old_top_score);
		Destroy(gameObject);
	}
}
