/// <summary>
/// A cell of the house furniture grid: x and y are cell indices, not world units.
/// </summary>
public class MAP_CROORD
{
	public int x;
	public int y;
}
