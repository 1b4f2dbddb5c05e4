/*
 * Starts the game through Game.play on empty or prepared folders and checks the first screen. It
 * covers the starting balances, the trend, the auction choice, the tutorial prompt, the language,
 * the ads, the daily bonus and how the save's version code is handled. Options such as the
 * language or "--version-code" are passed per run. Saves are prepared or read back with Game.save
 * and Game.load.
 */
using System;
using System.IO;
using Xunit;

public class StartTests
{
    [Fact]
    public void aFirstStartShowsTheTopBarTheAuctionChoiceAndTheTutorial()
    {
        string folder = Game.folder();
        string output = Game.play(folder, "wait 3; show");

        // A first start gives 10000 cash, shown with a space between the thousands, and 32
        // tickets.
        Assert.Equal("10 000", Game.at(output, "Interface/TopPanel/CashImage/CashCount"));
        Assert.Equal("32", Game.at(output, "Interface/TopPanel/TicketsImage/TicketCount"));
        Assert.StartsWith("image Trends/", Game.at(output, "Interface/TopPanel/TrendIcon"));
        Assert.NotNull(Game.at(output, "Interface/AuctionChoosePanel/CarFullNameText"));
        Assert.Matches("^[0-9]+%$", Game.at(output, "Interface/AuctionChoosePanel/DamageIcon/DamageText"));
        // The price is digits grouped by spaces, then a space and "$".
        Assert.Matches("^[0-9 ]+ \\$$", Game.at(output, "Interface/AuctionChoosePanel/TotalTrade"));
        Assert.Equal("Before we start, please set your name. ", Game.at(output, "Interface/MessagePanel/MessageText"));
        // After three seconds the title screen is gone, and the first start has already written
        // saved_data.ct.
        Assert.Null(Game.at(output, "TitleScreen/Image"));
        Assert.True(File.Exists(Path.Combine(folder, "saved_data.ct")));
    }

    [Fact]
    public void thePolishSystemLanguageGivesPolishTexts()
    {
        string output = Game.play(Game.folder(), "wait 3; show", language: "pl_PL.UTF-8");

        Assert.Equal("Zanim zaczniemy, proszę ustaw swoje imię.", Game.at(output, "Interface/MessagePanel/MessageText"));
    }

    [Fact]
    public void theAuctionChoiceScreenShowsABannerAndAnInterstitial()
    {
        string output = Game.play(Game.folder(), "wait 1");

        Assert.Contains("Ad shown: interstitial auction-choice-interstitial", output);
        Assert.Contains("Ad shown: banner auction-choice-banner (320x50) at Bottom", output);
    }

    [Fact]
    public void aNewDayGivesTheDailyBonusOnce()
    {
        string folder = Game.folder();
        // Dating the saved trend to yesterday makes this start a new day.
        Game.save(folder, data => Game.set(data.trend, "date", DateTime.Now.Date.AddDays(-1)));

        string output = Game.play(folder, "wait 2; show");
        string trend = Game.load(folder).trend.type.ToString();
        // The bonus adds 10 tickets to 32 and 1500 to the 10000 cash; the expected message holds a
        // backslash and an n, since "\\n" in C# is those two characters.
        Assert.Equal("42", Game.at(output, "Interface/TopPanel/TicketsImage/TicketCount"));
        Assert.Equal("11 500", Game.at(output, "Interface/TopPanel/CashImage/CashCount"));
        Assert.Equal("image Trends/" + trend, Game.at(output, "Interface/TopPanel/TrendIcon"));
        Assert.Equal("Welcome again!\\nYou receive 10 tickets, 1 500$, and today's trend is " + trend, Game.at(output, "Interface/MessagePanel/MessageText"));
        Assert.Equal(DateTime.Now.Date, Game.load(folder).trend.date);

        // A second start on the same day gives no bonus and no message.
        output = Game.play(folder, "wait 2; show");
        Assert.Equal("42", Game.at(output, "Interface/TopPanel/TicketsImage/TicketCount"));
        Assert.Null(Game.at(output, "Interface/MessagePanel/MessageText"));
    }

    [Fact]
    public void anOlderSaveIsUpdatedAndANewerOneStopsTheGame()
    {
        string folder = Game.folder();
        Game.save(folder, data =>
        {
            Game.set(data, "versionCode", 1000);
            data.player.SetName("Alexander");
        });

        // A save stamped 1000, started with version code 1001, is updated and rewritten with 1001
        // and keeps the player's name.
        string output = Game.play(folder, "wait 1", "--version-code 1001");
        Assert.Contains("GameData update completed", output);
        Assert.Equal(1001, Game.load(folder).versionCode);
        Assert.Equal("Alexander", Game.load(folder).player.nickname);

        // A version code older than the save's stops the game before the script runs, so no ">
        // wait" is echoed and the save stays at 1001.
        output = Game.play(folder, "wait 1; show", "--version-code 999");
        Assert.Contains("GameData update error!", output);
        Assert.DoesNotContain("> wait", output);
        Assert.Equal(1001, Game.load(folder).versionCode);
    }
}
