/*
 * Fills the top bar's cash, ticket and trend widgets from saved player data. Start finds the
 * children and fills them once, and other code calls the update methods when the values change.
 */
using UnityEngine;
using UnityEngine.UI;

public class TopPanel : MonoBehaviour
{
    private Text cashText;
    private Text ticketsText;
    private Image trendImage;

    void Start()
    {
        cashText = transform.FindChild("CashImage/CashCount").GetComponent<Text>();
        ticketsText = transform.FindChild("TicketsImage/TicketCount").GetComponent<Text>();
        trendImage = transform.FindChild("TrendIcon").GetComponent<Image>();

        updateCash();
        updateTickets();
        updateTrendIcon();
    }

    public void updateCash()
    {
        // Skips the update when called before Start has looked up the text.
        if (cashText != null)
        {
            cashText.text = GameController.ConvertMoney(SaveLoad.gameData.player.cash);
        }
    }

    public void updateTickets()
    {
        if (ticketsText != null)
        {
            ticketsText.text = SaveLoad.gameData.player.ticket.ToString();
        }
    }

    public void updateTrendIcon()
    {
        // Builds a PicturesKey name from the trend type, for example type X gives "Trend_X".
        // Enum.Parse throws if no such member exists.
        trendImage.sprite = PicturesDictionary.getValue((PicturesKey)System.Enum.Parse(typeof(PicturesKey), "Trend_" + SaveLoad.gameData.trend.type.ToString()));
    }

    /// <summary>
    /// Toggles the menu panel based on its active flag.
    /// </summary>
    public void OnMenuPanel()
    {
        if (Interface.menuPanel.active)
        {
            Interface.menuPanel.HidePanel();
        }
        else
        {
            Interface.menuPanel.ShowPanel();
        }
    }
}
