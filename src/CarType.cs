/// <summary>
/// Body types of the catalogue in Car.init; the daily trend is one of them.
/// </summary>
public enum CarType
{
    Sedan,
    Combi,
    SUV,
    Coupe,
    Hatchback
}
