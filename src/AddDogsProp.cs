/// <summary>
/// Pairs a dog property with a percent and a value.
/// </summary>
public class AddDogsProp
{
	public protocol.EnumDogProp dog_prop;
	public int percent;
	public int value;
}
