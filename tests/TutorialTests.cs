/*
 * Plays the tutorial from a first start with scripted clicks and checks its messages, the rules of
 * its name panel and that its completion is saved. The constant ok dismisses the current message.
 * The script alternates ok with the action each tutorial step asks for, in the order the steps
 * come.
 */
using Xunit;

public class TutorialTests
{
    const string ok = "click Interface/MessagePanel/OkButton; wait 1; ";
    const string row = "Interface/ParkingPanel/Scroll View/Viewport/Content/ParkingItem(Clone)/ParkingPanelItem/";

    [Fact]
    public void theTutorialRunsThroughOnceAndIsSaved()
    {
        string folder = Game.folder();
        // The fixed seed makes the run repeatable; the three trade clicks, with growing waits,
        // must leave the player winning the tutorial auction, which the second show checks.
        string output = Game.play(folder, "wait 2; " + ok
            + "type Interface/SetNamePanel/InputField Alexander; click Interface/SetNamePanel/OkButton; wait 1; show; "
            + ok + ok + ok + ok
            + "click Interface/AuctionChoosePanel/NextAuctionButton; wait 1; " + ok
            + "click Interface/AuctionChoosePanel/StartAuctionButton; wait 1; "
            + "click Interface/AuctionPanel/TradeButton; wait 2; click Interface/AuctionPanel/TradeButton; wait 4; "
            + "click Interface/AuctionPanel/TradeButton; wait 6; show; "
            + "click Interface/WinAuctionPanel/OkButton; wait 1; " + ok
            + "click Interface/TopPanel; wait 1; click Interface/MenuPanel/MenuButtonParking; wait 1; " + ok
            + "click " + row + "RepairButton; wait 1; " + ok
            + "click Interface/RepairGarrageScrollView/Viewport/Content/GarageItem (0); wait 1; "
            + "click Interface/QuestionPanel/YesButton; wait 1; " + ok
            + "click " + row + "SoldButton; wait 30; click Interface/WinAuctionPanel/OkButton; wait 1; " + ok
            + "click Interface/TopPanel; wait 1; click Interface/MenuPanel/MenuButtonBuyTickets; wait 1; show; "
            + ok + "show; click Interface/BottomExitPanel/BackButton; wait 1; click Interface/MenuPanel/MenuButtonBuyTickets; wait 1; "
            + "click Interface/BottomExitPanel/BackButton; wait 1; click Interface/MenuPanel/MenuButtonAuction; wait 1; click Interface/AuctionChoosePanel/StartAuctionButton; wait 1", "--seed 5");

        Assert.Contains("Welcome Alexander to the game", output);
        Assert.Contains("WinAuctionPanel/WinnerIcon: image Auctioneers/Player", output.Split("> show")[2]);
        Assert.Contains("Have some great fun!", output);
        Assert.DoesNotContain("not active", output);
        Assert.Null(Game.at(output, "Interface/MessagePanel/MessageText"));
        Assert.Equal("$0.99", Game.at(output, "Interface/BuyTicketsPanel/Offer1/PriceText"));
        // No save is logged from the first click on the exit bar to the end of the run.
        Assert.DoesNotContain("GameData file saved", output.Substring(output.IndexOf("> click Interface/BottomExitPanel")));
        Assert.True(Game.load(folder).settings.tutorialCompleted);
        Assert.Equal("Alexander", Game.load(folder).player.nickname);

        string cash = Game.at(output, "Interface/TopPanel/CashImage/CashCount");
        // The restart shows no message, the same cash and 30 tickets, two below the starting 32.
        output = Game.play(folder, "wait 2; show");
        Assert.Null(Game.at(output, "Interface/MessagePanel/MessageText"));
        Assert.Equal(cash, Game.at(output, "Interface/TopPanel/CashImage/CashCount"));
        Assert.Equal("30", Game.at(output, "Interface/TopPanel/TicketsImage/TicketCount"));
    }

    [Fact]
    public void theNameTakesFiveToElevenCharactersAndEscapeKeepsIt()
    {
        const string field = "type Interface/SetNamePanel/InputField ";
        // The first show comes right after the opening message, before any typing, while the field
        // is still empty.
        string output = Game.play(Game.folder(), "wait 2; " + ok + "show; "
            + field + "Alex; show; " + field + "Alexandrianna; show; " + field + "Alexander; key Escape; show");
        string[] shows = output.Split("> show");

        // "Alex" has 4 characters, below the minimum of 5, and "Alexandrianna" has 13, above the
        // maximum of 11; the OK button stays hidden while any error shows.
        Assert.Contains("ErrorText: Name can't be empty!", shows[1]);
        Assert.Contains("ErrorText: Name is too short. A minimum of 5 characters.", shows[2]);
        Assert.Contains("ErrorText: Name is too long. A maximum of 11 characters.", shows[3]);
        for (int i = 1; i <= 3; i++)
        {
            Assert.DoesNotContain("SetNamePanel/OkButton", shows[i]);
        }
        // The field holds exactly "Alexander" after three typings, so each typing replaces the
        // text; Escape keeps it, its 9 characters pass, and the OK button appears.
        Assert.Equal("Alexander", Game.at(output, "Interface/SetNamePanel/InputField/NameText"));
        Assert.Null(Game.at(output, "Interface/SetNamePanel/ErrorText"));
        Assert.Null(Game.at(output, "Interface/SetNamePanel/InputField/Placeholder"));
        Assert.Equal("image OkButton", Game.at(output, "Interface/SetNamePanel/OkButton"));
    }
}
