/// <summary>
/// The rope skipping toy game. The award window replays the round or ends the game.
/// </summary>
public class RopeSkipManager : RoundToyGameManager<RopeSkipManager>
{
}
