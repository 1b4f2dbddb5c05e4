/// <summary>
/// none for an undamaged car; a damaged one has one of the others, drawn from index 1 on.
/// </summary>
public enum CarDamageType
{
    none,
    frontEnd,
    backEnd,
    roof,
    side,
    interior
}
