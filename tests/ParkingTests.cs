/*
 * Opens the parking lot from the menu on saves that hold parked cars. It checks each row's name,
 * condition and value, the repair flow through the garage list and its confirmation, and selling
 * from a row. Saves are built with Game.save and a callback that parks catalogue cars or changes
 * cash before the game starts. Results are checked both in the dumped screen and in the save
 * loaded back afterwards.
 */
using Xunit;

public class ParkingTests
{
    const string parking = "wait 1; click Interface/TopPanel; click Interface/MenuPanel/MenuButtonParking; wait 1; ";
    /// <summary>
    /// Path of the first parking row; a second row has "[2]" after "(Clone)".
    /// </summary>
    const string row = "Interface/ParkingPanel/Scroll View/Viewport/Content/ParkingItem(Clone)/ParkingPanelItem/";
    /// <summary>
    /// Garage entries carry their index in parentheses, as in "GarageItem (0)".
    /// </summary>
    const string garage = "Interface/RepairGarrageScrollView/Viewport/Content/GarageItem ";

    [Fact]
    public void theParkingLotShowsEachCarWithItsValueAndCondition()
    {
        string folder = Game.folder();
        Game.save(folder);
        Assert.Equal("Parking lot is empty.", Game.at(Game.play(folder, parking + "show"), "Interface/ParkingPanel/Scroll View/Viewport/EmptyParkingText"));

        Game.save(folder, data => Game.parkCar(data, 3));
        Car car = Game.load(folder).player.parking[0];
        // The trend factor is 1.1 when the saved trend matches the car's type and 1 otherwise.
        float trend = Game.load(folder).trend.type == car.type ? 1.1f : 1f;
        string output = Game.play(folder, parking + "show");

        Assert.Null(Game.at(output, "Interface/ParkingPanel/Scroll View/Viewport/EmptyParkingText"));
        Assert.Equal("Infaynity G69", Game.at(output, row + "NameText"));
        Assert.Equal(car.condition + "%", Game.at(output, row + "DamageIcon/DamageText"));
        // The expected value is 8650 scaled by condition and trend: at condition 40 with no trend,
        // 8650 * 0.4 = 3460, which ConvertMoney formats before "$" is appended.
        Assert.Equal(GameController.ConvertMoney((int)(8650 * car.condition / 100f * trend)) + "$", Game.at(output, row + "ValueText"));
    }

    [Fact]
    public void aWorkshopRepairsForItsCostAndNoCancels()
    {
        string folder = Game.folder();
        Game.save(folder, data =>
        {
            Game.parkCar(data, 3);
            // The game starts at 10000 - 8500 = 1500 cash, so only garages costing at most 1500
            // can be chosen.
            data.player.addCash(-8500);
        });
        int condition = Game.load(folder).player.parking[0].condition;
        string output = Game.play(folder, parking + "click " + row + "RepairButton; wait 1; show; "
            + "click " + garage + "(0); click Interface/QuestionPanel/NoButton; wait 1; show; "
            + "click " + garage + "(0); click Interface/QuestionPanel/YesButton; wait 1; show");
        string[] shows = output.Split("> show");

        // Each of the first five garages shows as "button off" when its cost exceeds the 1500
        // cash, and as its image otherwise.
        for (int i = 0; i < 5; i++)
        {
            int cost = Game.money(Game.at(shows[1], garage + "(" + i + ")/RepairCostIcon/RepairCostText"));
            Assert.Equal(cost > 1500 ? "button off" : "image GarageItem (" + i + ")", Game.at(shows[1], garage + "(" + i + ")"));
        }
        // After No, the cash is untouched and the garage list is still open.
        Assert.Equal("1 500", Game.at(shows[2], "Interface/TopPanel/CashImage/CashCount"));
        Assert.NotNull(Game.at(shows[2], garage + "(0)"));

        int repairCost = Game.money(Game.at(shows[1], garage + "(0)/RepairCostIcon/RepairCostText"));
        // Yes charges the first garage's shown cost and raises condition by 10; the repair button
        // then turns off, and the saved car is marked repaired.
        Assert.Equal(1500 - repairCost, Game.money(Game.at(output, "Interface/TopPanel/CashImage/CashCount")));
        Assert.Equal(condition + 10 + "%", Game.at(output, row + "DamageIcon/DamageText"));
        Assert.Equal("button off", Game.at(output, row + "RepairButton"));
        Assert.True(Game.load(folder).player.parking[0].repaired);
    }

    [Fact]
    public void aSecondRowsButtonsRepairAndSellTheSecondCar()
    {
        string folder = Game.folder();
        Game.save(folder, data =>
        {
            Game.parkCar(data, 0);
            Game.parkCar(data, 3);
        });
        Car first = Game.load(folder).player.parking[0];
        int condition = Game.load(folder).player.parking[1].condition;
        // Path of the second row, which holds the car from catalogue index 3, parked after the one
        // from index 0.
        string second = row.Replace("(Clone)/", "(Clone)[2]/");
        string output = Game.play(folder, parking + "click " + second + "RepairButton; wait 1; click " + garage + "(0); "
            + "click Interface/QuestionPanel/YesButton; wait 1; show; click " + second + "SoldButton; wait 30; show");

        Assert.Equal(condition + 10 + "%", Game.at(output.Split("> show")[1], second + "DamageIcon/DamageText"));
        Assert.Equal("Infaynity G69", Game.at(output, "Interface/AuctionPanel/CarFullNameText"));
        // The wait of 30 lets the sale run to its end; only the second car was repaired and sold,
        // so the car left is the first, with its own id and condition and no repair flag.
        Car parked = Assert.Single(Game.load(folder).player.parking);
        Assert.Equal(first.carID, parked.carID);
        Assert.Equal(first.condition, parked.condition);
        Assert.False(parked.repaired);
    }
}
