/*
 * Names the car type that earns Car.calculateRealValue its bonus. generateNewTrend picks any
 * CarType uniformly, since the int Range excludes its maximum, and stamps today's midnight date.
 */
using System;

[Serializable]
public class Trend
{
    public static readonly float bonusMultiplier = 1.1f;
    public CarType type { get; private set; }
    public DateTime date { get; private set; }
    public Trend()
    {
        date = DateTime.Now.AddDays(-1);
        generateNewTrend();
    }
    public void generateNewTrend()
    {
        type = (CarType)UnityEngine.Random.Range(0, Enum.GetNames(typeof(CarType)).Length);
        date = DateTime.Now.Date;
    }
    public bool isTrendy(Car car)
    {
        return car.type == type;
    }
}
