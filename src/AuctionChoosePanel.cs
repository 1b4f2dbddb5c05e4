using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Panel do prowadzenia aukcji
/// Aktywowany w widoku na targowisko
/// </summary>
public class AuctionChoosePanel:PanelMain
{
    /// <summary>
    /// Static, so both queues outlive the panel object and are shared by every instance.
    /// </summary>
    public static List<Auction> actualAuctionList = new List<Auction>();
    /// <summary>
    /// Upcoming auctions; the first Start fills it with 5 and each skip removes one and adds one,
    /// keeping 5.
    /// </summary>
    public static List<Auction> auctionList = new List<Auction>();
    /// <summary>
    /// Obrazek auta w ofercie
    /// </summary>
    public Image carImage;

    /// <summary>
    /// Photo slots for LoadGallery. RefreshAuctionGallery and Start loop over auctionList, so
    /// nextAuctionsItems needs at least as many entries.
    /// </summary>
    public List<GameObject> galleryItems = new List<GameObject>();
    public List<GameObject> nextAuctionsItems = new List<GameObject>();

    /// <summary>
    /// Nazwa auta w ofercie
    /// </summary>
    private Text carNameText;
    /// <summary>
    /// Stan auta w ofercie
    /// </summary>
    private Text carConditionText;
    /// <summary>
    /// Zaczynacja wartość oferty
    /// </summary>
    private Text startBidText;
    private Text noAuctionText;
    private Text nextAuctionText;
    /// <summary>
    /// Przycisk pomijania oferty
    /// </summary>
    private Button skipAuctionButton;
    /// <summary>
    /// Przycisk do rozpoczenia oferty
    /// </summary>
    private Button beginAuctionButton;
    /// <summary>
    /// Obrazek dla przycisku, zmienia się w zależności od tego czy gracz ma wystarczająco dużo gotówki i biletów
    /// </summary>
    private Image beginAuctionIcon;
    /// <summary>
    /// Widok do galerii w ofercie
    /// </summary>
    private RectTransform galleryContent;
    /// <summary>
    /// Widok do następnych przedmiotów w aukcji
    /// </summary>
    private RectTransform auctionMiniaturesContent;


    private Auction auction;
    /// <summary>
    /// Automatyczne ustawienie global - zamiast przypisywać reklamy do każdego prefaba, dodaj reklamy tu, podepnij w Unity i voila ;)
    /// </summary>
    [SerializeField]
    private AdsController adsController;

    /// <summary>
    /// The child paths must match the prefab hierarchy, or GetComponent on a null result throws.
    /// </summary>
    private void Start()
    {
        carNameText = transform.FindChild("CarFullNameText").GetComponent<Text>();
        carConditionText = transform.FindChild("DamageIcon/DamageText").GetComponent<Text>();
        carImage = transform.FindChild("CarImage").GetComponent<Image>();
        startBidText = transform.FindChild("TotalTrade").GetComponent<Text>();
        skipAuctionButton = transform.FindChild("NextAuctionButton").GetComponent<Button>();
        beginAuctionButton = transform.FindChild("StartAuctionButton").GetComponent<Button>();
        beginAuctionIcon = transform.FindChild("StartAuctionButton/Icon").GetComponent<Image>();
        galleryContent = transform.FindChild("CarGallery/Viewport/Content/GalleryItem/").GetComponent<RectTransform>();
        auctionMiniaturesContent = transform.FindChild("CarAuctions/Viewport/Content").GetComponent<RectTransform>();
        noAuctionText = transform.FindChild("CarAuctions/Viewport/NoAuctionsText").GetComponent<Text>();
        nextAuctionText = transform.FindChild("NextAuctionText").GetComponent<Text>();
        nextAuctionText.text = GameController.language.nextAuction;
        noAuctionText.text = GameController.language.noAuctions;


        // Order matters: the head of the upcoming queue must move into the current list before it
        // is removed, and the refill must happen before the thumbnails are refreshed.
        skipAuctionButton.onClick.AddListener(()=> 
        {
            MoveItem();
            DeleteAuctionItem();
            AddAuctionItem();
            RefreshAuctionGallery();

            ShowNewAuctionFromItem();
        });
        beginAuctionButton.onClick.AddListener(()=> 
        {
            beginAuction();
        });


        // Fills the upcoming queue first so MoveItem has an auction at index 0; a queue kept from an
        // earlier panel is used as it is.
        if (auctionList.Count == 0)
            AddAuction();
        RefreshAuctionGallery();

        MoveItem();
        DeleteAuctionItem();
        AddAuctionItem();
        RefreshAuctionGallery();

        ShowNewAuctionFromItem();

        if (auctionList.Count <= 0)
        {
            for (int i=0;i< nextAuctionsItems.Count;i++)
            {
                nextAuctionsItems[i].SetActive(false);
            }
            noAuctionText.enabled = true;
        }
        else
        {
            // Needs nextAuctionsItems to have at least auctionList.Count entries.
            for (int i = 0; i < auctionList.Count; i++)
            {
                nextAuctionsItems[i].SetActive(true);
            }
            noAuctionText.enabled = false;
        }

        // Fails with NullReferenceException if adsController is not set in the inspector.
        adsController.ShowInterstitialAd();
        adsController.ShowBannerAd();
    }

    /// <summary>
    /// A null car picks a random model; the chosen model is wrapped in a new Car, and so is a
    /// passed one.
    /// </summary>
    public void newAuction(Car car = null, Boolean tutorialAuction = false)
    {
        if (car == null)
        {
            auction = new Auction(new Car(Car.getAllCarsReadOnly()[UnityEngine.Random.Range(0, Car.getAllCarsReadOnly().Count)]));
        }
        else
        {
            if (tutorialAuction)
                auction = new TutorialAuction(new Car(car));
            else
                auction = new Auction(new Car(car));

        }
        carNameText.text = auction.car.brandName + " " + auction.car.modelName;
        carConditionText.text = auction.car.condition + "%";
        startBidText.text = GameController.ConvertMoney(auction.currentBid) + " $";
        carImage.sprite = auction.car.getPicture();
        LoadGallery(auction.car.carID);
    }

    /// <summary>
    /// Requires actualAuctionList to hold at least one auction.
    /// </summary>
    private void ShowNewAuctionFromItem()
    {
        auction = new Auction(actualAuctionList[0].car);
        carNameText.text = actualAuctionList[0].car.brandName + " " + actualAuctionList[0].car.modelName;
        carConditionText.text = actualAuctionList[0].car.condition + "%";
        startBidText.text = GameController.ConvertMoney(actualAuctionList[0].currentBid) + " $";
        carImage.sprite = actualAuctionList[0].car.getPicture();

        // A second check on the start button; Update redoes it every frame with the bid increment
        // added.
        if (SaveLoad.gameData.player.cash < actualAuctionList[0].currentBid || SaveLoad.gameData.player.ticket < 1)
        {
            beginAuctionButton.interactable = false;
            beginAuctionIcon.sprite = PicturesDictionary.getValue(PicturesKey.UI_StartAuction_NonActive);
        }
        else
        {
            beginAuctionButton.interactable = true;
            beginAuctionIcon.sprite = PicturesDictionary.getValue(PicturesKey.UI_StartAuction_Active);
        }

        LoadGallery(actualAuctionList[0].car.carID);
    }

    /// <summary>
    /// Each call adds one distinct model, so 5 calls need at least 5 models not already queued.
    /// </summary>
    private void AddAuction(int numberOfAuctions = 5)
    {
        for (int i=0;i< numberOfAuctions;i++)
        {
            AddAuctionItem();
        }
    }

    /// <summary>
    /// Dodaje losowy model auta do aukcji
    /// </summary>
    private void AddAuctionItem()
    {

        // Retries until a model not already in auctionList is drawn; if every model is already
        // queued this never ends.
        while (true)
        {

            bool notInList = true;
            Car c = Car.getAllCarsReadOnly()[UnityEngine.Random.Range(0, Car.getAllCarsReadOnly().Count)];

            foreach (Auction a in auctionList)
            {
                if (a.car.carID == c.carID)
                {
                    notInList = false;
                    break;
                }      
            }

            if (notInList)
            {
                auctionList.Add(new Auction(new Car(c)));
                break;
            }
        }
    }

    private void MoveItem()
    {
        // When the list is not empty it keeps its size: one out at the front, one in at the back.
        if (actualAuctionList.Count > 0)
        {
            actualAuctionList.RemoveAt(0);
            actualAuctionList.Add(auctionList[0]);
        }
        else
        {
            actualAuctionList.Add(auctionList[0]);
        }
    }
    private void DeleteAuctionItem()
    {
        // Throws ArgumentOutOfRangeException when auctionList is empty.
        auctionList.RemoveAt(0);
    }

    private void RefreshAuctionGallery()
    {
        for (int i=0;i< auctionList.Count;i++)
        {
            nextAuctionsItems[i].GetComponent<Image>().sprite = auctionList[i].car.getPicture();
        }
    }

    /// <summary>
    /// For carID 3 and i 1 the path is "Car Rust Gallery/Photos/3/Car_Rust_3_1"; a missing photo
    /// leaves the slot with a null sprite.
    /// </summary>
    private void LoadGallery(int carID)
    {
        for (int i = 0; i < galleryItems.Count; i++)
        {
            galleryItems[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("Car Rust Gallery/Photos/" + carID + "/Car_Rust_" + carID + "_" + i);
        }
    }

    /// <summary>
    /// Funkcja do prowadzenia aukcji. ustawia zmienną auction w Interface i wyłącza widok na targowisko oraz włącza widok na prawdziwą aukcję 
    /// </summary>
    private void beginAuction()
    {
        // The auction is handed over before this panel is hidden, so the auction panel gets the
        // auction shown here.
        this.gameObject.SetActive(false);
        Interface.auctionPanel.ShowPanel();
        Interface.auctionPanel.setAuction(auction);
        Interface.auctionChoosePanel.HidePanel();
        Interface.BlockTopBar(true);
    }

    public override void ShowPanel()
    {
        base.ShowPanel();
    }

    public override void HidePanel()
    {
        base.HidePanel();
    }

    /// <summary>
    /// Runs every frame, so cash or ticket changes update the button; the player needs enough cash
    /// for the first raise (currentBid + bidIncrement) and at least one ticket. Relies on auction
    /// having been set in Start.
    /// </summary>
    private void Update()
    {
        if (SaveLoad.gameData.player.cash < auction.currentBid + auction.bidIncrement || SaveLoad.gameData.player.ticket < 1)
        {
            beginAuctionButton.interactable = false;
            beginAuctionIcon.sprite = PicturesDictionary.getValue(PicturesKey.UI_StartAuction_NonActive);
        }
        else
        {
            beginAuctionButton.interactable = true;
            beginAuctionIcon.sprite = PicturesDictionary.getValue(PicturesKey.UI_StartAuction_Active);
        }
    }
}
