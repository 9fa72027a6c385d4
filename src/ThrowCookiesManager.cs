using UnityEngine;

/// <summary>
/// The throw-cookies toy game. A replay gets the number of cookie toys the player still owns, and
/// ending the game removes the toy.
/// </summary>
public class ThrowCookiesManager : ToyGameManager<ThrowCookiesManager>
{
	private int cookie_num = 0;			// 背包中剩余的饼干玩具数

	public void ReplayTheGame(int num)
	{
		cookie_num = num;
		cur_score = 0;
	}

	protected override void SendRoundScore(int userdogid, int toygoodsid, int score)
	{
		NetControl.instance.netbase.PlayThrowCookieGame(userdogid, toygoodsid, score);
	}

	public override void OverTheGame()
	{
		Debug.Log("ThrowCookiesManager cookies " + cookie_num);
		base.OverTheGame();
	}
}
