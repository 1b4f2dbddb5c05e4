/*
 * The host's part, in place of the engine's scene file: builds the object tree that the scripts
 * look up, with their components, inspector fields and button targets.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Sdkbox;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>
    /// One price for each ticket pack, by index: index i gives product id tickets_pack_(i+1), so
    /// "$0.99" is tickets_pack_1. The same array sets both the store catalogue below and the Offer1
    /// to Offer6 buttons, so their ids always match.
    /// </summary>
    static readonly string[] ticketPrices = { "$0.99", "$1.99", "$3.49", "$5.99", "$9.99", "$17.99" };

    public static List<GameObject> build()
    {
        GameObject gameController = new GameObject("GameController");
        gameController.AddComponent<GameController>();

        GameObject audio = new GameObject("AudioController");
        AudioController audioController = audio.AddComponent<AudioController>();
        // AudioController looks a source up by (int)key, so the sources must be added in
        // AudioKey's declaration order, which Enum.GetValues gives. Each source sits on its own
        // child named after its key.
        foreach (AudioKey key in Enum.GetValues(typeof(AudioKey)))
        {
            AudioSource source = add<AudioSource>(audio, key.ToString());
            // Only the two themes and the timer repeat; the other sounds play once.
            source.loop = key == AudioKey.MenuTheme || key == AudioKey.AuctionTheme || key == AudioKey.Timer;
            audioController.sources.Add(source);
        }

        GameObject purchase = new GameObject("InAppPurchase");
        InAppPurchase inAppPurchase = purchase.AddComponent<InAppPurchase>();
        inAppPurchase.iap = add<IAP>(purchase, "IAP");
        inAppPurchase.ticketOffers = new List<TicketOffer>();
        for (int i = 0; i < ticketPrices.Length; i++)
        {
            inAppPurchase.iap.products.Add(new Product { id = "tickets_pack_" + (i + 1), price = ticketPrices[i] });
        }
        inAppPurchase.iap.onProductRequestSuccess = inAppPurchase.onProductRequestSuccess;
        inAppPurchase.iap.onSuccess = inAppPurchase.onSuccess;
        inAppPurchase.iap.onFailure = inAppPurchase.onFailure;

        GameObject ads = new GameObject("AdsController");
        AdsController adsController = ads.AddComponent<AdsController>();
        adsController.bannerAdUnitId = "auction-choice-banner";
        adsController.interstitialAdUnitId = "auction-choice-interstitial";

        GameObject ui = new GameObject("Interface");
        ui.AddComponent<Interface>();

        GameObject top = child(ui, "TopPanel");
        // An empty path puts the button on the top panel itself, since child returns the parent
        // for a path with no names.
        button(top, "", top.AddComponent<TopPanel>().OnMenuPanel);
        add<Text>(top, "CashImage/CashCount");
        add<Text>(top, "TicketsImage/TicketCount");
        add<Image>(top, "TrendIcon");

        AuctionChoosePanel auctionChoosePanel = panel<AuctionChoosePanel>(ui, "AuctionChoosePanel");
        GameObject choose = auctionChoosePanel.gameObject;
        texts(choose, "CarFullNameText", "TotalTrade", "NextAuctionText", "DamageIcon/DamageText", "CarAuctions/Viewport/NoAuctionsText");
        add<Image>(choose, "CarImage");
        button(choose, "NextAuctionButton", null);
        button(choose, "StartAuctionButton", null);
        add<Image>(choose, "StartAuctionButton/Icon");
        // Five gallery photos and five upcoming-auction entries. Their shared parents are made on
        // the first pass and found on later ones, so all five land under one Content.
        for (int i = 0; i < 5; i++)
        {
            GameObject photo = child(choose, "CarGallery/Viewport/Content/GalleryItem/Photo (" + i + ")");
            photo.AddComponent<Image>();
            button(photo, "", null);
            photo.AddComponent<GaleryIcon>();
            auctionChoosePanel.galleryItems.Add(photo);
            GameObject next = child(choose, "CarAuctions/Viewport/Content/Auction (" + i + ")");
            next.AddComponent<Image>();
            auctionChoosePanel.nextAuctionsItems.Add(next);
        }
        // AuctionChoosePanel keeps adsController private, so it is set by reflection as the
        // inspector would.
        inspect(auctionChoosePanel, "adsController", adsController);

        AuctionPanel auctionPanel = panel<AuctionPanel>(ui, "AuctionPanel");
        GameObject auction = auctionPanel.gameObject;
        texts(auction, "CarFullNameText", "TotalTrade", "AuctionerBidText", "DamageIcon/DamageText", "TradeButton/Text");
        add<Image>(auction, "CarImage");
        add<Image>(auction, "AuctionerIcon");
        add<Image>(auction, "TimerImage");
        button(auction, "TradeButton", null);
        for (int i = 0; i < 5; i++)
        {
            // The auction screen's photos are plain images, with no button or GaleryIcon.
            auctionPanel.galleryItems.Add(add<Image>(auction, "CarGallery/Viewport/Content/GalleryItem/Photo (" + i + ")").gameObject);
        }

        ParkingPanel parkingPanel = panel<ParkingPanel>(ui, "ParkingPanel");
        add<Text>(parkingPanel.gameObject, "Scroll View/Viewport/EmptyParkingText");
        child(parkingPanel.gameObject, "Scroll View/Viewport/Content");
        // The row template is built outside the returned roots, so the console player never
        // awakens, updates or shows it by itself.
        parkingPanel.itemPrefab = parkingItem();

        RepairGaragePanel repairGaragePanel = panel<RepairGaragePanel>(ui, "RepairGarrageScrollView");
        repairGaragePanel.gameObject.AddComponent<ScrollRect>();
        // The scroll view's private content field points at the Content object that holds the
        // garage rows.
        inspect(repairGaragePanel, "content", child(repairGaragePanel.gameObject, "Viewport/Content").transform);
        for (int i = 0; i < 5; i++)
        {
            GameObject garage = child(repairGaragePanel.gameObject, "Viewport/Content/GarageItem (" + i + ")");
            GarageItem garageItem = garage.AddComponent<GarageItem>();
            // workshopIndex runs 0 to 4, the row's position in the list.
            garageItem.workshopIndex = i;
            button(garage, "", null);
            texts(garage, "GarageName", "RepairCostIcon/RepairCostText", "RepairPercentIcon/RepairPercentText");
            add<Image>(garage, "GarageIcon");
            // The garage rows are handed to ParkingPanel, not to the panel that holds them.
            parkingPanel.garages.Add(garageItem);
        }

        GameObject tickets = panel<BuyTicketsPanel>(ui, "BuyTicketsPanel").gameObject;
        for (int i = 1; i <= ticketPrices.Length; i++)
        {
            TicketOffer offer = add<TicketOffer>(tickets, "Offer" + i);
            offer.productId = "tickets_pack_" + i;
            // Offers start disabled, with "---" as their price.
            offer.button = button(offer.gameObject, "", null);
            offer.button.interactable = false;
            offer.priceText = add<Text>(offer.gameObject, "PriceText");
            offer.priceText.text = "---";
            inAppPurchase.ticketOffers.Add(offer);
        }

        MenuPanel menuPanel = panel<MenuPanel>(ui, "MenuPanel");
        GameObject menu = menuPanel.gameObject;
        button(menu, "MenuButtonAuction", menuPanel.OnAuction);
        button(menu, "MenuButtonParking", menuPanel.OnParking);
        button(menu, "MenuButtonBuyTickets", menuPanel.OnBuyTickets);
        button(menu, "MenuButtonMusicOnOff", menuPanel.OnMusicOnOff);
        add<Image>(menu, "MenuButtonMusicOnOff/Icon");
        button(menu, "MenuButtonClose", menuPanel.HidePanel);

        BottomExitPanel bottomExitPanel = panel<BottomExitPanel>(ui, "BottomExitPanel");
        button(bottomExitPanel.gameObject, "BackButton", bottomExitPanel.ExitPanel);

        GameObject win = panel<WinAuctionPanel>(ui, "WinAuctionPanel").gameObject;
        add<Text>(win, "MessageText");
        add<Image>(win, "WinnerIcon");
        button(win, "OkButton", null);

        GameObject message = panel<MessagePanel>(ui, "MessagePanel").gameObject;
        add<Text>(message, "MessageText");
        button(message, "OkButton", null);

        GameObject question = panel<QuestionPanel>(ui, "QuestionPanel").gameObject;
        add<Text>(question, "MessageText");
        button(question, "YesButton", null);
        button(question, "NoButton", null);

        SetNamePanel setNamePanel = panel<SetNamePanel>(ui, "SetNamePanel");
        GameObject setName = setNamePanel.gameObject;
        InputField inputField = add<InputField>(setName, "InputField");
        inputField.textComponent = add<Text>(setName, "InputField/NameText");
        // The console player's type command fires onEndEdit one frame after it sets the text,
        // which calls EndOfEdit.
        inputField.onEndEdit.AddListener(setNamePanel.EndOfEdit);
        texts(setName, "InputField/Placeholder", "NameText", "ErrorText");
        button(setName, "OkButton", null);

        add<TutorialBlocker>(ui, "Tutorial Blocker");
        add<Image>(ui, "Tutorial Blocker/Marker").sprite = new Sprite { name = "Marker" };

        foreach (string blocker in new string[] { "RaycastBlockPanel", "RaycastBlockWelcomePanel", "RaycastBlockUp", "RaycastBlockInputName" })
        {
            // Four empty CanvasGroup objects placed directly under Interface.
            add<CanvasGroup>(ui, blocker);
        }

        GameObject title = new GameObject("TitleScreen");
        title.AddComponent<Image>();
        add<Image>(title, "Image");
        TitleScreen titleScreen = title.AddComponent<TitleScreen>();
        titleScreen.sprites = new List<Sprite> { new Sprite { name = "Logo" }, new Sprite { name = "Studio Logo" } };
        // 360 and 2 are per-second rates, set here as the inspector would.
        titleScreen.rotateSpeed = 360f;
        titleScreen.transitionSpeed = 2f;

        // The console player awakens and updates the roots in this order. GameController comes
        // first, so its Awake, which loads the saved data, runs before the Awake of any other
        // root.
        return new List<GameObject> { gameController, audio, purchase, ads, ui, title };
    }

    /// <summary>
    /// The parking lot's row, outside the scene.
    /// </summary>
    static GameObject parkingItem()
    {
        GameObject item = new GameObject("ParkingItem");
        ((RectTransform)item.transform).sizeDelta = new Vector2(0, 100);
        texts(item, "ParkingPanelItem/NameText", "ParkingPanelItem/ValueText", "ParkingPanelItem/DamageIcon/DamageText");
        add<Image>(item, "ParkingPanelItem/CarImage");
        button(item, "ParkingPanelItem/RepairButton", null);
        button(item, "ParkingPanelItem/SoldButton", null);
        return item;
    }

    /// <summary>
    /// The objects along path below parent, made where they are missing; the last one.
    /// </summary>
    static GameObject child(GameObject parent, string path)
    {
        // RemoveEmptyEntries drops blank names, so "" returns parent unchanged and "a//b" is
        // treated as "a/b".
        foreach (string name in path.Split('/', StringSplitOptions.RemoveEmptyEntries))
        {
            // Only direct children are searched by name. Where siblings share a name, the first
            // one is found, so a second object with that name can't be reached this way.
            Transform found = parent.transform.Find(name);
            if (found == null)
            {
                GameObject created = new GameObject(name);
                created.transform.SetParent(parent.transform);
                parent = created;
            }
            else
            {
                parent = found.gameObject;
            }
        }
        return parent;
    }

    static T add<T>(GameObject parent, string path) where T : Component, new()
    {
        // A new component is added on every call, even where the object already has one of that
        // type.
        return child(parent, path).AddComponent<T>();
    }

    static T panel<T>(GameObject parent, string name) where T : Component, new()
    {
        // Each panel gets an Animator, which the console player uses to finish a panel's close
        // clip.
        T panel = add<T>(parent, name);
        panel.gameObject.AddComponent<Animator>();
        return panel;
    }

    static void texts(GameObject parent, params string[] paths)
    {
        foreach (string path in paths)
        {
            add<Text>(parent, path);
        }
    }

    /// <summary>
    /// A button with its blank art, named after it, where it has no picture of its own.
    /// </summary>
    static Button button(GameObject parent, string path, UnityAction target)
    {
        Button button = add<Button>(parent, path);
        // Nothing is added where the object already has an Image. The gallery photos get theirs
        // before their button, so they keep that Image. The top panel has none, so its Image gets
        // a blank sprite named "TopPanel".
        if (button.GetComponent<Image>() == null)
        {
            button.gameObject.AddComponent<Image>().sprite = new Sprite { name = button.name };
        }
        // A null target leaves onClick empty, for buttons whose scripts add their own listeners.
        if (target != null)
        {
            button.onClick.AddListener(target);
        }
        return button;
    }

    /// <summary>
    /// Sets a private [SerializeField] field, as the inspector does.
    /// </summary>
    static void inspect(object target, string field, object value)
    {
        // Only instance fields that are not public and are declared on the target's own class are
        // found. Any other name gives null from GetField, and SetValue on that null throws.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}
