/// <summary>
/// Contest types as stored in GameData.DogContestType: the scene the contest screen returns to.
/// </summary>
public enum ContestType
{
    TAOLUN_FIGHT = (int)newGameMain.GameScene._FRIENDSHOUSE
}
