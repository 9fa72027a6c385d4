/// <summary>
/// The push-ball toy game.
/// </summary>
public class PushBallManager : ToyGameManager<PushBallManager>
{
	protected override void SendRoundScore(int userdogid, int toygoodsid, int score)
	{
		NetControl.instance.netbase.PlayPushBallGame(userdogid, toygoodsid, score);
	}
}
