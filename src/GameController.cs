using System.Collections;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Starts the game: loads the data before any screen reads it, shows the auction choice screen,
/// then runs the tutorial on a first run or gives the daily bonus on a new day.
/// </summary>
public class GameController : MonoBehaviour
{
    public static ILanguage language;

    /// <summary>
    /// Stays active for the whole game, so the auctions run their loops on it.
    /// </summary>
    public static GameController instance { get; private set; }

    private static readonly NumberFormatInfo moneyFormat = new NumberFormatInfo { NumberGroupSeparator = " " };

    void Awake()
    {
        instance = this;
        language = Application.systemLanguage == SystemLanguage.Polish ? new LanguagePolish() : new LanguageEnglish();
        PicturesDictionary.init();
        Car.init();
        Workshop.init();
        SaveLoad.init();
    }

    void Start()
    {
        Interface.raycastBlockWelcomePanel.gameObject.SetActive(false);
        Interface.auctionChoosePanel.ShowPanel();
        StartCoroutine(welcome());
    }

    /// <summary>
    /// Waits a frame, so that the auction choice screen has started before the tutorial writes to it.
    /// </summary>
    IEnumerator welcome()
    {
        yield return null;
        if (!SaveLoad.gameData.settings.tutorialCompleted)
        {
            Tutorial.init();
            Tutorial.nextStep();
        }
        else if (SaveLoad.gameData.trend.date < System.DateTime.Now.Date)
        {
            dailyBonus();
        }
    }

    void dailyBonus()
    {
        SaveLoad.gameData.trend.generateNewTrend();
        SaveLoad.gameData.player.addTicket(Player.numberOfdailyTickets);
        SaveLoad.gameData.player.addCash(Player.numberOfdailyCash);
        SaveLoad.save();
        Interface.topPanel.updateTrendIcon();
        Interface.messagePanel.Set(language.dailyMessagePart1 + Player.numberOfdailyTickets + language.dailyMessagePart2 + ConvertMoney(Player.numberOfdailyCash) + language.dailyMessagePart3 + SaveLoad.gameData.trend.type);
        Interface.messagePanel.ShowPanel();
    }

    /// <summary>
    /// Groups the digits in threes by a space: 10000 gives "10 000".
    /// </summary>
    public static string ConvertMoney(int money)
    {
        return money.ToString("#,0", moneyFormat);
    }
}
