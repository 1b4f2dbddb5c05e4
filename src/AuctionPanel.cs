/*
 * Runs the live auction screen. setAuction fills in the car, its condition and its gallery. It
 * then passes Auction.begin three callbacks: one redraws the timer, one redraws the leading bid
 * and bidder, and one finishes the auction. The bid button is found and wired lazily on the first
 * setAuction call, so setAuction must come before Update runs. Each frame, Update weighs the
 * current leader, clickCount and the player's cash against the next bid to enable or disable the
 * button.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class AuctionPanel : PanelMain
{
    /// <summary>
    /// Delay in seconds before the button comes back after another bidder takes the lead. Update
    /// counts it down and restores it to 0.2 once it goes below zero.
    /// </summary>
    public float bisButtonShowTime  = 0.2f;
    Auction auction;
    Text carNameText;
    Text carConditionText;
    Image carImage;
    Text currentBidText;
    Image currentAuctioneerImage;
    Text currentAuctioneerName;
    public List<GameObject> galleryItems = new List<GameObject>();

    Image timerImage;
    Button bidButton;
    public uint clickCount;
    public RectTransform galleryContent;
    public int playerCash;
    public int totalBidValue;
    public bool isWinner;

    void findUI()
    {
        carNameText = transform.FindChild("CarFullNameText").GetComponent<Text>();
        carConditionText = transform.FindChild("DamageIcon/DamageText").GetComponent<Text>();
        carImage = transform.FindChild("CarImage").GetComponent<Image>();
        currentBidText = transform.FindChild("TotalTrade").GetComponent<Text>();
        currentAuctioneerImage = transform.FindChild("AuctionerIcon").GetComponent<Image>();
        currentAuctioneerName = transform.FindChild("AuctionerBidText").GetComponent<Text>();
        timerImage = transform.FindChild("TimerImage").GetComponent<Image>();
        bidButton = transform.FindChild("TradeButton").GetComponent<Button>();
        galleryContent = transform.FindChild("CarGallery/Viewport/Content/GalleryItem/").GetComponent<RectTransform>();
        // Added only once, because findUI runs only while bidButton is still null.
        bidButton.onClick.AddListener(() =>
        {
            auction.bid(Auctioneer.player);
            auction.bidCounter++;
            auction.isWinner = true;
            clickCount++;
        });
    }

    public void setAuction(Auction auction)
    {
        if (bidButton == null)
        {
            findUI();
        }

        this.auction = auction;
        carNameText.text = auction.car.brandName + " " + auction.car.modelName;
        carConditionText.text = auction.car.condition + "%";
        carImage.sprite = auction.car.getPicture();
        LoadGallery(auction.car.carID);
        // Selling the player's own car hides the bid button and blocks the top bar until endEvent.
        if (auction.sellPlayersCar == true)
        {
            bidButton.gameObject.SetActive(false);
            Interface.BlockTopBar(true);
        }
        else
        {
            bidButton.gameObject.SetActive(true);
            bidButton.interactable = true;
            bidButton.transform.FindChild("Text").GetComponent<Text>().text = "+" + GameController.ConvertMoney(auction.bidIncrement) + " $";
        }
        updateBidInfoEvent();
        auction.begin(updateTimerEvent, updateBidInfoEvent, endEvent);
        AudioController.instance.play(AudioKey.StartAuction);
        AudioController.instance.play(AudioKey.AuctionTheme);
        AudioController.instance.play(AudioKey.Timer);
    }

    void LoadGallery(int carID)
    {
        for (int i = 0; i < galleryItems.Count; i++)
        {
            // Slot i loads photo i. For example, carID 7 and slot 2 give "Car Rust
            // Gallery/Photos/7/Car_Rust_7_2". A missing file leaves the slot with a null sprite.
            galleryItems[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("Car Rust Gallery/Photos/" + carID + "/Car_Rust_" + carID + "_" + i);
        }
    }

    void updateTimerEvent()
    {
        timerImage.fillAmount = auction.timeLeft / Auction.startTime;
    }

    void updateBidInfoEvent()
    {
        // This only ever disables the button; Update is what re-enables it. For example, cash 900
        // against a bid of 800 plus an increment of 200 (1000) disables it.
        if (SaveLoad.gameData.player.cash < auction.currentBid + auction.bidIncrement)
            bidButton.interactable = false;
        currentBidText.text = GameController.ConvertMoney(auction.currentBid) + " $";
        currentAuctioneerImage.sprite = PicturesDictionary.getValue(auction.currentAuctioneer.picture);
        currentAuctioneerName.text = auction.currentAuctioneer.nickname + "";
        AudioController.instance.play(AudioKey.Bid);

    }

    void endEvent()
    {
        if (auction.sellPlayersCar == true)Interface.BlockTopBar(false);
        else Interface.auctionChoosePanel.newAuction(null, false);
        bidButton.interactable = false;
        Interface.winAuctionPanel.SetText(auction.car.brandName + " " + auction.car.modelName + GameController.language.soldFor + GameController.ConvertMoney(auction.currentBid) + " $", PicturesDictionary.getValue(auction.currentAuctioneer.picture));
        Interface.winAuctionPanel.ShowPanel();

        AudioController.instance.play(AudioKey.EndAuction);
        AudioController.instance.play(AudioKey.MenuTheme);
        AudioController.instance.Stop(AudioKey.Timer);
    }

    public override void ShowPanel()
    {
        base.ShowPanel();
    }

    public override void HidePanel()
    {
        base.HidePanel();
    }

    void Update()
    {
        isWinner = auction.isWinner;
        totalBidValue = auction.bidCounter * auction.bidIncrement;
        playerCash = SaveLoad.gameData.player.cash;
        // Player leads: before any click, enough cash enables the button. After a click the button
        // stays off, so the player does not bid over their own lead.
        if (auction.currentAuctioneer == Auctioneer.player)
        {
            if (clickCount == 0 && SaveLoad.gameData.player.cash >= auction.currentBid + auction.bidIncrement)
            {
                bidButton.interactable = true;
                auction.isWinner = false;

            }

            else if (clickCount > 0)
                bidButton.interactable = false;

        }
        else
        {
            // Another bidder leads after the player clicked: wait bisButtonShowTime, then clear
            // clickCount and isWinner and re-enable the button. With clickCount at 0, no branch
            // here touches the button.
            if (clickCount > 0 && SaveLoad.gameData.player.cash >= auction.currentBid + auction.bidIncrement)
            {

                bisButtonShowTime -= Time.deltaTime;
                if (bisButtonShowTime < 0)
                {
                    clickCount = 0;
                    auction.isWinner = false;
                    bidButton.interactable = true;
                    bisButtonShowTime = 0.2f;
                }

            }
            else if (SaveLoad.gameData.player.cash < auction.currentBid + auction.bidIncrement)
            {
                // Next bid out of reach: the button stays off and isWinner is cleared.
                bidButton.interactable = false;
                auction.isWinner = false;
            }

        }
    }
}
