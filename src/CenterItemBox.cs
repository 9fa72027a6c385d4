/// <summary>
/// The centred item box of the kennel dog list. Nothing in the kennel reads it yet.
/// </summary>
public class CenterItemBox
{
}
