/// <summary>
/// Marks a database record type.
/// </summary>
public interface ICommand
{
}
