/*
 * Main menu overlay. Awake collects its five buttons into menuButtons and hides the menu.
 * ShowPanel blocks the screen, syncs the music icon with the saved setting and plays the show
 * animation. Each On... handler opens its target panel together with the bottom exit bar and hides
 * the menu. HidePanel lifts both the screen and top-bar blocks.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MenuPanel : MonoBehaviour
{
    /// <summary>
    /// Keys for menuButtons, one per button found in Awake.
    /// </summary>
    public enum ButtonType
    {
        Auction,
        Parking,
        BuyTickets,
        MusicOnOff,
        Close
    }

    [System.NonSerialized]
    public Animator animator;
    [System.NonSerialized]
    public ScrollRect scrollRect;

    public Dictionary<ButtonType, Button> menuButtons = new Dictionary<ButtonType, Button>();
    

    public bool active;

    Image musicSettingIconsSprite;

    public virtual void Awake()
    {
        // Dictionary.Add throws on a duplicate key, so this filling relies on Awake running once
        // per object.
        menuButtons.Add(ButtonType.Auction, transform.Find("MenuButtonAuction").GetComponent<Button>());
        menuButtons.Add(ButtonType.Parking, transform.Find("MenuButtonParking").GetComponent<Button>());
        menuButtons.Add(ButtonType.BuyTickets, transform.Find("MenuButtonBuyTickets").GetComponent<Button>());
        menuButtons.Add(ButtonType.MusicOnOff, transform.Find("MenuButtonMusicOnOff").GetComponent<Button>());
        menuButtons.Add(ButtonType.Close, transform.Find("MenuButtonClose").GetComponent<Button>());
        musicSettingIconsSprite = transform.Find("MenuButtonMusicOnOff/Icon").GetComponent<Image>();

        animator = GetComponent<Animator>();
        gameObject.SetActive(false);
    }

    void Start()
    {
    }


    void Update()
    {
    }

    public void ShowPanel()
    {
        active = true;
        gameObject.SetActive(true);
        Interface.BlockScreen(true);
        if (SaveLoad.gameData.settings.musicOn)
        {
            musicSettingIconsSprite.sprite = PicturesDictionary.getValue(PicturesKey.UI_Menu_MusicOn);
        }
        else
        {
            musicSettingIconsSprite.sprite = PicturesDictionary.getValue(PicturesKey.UI_Menu_MusicOff);
        }
        animator.SetBool("state", true);
    }

    public void HidePanel()
    {
        active = false;

        // With the Animator disabled no hide animation can play, so the object is switched off
        // directly.
        if (animator.enabled == false)
        {
            gameObject.SetActive(false);
        }
        else
        {
            animator.SetBool("state", false);
        }

        Interface.BlockScreen(false);
        Interface.BlockTopBar(false);
    }

    public void HideSilent()
    {
        active = false;
        gameObject.SetActive(false);
        // Also empties menuButtons; Awake, the only code here that fills it, runs once per object.
        menuButtons.Clear();
    }

    public void OnAuction()
    {
        Interface.auctionChoosePanel.ShowPanel();
        Interface.bottomExitPanel.ShowPanel();
        HidePanel();
    }

    public void OnParking()
    {
        Interface.parkingPanel.ShowPanel();
        Interface.bottomExitPanel.ShowPanel();
        HidePanel();
    }

    public void OnBuyTickets()
    {

        Interface.buyTicketsPanel.ShowPanel();
        Interface.bottomExitPanel.ShowPanel();
        HidePanel();
        // In-app purchasing starts only after the tutorial is done; the tickets panel opens either
        // way.
        if (SaveLoad.gameData.settings.tutorialCompleted == true)
            InAppPurchase.instance.startIAP();
    }

    public void OnMusicOnOff()
    {
        // The icon is chosen from the value just stored. For example, music that was on becomes
        // off and shows the off icon.
        SaveLoad.gameData.settings.setMusicOn(!SaveLoad.gameData.settings.musicOn);
        if (SaveLoad.gameData.settings.musicOn)
        {
            musicSettingIconsSprite.sprite = PicturesDictionary.getValue(PicturesKey.UI_Menu_MusicOn);
        }
        else
        {
            musicSettingIconsSprite.sprite = PicturesDictionary.getValue(PicturesKey.UI_Menu_MusicOff);
        }
    }

    public void SetScroll()
    {
        // Does nothing while scrollRect is null.
        if (scrollRect == null)
        {
            return;
        }
        scrollRect.movementType = ScrollRect.MovementType.Elastic;
    }
}
