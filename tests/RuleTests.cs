/*
 * Exercises the auction, workshop, car value, cash and save rules directly on the game's classes,
 * with no screen. xUnit builds a fresh instance for each test, so the constructor resets the
 * statics, moves the process into a new folder, starts a game there and keeps its player.
 * PlayedAuction runs an auction's loop to its end at once, bidding for the player against a
 * budget. Its outcome is then compared with cash, parking and the saved game.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

/// <summary>
/// These tests share static game data and the process-wide current directory, so this collection
/// does not run in parallel with other tests.
/// </summary>
[CollectionDefinition("statics", DisableParallelization = true)]
public class Statics
{
}

/// <summary>
/// The game's rules for auctions, workshops, cars, cash and saves, run in this process on a new game
/// saved in a folder of its own.
/// </summary>
[Collection("statics")]
public class RuleTests
{
    /// <summary>
    /// An auction run to its end at once, with a player who bids again whenever outbid while the
    /// next bid stays within budget.
    /// </summary>
    class PlayedAuction : Auction
    {
        /// <summary>
        /// Set by the end event, so a test can check that the loop reached the auction's end.
        /// </summary>
        public bool ended;

        public PlayedAuction(Car car, bool sellPlayersCar = false) : base(car, sellPlayersCar)
        {
            // The timer and bid-info updates become no-ops, so the auction runs without any
            // interface.
            updateTimerEvent = () => { };
            updateBidInfoEvent = () => { };
            endEvent = () => ended = true;
        }

        /// <summary>
        /// Each MoveNext advances the loop one step, and its yielded value is never waited on, so
        /// the whole auction runs at once; with a budget of 0 the player never bids, because any
        /// next bid is above it.
        /// </summary>
        public void play(int budget)
        {
            IEnumerator<float> loop = _auctionLoop();
            while (loop.MoveNext())
            {
                if (currentAuctioneer != Auctioneer.player && currentBid + bidIncrement <= budget)
                {
                    bid(Auctioneer.player);
                }
            }
        }
    }

    Player player;

    public RuleTests()
    {
        Game.initStatics();
        // SetCurrentDirectory affects the whole process; SaveLoad.init runs afterwards so the game
        // starts in the new folder, from which the tests later load the save.
        Directory.SetCurrentDirectory(Game.folder());
        SaveLoad.init();
        player = SaveLoad.gameData.player;
    }

    static Car car(int catalogueIndex)
    {
        // Builds a Car from the catalogue entry at the index; the tests use indexes 0 to 23.
        return new Car(Car.getAllCarsReadOnly()[catalogueIndex]);
    }

    [Fact]
    public void aPurchaseOpensAtHalfTheRealValueAndTheLeaderAtTheEndHasTheCar()
    {
        int won = 0;
        for (int i = 0; i < 40; i++)
        {
            Car offered = car(i % 24);
            PlayedAuction auction = new PlayedAuction(offered);
            Assert.Equal(offered.calculateRealValue() / 2, auction.currentBid);
            // The increment is the bid in thousands, rounded, times 100: an opening bid of 4325
            // gives Math.Round(4.325) = 4, so 400.
            Assert.Equal((int)Math.Round(auction.currentBid / 1000.0) * 100, auction.bidIncrement);
            Assert.NotEqual(Auctioneer.player, auction.currentAuctioneer);

            int cash = player.cash;
            // This budget allows at most five raises above the opening bid.
            auction.play(auction.currentBid + 5 * auction.bidIncrement);
            Assert.True(auction.ended);
            bool playerWon = auction.currentAuctioneer == Auctioneer.player;
            Assert.Equal(playerWon ? cash - auction.currentBid : cash, player.cash);
            Assert.Equal(playerWon, player.parking.Contains(offered));
            won += playerWon ? 1 : 0;
            // Puts cash back to 10000 for the next round, whatever was spent.
            player.addCash(10000 - player.cash);
        }
        // Over 40 rounds the player must both win and lose at least once; the parking count must
        // match the save in the current directory, so each win was saved.
        Assert.InRange(won, 1, 39);
        Assert.Equal(player.parking.Count, Game.load(Directory.GetCurrentDirectory()).player.parking.Count);
    }

    [Fact]
    public void computerBiddersStopAtTheirLimitAndASalePaysThePlayer()
    {
        for (int i = 0; i < 40; i++)
        {
            Car sold = car(i % 24);
            PlayedAuction purchase = new PlayedAuction(sold);
            // With a budget of 0 only computer bidders bid, and the final bid lands between half
            // and 1.2 times the real value.
            purchase.play(0);
            Assert.InRange(purchase.currentBid, sold.calculateRealValue() / 2, sold.calculateRealValue() * 1.2);

            PlayedAuction sale = new PlayedAuction(sold, true);
            // Selling the player's car opens at the full real value and pays the final bid,
            // between 1 and 1.2 times that value, to the player.
            Assert.Equal(sold.calculateRealValue(), sale.currentBid);
            int cash = player.cash;
            sale.play(0);
            Assert.InRange(sale.currentBid, sold.calculateRealValue(), sold.calculateRealValue() * 1.2);
            Assert.Equal(cash + sale.currentBid, player.cash);
        }
        // Nothing is parked, because the player never bid in a purchase.
        Assert.Empty(player.parking);
    }

    [Fact]
    public void aWorkshopChargesItsCostOnceAndOnlyWhenAffordable()
    {
        Workshop workshop = Workshop.getAllWorkshopsReadOnly()[2];
        Car damaged = car(5);
        int condition = damaged.condition;
        int cost = workshop.repairCost(damaged);
        // Workshop 2 costs 30% of the real value, truncated: a value of 3001 gives 900.
        Assert.Equal((int)(damaged.calculateRealValue() * 0.3f), cost);

        // Adding the difference sets cash to exactly one less than the cost.
        player.addCash(cost - 1 - player.cash);
        Assert.False(workshop.repair(damaged));
        Assert.Equal(condition, damaged.condition);
        Assert.Equal(cost - 1, player.cash);

        player.addCash(10000);
        Assert.True(workshop.repair(damaged));
        Assert.Equal(Math.Min(100, condition + 30), damaged.condition);
        // Cash was cost - 1 + 10000, and the repair took the cost, leaving 9999.
        Assert.Equal(10000 - 1, player.cash);

        // A second repair of the same car is refused and charges nothing.
        Assert.False(workshop.repair(damaged));
        Assert.Equal(10000 - 1, player.cash);
    }

    [Fact]
    public void trendyCarsAreWorthTenPercentMoreAndARepairStopsAtAHundred()
    {
        Car trendy = car(0);
        // Regenerates the trend until it matches this car's type; the value then carries the 1.1
        // factor on a base of 9000 scaled by condition.
        while (trendy.type != SaveLoad.gameData.trend.type)
        {
            SaveLoad.gameData.trend.generateNewTrend();
        }
        Assert.Equal((int)(9000 * trendy.condition / 100f * 1.1f), trendy.calculateRealValue());
        // Regenerates at least once, and until the car is no longer trendy, to check the value
        // without the factor.
        SaveLoad.gameData.trend.generateNewTrend();
        while (SaveLoad.gameData.trend.isTrendy(trendy))
        {
            SaveLoad.gameData.trend.generateNewTrend();
        }
        Assert.Equal((int)(9000 * trendy.condition / 100f), trendy.calculateRealValue());

        Assert.NotEqual(CarDamageType.none, trendy.damageType);
        // Repairing by 70 points caps condition at 100 and clears the damage type; a further
        // repair returns false.
        Assert.True(trendy.repair(70));
        Assert.Equal(100, trendy.condition);
        Assert.Equal(CarDamageType.none, trendy.damageType);
        Assert.False(trendy.repair(10));
    }

    [Fact]
    public void cashAndTicketsNeverGoBelowZero()
    {
        // A new game holds 10000 cash and 32 tickets: taking more than either is refused and
        // leaves the balance unchanged, while taking exactly 32 tickets reaches 0.
        Assert.False(player.addCash(-10001));
        Assert.False(player.addTicket(-33));
        Assert.True(player.addTicket(-32));
        Assert.Equal(10000, player.cash);
        Assert.Equal(0, player.ticket);
    }

    [Fact]
    public void aSavedGameLoadsBackOnlyOnceTheTutorialIsCompleted()
    {
        player.SetName("Alexander");
        // Saved before the tutorial is completed, the game comes back from init with the default
        // nickname "Player".
        SaveLoad.save();
        SaveLoad.init();
        Assert.Equal("Player", SaveLoad.gameData.player.nickname);

        SaveLoad.gameData.player.SetName("Alexander");
        SaveLoad.gameData.settings.completeTutorial();
        SaveLoad.save();
        SaveLoad.init();
        Assert.Equal("Alexander", SaveLoad.gameData.player.nickname);
    }
}
