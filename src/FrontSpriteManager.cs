/// <summary>
/// Front sprites of the shop and reward icons. STATE_ICON is the state index of the icon
/// toggle button (UIStateToggleBtn.SetState), in the order of the button's states.
/// </summary>
public class FrontSpriteManager
{
	public enum STATE_ICON
	{
		Hide = 0,
		Food,
		Drink,
		Clean,
		Bone,
		Blood,
		Flower,
		Red_Cross,
		Round11,
		R_Furni,
		R_Popu,
		R_Exp
	}
}
