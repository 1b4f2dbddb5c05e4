/*
 * Defines the fixed set of repair workshops. Each one improves a car's condition by a set
 * percentage and charges that same percentage of the car's real value. init fills the shared list,
 * and repair takes payment before repairing.
 */
using System.Collections.Generic;

public class Workshop
{
    static List<Workshop> allWorkshops = new List<Workshop>();

    //parameters

    public string name { get; private set; }

    public int conditionImprovement { get; private set; }

    Workshop(string name, int conditionImprovement)
    {
        this.name = name;
        this.conditionImprovement = conditionImprovement;
    }

    public int repairCost(Car car)
    {
        // The cost is the real value times percent/100, truncated. For a value of 12345 at 20%,
        // that is 2469.
        return (int)(car.calculateRealValue() * (conditionImprovement / 100.0f));
    }


    public bool repair(Car car)
    {
        int repairCost = this.repairCost(car);
        // If the charge fails, nothing is repaired and the method returns false. If the car
        // refuses the repair, the cost is added back and nothing is saved.
        if (SaveLoad.gameData.player.addCash(-repairCost))
        {
            if (car.repair(conditionImprovement))
            {
                SaveLoad.save();
                return true;
            }
            else
            {
                SaveLoad.gameData.player.addCash(repairCost);
            }
        }
        return false;
    }

    public static System.Collections.ObjectModel.ReadOnlyCollection<Workshop> getAllWorkshopsReadOnly()
    {
        // Wraps the live static list, so callers see later additions but cannot change it.
        return new System.Collections.ObjectModel.ReadOnlyCollection<Workshop>(allWorkshops);
    }

    public static void init()
    {
        //1 - 10%, 2 - 20%, 3 - 30%. 4 - 40%, 5 - 50%

        allWorkshops.Add(new Workshop("Steel Craft", 10));

        allWorkshops.Add(new Workshop("Hot Rims", 20));

        allWorkshops.Add(new Workshop("Piston Town", 30));

        allWorkshops.Add(new Workshop("WrenchUp!", 40));

        allWorkshops.Add(new Workshop("N20 Team", 50));
    }
}
