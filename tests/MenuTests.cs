/*
 * Drives the game's menu with scripted clicks on a saved game and checks which interface paths
 * each "show" dump contains. The constant menu clicks the top bar, which opens the menu when it is
 * closed and closes it when it is open. The constant tickets builds on menu to reach the ticket
 * shop. Tests split the output on "> show", so index 0 holds the text before the first show and
 * index n holds the dump of the n-th show.
 */
using Xunit;

public class MenuTests
{
    const string menu = "click Interface/TopPanel; wait 1; ";
    const string tickets = "wait 1; " + menu + "click Interface/MenuPanel/MenuButtonBuyTickets; wait 1; ";

    /// <summary>
    /// Creates a folder and saves a game into it, so the run starts from an existing save rather
    /// than from a first start with its tutorial.
    /// </summary>
    static string saved()
    {
        string folder = Game.folder();
        Game.save(folder);
        return folder;
    }

    [Fact]
    public void theTopBarOpensTheMenuItsButtonsOpenTheScreensAndTheExitBarReturns()
    {
        // The script opens the menu, closes it with a second click, reopens it, visits parking and
        // returns, then tickets, then the auction, and finally reopens the menu and closes it with
        // its own button; the back bar returns to the open menu, which is why the tickets and
        // auction buttons are clicked without reopening it.
        string output = Game.play(saved(), "wait 1; " + menu + "show; " + menu + "show; "
            + menu + "click Interface/MenuPanel/MenuButtonParking; wait 1; show; click Interface/BottomExitPanel/BackButton; wait 1; show; "
            + "click Interface/MenuPanel/MenuButtonBuyTickets; wait 1; show; click Interface/BottomExitPanel/BackButton; wait 1; "
            + "click Interface/MenuPanel/MenuButtonAuction; wait 1; show; " + menu + "click Interface/MenuPanel/MenuButtonClose; wait 1; show");
        string[] shows = output.Split("> show");

        Assert.NotNull(Game.at(shows[1], "Interface/MenuPanel/MenuButtonAuction"));
        // The second click on the top bar closed the menu, so its buttons are gone from this dump.
        Assert.Null(Game.at(shows[2], "Interface/MenuPanel/MenuButtonAuction"));
        Assert.NotNull(Game.at(shows[3], "Interface/ParkingPanel/Scroll View/Viewport/EmptyParkingText"));
        Assert.NotNull(Game.at(shows[3], "Interface/BottomExitPanel/BackButton"));
        Assert.Null(Game.at(shows[3], "Interface/MenuPanel/MenuButtonAuction"));
        Assert.NotNull(Game.at(shows[4], "Interface/MenuPanel/MenuButtonAuction"));
        Assert.Null(Game.at(shows[4], "Interface/ParkingPanel/Scroll View/Viewport/EmptyParkingText"));
        Assert.Null(Game.at(shows[4], "Interface/BottomExitPanel/BackButton"));
        Assert.NotNull(Game.at(shows[5], "Interface/BuyTicketsPanel/Offer1/PriceText"));
        Assert.NotNull(Game.at(shows[6], "Interface/AuctionChoosePanel/CarFullNameText"));
        Assert.Null(Game.at(shows[7], "Interface/MenuPanel/MenuButtonAuction"));
    }

    [Fact]
    public void musicOffMutesTheSoundAndStaysOffAfterARestart()
    {
        string folder = saved();
        string output = Game.play(folder, "wait 1; " + menu + "click Interface/MenuPanel/MenuButtonMusicOnOff; wait 1; show");
        Assert.Equal("image UI/GLOSNIK_OFF", Game.at(output, "Interface/MenuPanel/MenuButtonMusicOnOff/Icon"));
        Assert.Equal("playing muted", Game.at(output, "AudioController/MenuTheme"));

        // A second run in the same folder, with no click, shows the muted state was saved and
        // restored at start.
        output = Game.play(folder, "wait 1; " + menu + "show");
        Assert.Equal("image UI/GLOSNIK_OFF", Game.at(output, "Interface/MenuPanel/MenuButtonMusicOnOff/Icon"));
        Assert.Equal("playing muted", Game.at(output, "AudioController/MenuTheme"));
    }

    [Fact]
    public void theTicketOffersShowTheirPricesAndAnUnpaidPurchaseChangesNothing()
    {
        string folder = saved();
        // Under the default store this purchase is not paid: the count stays at the starting 32 on
        // screen and in the reloaded save, and no message appears.
        string output = Game.play(folder, tickets + "click Interface/BuyTicketsPanel/Offer2; wait 1; show");

        Assert.Equal("$0.99", Game.at(output, "Interface/BuyTicketsPanel/Offer1/PriceText"));
        Assert.Equal("$17.99", Game.at(output, "Interface/BuyTicketsPanel/Offer6/PriceText"));
        Assert.Equal("image Offer2", Game.at(output, "Interface/BuyTicketsPanel/Offer2"));
        Assert.Equal("32", Game.at(output, "Interface/TopPanel/TicketsImage/TicketCount"));
        Assert.Null(Game.at(output, "Interface/MessagePanel/MessageText"));
        Assert.Equal(32, Game.load(folder).player.ticket);
    }

    [Fact]
    public void aPaidPurchaseAddsItsTicketsAndIsSaved()
    {
        string folder = saved();
        // The "Tests" program runs the game through the store that reports every purchase as paid;
        // Offer3 adds 40 tickets, so 32 + 40 = 72, which the reloaded save confirms.
        string output = Game.play(folder, tickets + "click Interface/BuyTicketsPanel/Offer3; wait 1; show", program: "Tests");

        Assert.Equal("72", Game.at(output, "Interface/TopPanel/TicketsImage/TicketCount"));
        Assert.Equal("Bought: 40 auction tickets", Game.at(output, "Interface/MessagePanel/MessageText"));
        Assert.Equal(72, Game.load(folder).player.ticket);
    }

    [Fact]
    public void withoutInternetTheOffersStayOffAndAMessageSaysSo()
    {
        // With "--offline" the offers get no prices: each shows "---", its button is off, and the
        // message panel asks the player to check the connection.
        string output = Game.play(saved(), tickets + "show", "--offline");

        Assert.Equal("Check your Internet connection and try again.", Game.at(output, "Interface/MessagePanel/MessageText"));
        Assert.Equal("---", Game.at(output, "Interface/BuyTicketsPanel/Offer1/PriceText"));
        Assert.Equal("button off", Game.at(output, "Interface/BuyTicketsPanel/Offer1"));
    }
}
