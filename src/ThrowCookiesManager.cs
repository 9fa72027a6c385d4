using UnityEngine;

/// <summary>
/// The throw-cookies toy game. It sits on the toy object that UIHouse spawns from
/// "01_GameObject/Object/Toy/&lt;GoodsName&gt;" and lives as long as that object. The server's best
/// score arrives through GetOldTopScore; a replay gets the number of cookie toys the player still
/// owns, and ending the game removes the toy.
/// </summary>
public class ThrowCookiesManager : MonoBehaviour
{
	private static ThrowCookiesManager sInstance = null;
	public static ThrowCookiesManager instance
	{
		get { return sInstance; }
	}

	private int old_top_score = 0;		// 服务器记录的最高分
	private int cur_score = 0;			// 本局得分
	private int cookie_num = 0;			// 背包中剩余的饼干玩具数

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

	public void ReplayTheGame(int num)
	{
		cookie_num = num;
		cur_score = 0;
	}

	public void OverTheGame()
	{
		Debug.Log("ThrowCookiesManager over, score " + cur_score + " best " + old_top_score + " cookies " + cookie_num);
		Destroy(gameObject);
	}
}
