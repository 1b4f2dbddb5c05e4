/*
 * End-to-end auction tests. Each test writes a fixed save into a fresh folder with Game.save, runs
 * the example program as a separate process with Game.play, and reads back what a "show" command
 * listed with Game.at. Splitting the output on "> show" gives one segment per show, where index 0
 * is the text before the first show. Game.at on the whole output reads only the last show. A later
 * play on the same folder loads whatever the earlier run saved.
 */
using System.Text.RegularExpressions;
using Xunit;

public class AuctionTests
{
    const string choose = "Interface/AuctionChoosePanel/";
    /// <summary>
    /// Clicks the start button, then waits a second before the next command.
    /// </summary>
    const string start = "click Interface/AuctionChoosePanel/StartAuctionButton; wait 1; ";
    /// <summary>
    /// Opens the menu from the top bar and goes to the parking panel.
    /// </summary>
    const string parking = "click Interface/TopPanel; click Interface/MenuPanel/MenuButtonParking; wait 1; ";
    /// <summary>
    /// Prefix of the first parked car's row in the parking list.
    /// </summary>
    const string row = "Interface/ParkingPanel/Scroll View/Viewport/Content/ParkingItem(Clone)/ParkingPanelItem/";

    /// <summary>
    /// Reads the amount after "sold for " in the win message and parses it with Game.money, which
    /// drops spaces and a trailing '$'; for example "sold for 9 500$" gives 9500.
    /// </summary>
    static int soldFor(string output)
    {
        return Game.money(Regex.Match(Game.at(output, "Interface/WinAuctionPanel/MessageText"), "sold for (.*)$").Groups[1].Value);
    }

    [Fact]
    public void nextAuctionMovesTheQueueOnAndAGalleryPhotoShowsLarge()
    {
        string folder = Game.folder();
        Game.save(folder);
        string output = Game.play(folder, "wait 1; show; click " + choose + "NextAuctionButton; show; "
            + "click " + choose + "CarGallery/Viewport/Content/GalleryItem/Photo (3); show");
        string[] shows = output.Split("> show");
        string thumbnails = choose + "CarAuctions/Viewport/Content/Auction ";

        // After moving to the next auction, the car shown is the one that was the first thumbnail,
        // and every thumbnail has moved up one place.
        Assert.Equal(Game.at(shows[1], thumbnails + "(0)"), Game.at(shows[2], choose + "CarImage"));
        Assert.Equal(Game.at(shows[1], thumbnails + "(1)"), Game.at(shows[2], thumbnails + "(0)"));
        Assert.NotEqual(Game.at(shows[1], choose + "CarFullNameText"), Game.at(shows[2], choose + "CarFullNameText"));
        Assert.EndsWith("_3", Game.at(output, choose + "CarImage"));
        Assert.Equal(Game.at(output, choose + "CarImage"), Game.at(output, choose + "CarGallery/Viewport/Content/GalleryItem/Photo (3)"));
    }

    [Fact]
    public void withoutATicketOrEnoughCashTheStartAndSellButtonsAreOff()
    {
        string folder = Game.folder();
        Game.save(folder, data =>
        {
            // Takes the tickets away so the start button has none to spend, and parks catalogue
            // car 0 so the parking row exists.
            data.player.addTicket(-32);
            Game.parkCar(data, 0);
        });
        string output = Game.play(folder, "wait 1; show; " + parking + "show");
        Assert.Equal("button off", Game.at(output.Split("> show")[1], choose + "StartAuctionButton"));
        Assert.Equal("image UI/MLOTEK_ICON_szary", Game.at(output.Split("> show")[1], choose + "StartAuctionButton/Icon"));
        Assert.Equal("button off", Game.at(output, row + "SoldButton"));

        // Game.save builds a new game, so the tickets are back. The player keeps only 100 of the
        // 10 000 cash, which the start button also refuses.
        Game.save(folder, data => data.player.addCash(-9900));
        output = Game.play(folder, "wait 1; show");
        Assert.Equal("button off", Game.at(output, choose + "StartAuctionButton"));
    }

    [Fact]
    public void biddingToTheEndBuysTheCarForTheLastBid()
    {
        string folder = Game.folder();
        Game.save(folder);
        // Twenty bids, each followed by a second's wait. The last wait lets the auction run out
        // before the final show.
        string output = Game.play(folder, "wait 1; " + start + string.Concat(System.Linq.Enumerable.Repeat("click Interface/AuctionPanel/TradeButton; wait 1; ", 20)) + "wait 6; show", "--seed 1");

        int price = soldFor(output);
        string car = Game.at(output, "Interface/AuctionPanel/CarFullNameText");
        Assert.Equal("image Auctioneers/Player", Game.at(output, "Interface/WinAuctionPanel/WinnerIcon"));
        Assert.Equal(10000 - price, Game.money(Game.at(output, "Interface/TopPanel/CashImage/CashCount")));
        Assert.Equal("31", Game.at(output, "Interface/TopPanel/TicketsImage/TicketCount"));

        // The second run loads the save from the first, so the won car and the reduced cash must
        // have been stored.
        output = Game.play(folder, "wait 1; " + parking + "show");
        Assert.Equal(car, Game.at(output, row + "NameText"));
        Assert.Equal(10000 - price, Game.money(Game.at(output, "Interface/TopPanel/CashImage/CashCount")));
    }

    [Fact]
    public void whenAComputerBidderWinsOnlyTheTicketIsSpent()
    {
        string folder = Game.folder();
        Game.save(folder);
        // Nobody clicks during the whole auction, so a computer bidder takes it.
        string output = Game.play(folder, "wait 1; " + start + "wait 120; show", "--seed 1");

        Assert.StartsWith("image Auctioneers/", Game.at(output, "Interface/WinAuctionPanel/WinnerIcon"));
        Assert.NotEqual("image Auctioneers/Player", Game.at(output, "Interface/WinAuctionPanel/WinnerIcon"));
        Assert.Equal("10 000", Game.at(output, "Interface/TopPanel/CashImage/CashCount"));
        Assert.Equal("31", Game.at(output, "Interface/TopPanel/TicketsImage/TicketCount"));
        Assert.Empty(Game.load(folder).player.parking);
    }

    [Fact]
    public void sellingAParkedCarPaysTheFinalBid()
    {
        string folder = Game.folder();
        Game.save(folder, data => Game.parkCar(data, 0));
        string output = Game.play(folder, "wait 1; " + parking + "show; click " + row + "SoldButton; wait 30; show", "--seed 1");

        // The value shown in the parking row before selling bounds the final bid from below, and
        // 1.2 times that value bounds it from above.
        int value = Game.money(Game.at(output.Split("> show")[1], row + "ValueText"));
        int price = soldFor(output);
        Assert.InRange(price, value, value * 1.2);
        Assert.Equal(10000 + price, Game.money(Game.at(output, "Interface/TopPanel/CashImage/CashCount")));
        Assert.Equal("31", Game.at(output, "Interface/TopPanel/TicketsImage/TicketCount"));
        Assert.Empty(Game.load(folder).player.parking);
    }

    [Fact]
    public void anAuctionPlaysItsSoundsAndEndsOnTheMenuTheme()
    {
        string folder = Game.folder();
        Game.save(folder);
        // The shows fall before the start, after the start, after one bid and after the auction
        // ends. A null from Game.at means the listing had no line for that sound.
        string output = Game.play(folder, "wait 1; show; " + start + "show; click Interface/AuctionPanel/TradeButton; show; wait 120; show", "--seed 1");
        string[] shows = output.Split("> show");

        Assert.Equal("playing", Game.at(shows[1], "AudioController/MenuTheme"));
        Assert.Null(Game.at(shows[2], "AudioController/MenuTheme"));
        Assert.Equal("playing", Game.at(shows[2], "AudioController/AuctionTheme"));
        Assert.Equal("playing", Game.at(shows[2], "AudioController/Timer"));
        Assert.Equal("playing", Game.at(shows[3], "AudioController/Bid"));
        Assert.Equal("playing", Game.at(shows[4], "AudioController/MenuTheme"));
        Assert.Null(Game.at(shows[4], "AudioController/AuctionTheme"));
        Assert.Null(Game.at(shows[4], "AudioController/Timer"));
    }
}
