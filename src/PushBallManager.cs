/// <summary>
/// The push-ball toy game.
/// </summary>
public class PushBallManager : ToyGameManager<PushBallManager>
{
}
