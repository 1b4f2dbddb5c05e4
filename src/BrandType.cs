/// <summary>
/// Car makers of the catalogue in Car.init.
/// </summary>
public enum BrandType
{
    Nizzun,
    WBM,
    FolgViggen,
    Infaynity,
    Saberu,
    Haydun,
    Brick,
    Mitshabusi,
    Doge,
    Joop,
    Mizzdi,
    Valva,
    Maxi,
    Yoyota,
    Fald
}
