/*
 * Models a car the player can buy, repair and sell, and keeps a static catalog of template cars.
 * init fills the catalog with full-condition templates through the private constructor. The copy
 * constructor turns a template into a concrete car with a random condition and damage. repair
 * raises condition once per car, and getPicture picks the clean or rusty sprite from the repaired
 * flag. calculateRealValue scales the template price by condition and the saved trend, so
 * SaveLoad.gameData must be set before it is called.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;

[Serializable]
public class Car
{

    #region Car variables
    public static readonly int conditionLowerThreshold = 40;
    public static readonly int conditionUpperThreshold = 90;
    public BrandType brandName { get; private set; }
    public string modelName { get; private set; }
    public CarType type { get; private set; }
    public int value { get; private set; }
    public int condition { get; private set; }
    public CarDamageType damageType { get; private set; }
    public int carID { get; private set; }
    public bool repaired { get; private set; }
    public PicturesKey pictureNew { get; private set; }
    public PicturesKey pictureRust { get; private set; }

    /// <summary>
    /// Static fields are not written by the binary formatter, so this index and the catalog are not
    /// part of the saved game.
    /// </summary>
    public static int selectedCarIndexOnParking = 0;
    static List<Car> allCars = new List<Car>();
    #endregion
    
    #region Core 
    /// <summary>
    /// Builds a template in perfect shape: condition 100, no damage and already repaired. Only init
    /// calls it.
    /// </summary>
    private Car(BrandType brandName, string modelName, CarType type, int value, PicturesKey pictureNew, PicturesKey pictureRust, int carID)
    {
        this.brandName = brandName;
        this.modelName = modelName;
        this.type = type;
        this.value = value;
        this.condition = 100;
        this.damageType = CarDamageType.none;
        this.repaired = true;
        this.pictureNew = pictureNew;
        this.pictureRust = pictureRust;
        this.carID = carID;
    }
    /// <summary>
    /// Copies identity, price and pictures from a template and rolls a fresh state. carID is
    /// copied, so it identifies the model rather than the individual car, and two bought copies of
    /// one model share it.
    /// </summary>
    public Car(Car pattern)
    {
        this.brandName = pattern.brandName;
        this.modelName = pattern.modelName;
        this.type = pattern.type;
        this.value = pattern.value;

        // Random.Range with int arguments excludes its maximum, so passing 90 + 1 yields a
        // condition from 40 to 90 inclusive.
        condition = UnityEngine.Random.Range(conditionLowerThreshold, conditionUpperThreshold + 1);
        if (condition >= 100)
        {
            condition = 100;
            damageType = CarDamageType.none;
            repaired = true;
        }
        else
        {
            // The int overload again excludes the maximum, so with N enum names this picks an
            // underlying value from 1 to N-1 and never value 0.
            damageType = (CarDamageType)UnityEngine.Random.Range(1, Enum.GetNames(typeof(CarDamageType)).Length);
            repaired = false;
        }
        this.pictureNew = pattern.pictureNew;
        this.pictureRust = pattern.pictureRust;
        this.carID = pattern.carID;
    }

    /// <summary>
    /// Returns the sale value: price times condition percent, times the bonus when the car's type
    /// matches the saved trend, truncated to int. Example: value 8000 at condition 50 gives
    /// 8000*50/100 = 4000, or 4400 if trendy. value*condition is multiplied as int before the float
    /// division.
    /// </summary>
    public int calculateRealValue()
    {
        return (int)(value * condition / 100f * (SaveLoad.gameData.trend.isTrendy(this) ? Trend.bonusMultiplier : 1f));
    }

    #endregion
    /// <summary>
    /// Applies one repair per car. Only while repaired is false does condition grow, capped at 100,
    /// and damage is cleared only when the cap is reached. repaired is set even below 100, so the
    /// clean picture shows and later calls return false without change. Example: condition 60 plus
    /// 30 gives 90 with damage kept, and a second call returns false.
    /// </summary>
    public bool repair(int conditionImprovement)
    {
        if(!repaired)
        {
            condition += conditionImprovement;
            if (condition >= 100)
            {
                condition = 100;
                damageType = CarDamageType.none;
            }
            repaired = true;
            return true;
        }
        else
        {
            return false;
        }
    }

    public Sprite getPicture()
    {
        return PicturesDictionary.getValue(repaired ? pictureNew : pictureRust);
    }

    /// <summary>
    /// Wraps the list without copying it, so the view reflects later additions, and the Car objects
    /// inside can still be changed.
    /// </summary>
    public static ReadOnlyCollection<Car> getAllCarsReadOnly()
    {
        return new ReadOnlyCollection<Car>(allCars);
    }

    /// <summary>
    /// Appends 24 templates whose carID equals their list index; calling it again appends
    /// duplicates.
    /// </summary>
    public static void init()
    {
        allCars.Add(new Car(BrandType.Nizzun, "Minimal", CarType.Sedan, 9000, PicturesKey.Car_00_New, PicturesKey.Car_00_Rust,0));
        allCars.Add(new Car(BrandType.WBM, "SD320", CarType.Sedan, 7100, PicturesKey.Car_01_New, PicturesKey.Car_01_Rust,1));
        allCars.Add(new Car(BrandType.FolgViggen, "Gulf", CarType.Combi, 6880, PicturesKey.Car_02_New, PicturesKey.Car_02_Rust,2));
        allCars.Add(new Car(BrandType.Infaynity, "G69", CarType.Sedan, 8650, PicturesKey.Car_03_New, PicturesKey.Car_03_Rust,3));
        allCars.Add(new Car(BrandType.Saberu, "XD", CarType.SUV, 7400, PicturesKey.Car_04_New, PicturesKey.Car_04_Rust,4));
        allCars.Add(new Car(BrandType.Haydun, "Selavi", CarType.SUV, 6300, PicturesKey.Car_05_New, PicturesKey.Car_05_Rust,5));
        allCars.Add(new Car(BrandType.Infaynity, "N39x", CarType.Sedan, 8600, PicturesKey.Car_06_New, PicturesKey.Car_06_Rust,6));
        allCars.Add(new Car(BrandType.Brick, "Comoda", CarType.Coupe, 8900, PicturesKey.Car_07_New, PicturesKey.Car_07_Rust,7));
        allCars.Add(new Car(BrandType.WBM, "365x", CarType.Sedan, 5000, PicturesKey.Car_08_New, PicturesKey.Car_08_Rust,8));
        allCars.Add(new Car(BrandType.Mitshabusi, "Lander", CarType.SUV, 9500, PicturesKey.Car_09_New, PicturesKey.Car_09_Rust,9));
        allCars.Add(new Car(BrandType.Doge, "Giga Van", CarType.SUV, 7500, PicturesKey.Car_10_New, PicturesKey.Car_10_Rust,10));
        allCars.Add(new Car(BrandType.Nizzun, "Morena", CarType.SUV, 9900, PicturesKey.Car_11_New, PicturesKey.Car_11_Rust,11));
        allCars.Add(new Car(BrandType.Joop, "Runner", CarType.SUV, 8800, PicturesKey.Car_12_New, PicturesKey.Car_12_Rust,12));
        allCars.Add(new Car(BrandType.Joop, "4x4", CarType.SUV, 8750, PicturesKey.Car_13_New, PicturesKey.Car_13_Rust,13));
        allCars.Add(new Car(BrandType.Nizzun, "Ragge", CarType.SUV, 7800, PicturesKey.Car_14_New, PicturesKey.Car_14_Rust,14));
        allCars.Add(new Car(BrandType.Mizzdi, "M3", CarType.Coupe, 7000, PicturesKey.Car_15_New, PicturesKey.Car_15_Rust,15));
        allCars.Add(new Car(BrandType.Infaynity, "QX60", CarType.Combi, 6400, PicturesKey.Car_16_New, PicturesKey.Car_16_Rust,16));
        allCars.Add(new Car(BrandType.FolgViggen, "Beebee", CarType.Hatchback, 6950, PicturesKey.Car_17_New, PicturesKey.Car_17_Rust,17));
        allCars.Add(new Car(BrandType.Valva, "DX60", CarType.SUV, 7500, PicturesKey.Car_18_New, PicturesKey.Car_18_Rust,18));
        allCars.Add(new Car(BrandType.Maxi, "Coper", CarType.Hatchback, 6500, PicturesKey.Car_19_New, PicturesKey.Car_19_Rust,19));
        allCars.Add(new Car(BrandType.Infaynity, "G69", CarType.Sedan, 8900, PicturesKey.Car_20_New, PicturesKey.Car_20_Rust,20));
        allCars.Add(new Car(BrandType.Yoyota, "VAR4", CarType.SUV, 9900, PicturesKey.Car_21_New, PicturesKey.Car_21_Rust,21));
        allCars.Add(new Car(BrandType.Fald, "Fashion", CarType.Sedan, 8600, PicturesKey.Car_22_New, PicturesKey.Car_22_Rust,22));
        allCars.Add(new Car(BrandType.Joop, "4x4", CarType.SUV, 8500, PicturesKey.Car_23_New, PicturesKey.Car_23_Rust,23));
    }
}
