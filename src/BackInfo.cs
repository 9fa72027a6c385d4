/// <summary>
/// Base of the saved UI states kept for going back to a window.
/// </summary>
public class BackInfo
{
    public int BackID;
}
