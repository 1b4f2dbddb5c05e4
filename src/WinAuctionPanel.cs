using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Result box of an auction: a message box that also shows the winner's picture; OK closes it and
/// shows the auction choice screen.
/// </summary>
public class WinAuctionPanel : MessagePanel
{
    public void SetText(string msg, Sprite winnerPicture)
    {
        Set(msg, () => Interface.auctionChoosePanel.ShowPanel());
        transform.Find("WinnerIcon").GetComponent<Image>().sprite = winnerPicture;
    }
}
