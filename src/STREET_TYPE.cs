/// <summary>
/// How a dog moves along the street (BehaviourStreetMove.mStreetType, handed over as an int).
/// </summary>
public static class STREET_TYPE
{
    public const int STREET_NONE = 0;
    public const int STREET_PASSBY = 1;
    public const int STREET_MEM_WITHBACK = 2;
    public const int STREET_DIM_NOBACK = 3;
}
