/*
 * Caches references when the object wakes: its own RectTransform and root Image, plus the car,
 * background, special-auction, damage and money elements found under fixed child paths. Start and
 * Update do nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Klasa używana na niewidocznym panelu na targowisku. Reprezentuje pojedynczego samochódwbiorący udział w aukcji
/// </summary>
public class AuctionItem : MonoBehaviour
{
    /// <summary>
    /// NonSerialized stops Unity from saving this field in the prefab, so rect is set only by Awake
    /// and is null before Awake runs.
    /// </summary>
    [NonSerialized]
    public RectTransform rect;
    private Image backgroundImage;
    private Image carBackgroundImage;
    private Image carImage;

    private Image specialAuctionImage;
    private Text damageText;
    private Text moneyText;
    private void Awake()
    {
        rect = GetComponent<RectTransform>();
        backgroundImage = transform.GetComponent<Image>();
        carBackgroundImage = transform.Find("AuctionItem/AuctionSelectiPanelItem/Background").GetComponent<Image>();
        carImage = transform.Find("AuctionItem/AuctionSelectiPanelItem/Car").GetComponent<Image>();
        specialAuctionImage = transform.Find("AuctionItem/AuctionSelectiPanelItem/SpecialAuctionIcon").GetComponent<Image>();
        damageText = transform.Find("AuctionItem/AuctionSelectiPanelItem/DamageIcon/DamageText").GetComponent<Text>();
        moneyText = transform.Find("AuctionItem/AuctionSelectiPanelItem/MoneyIcon/MoneyText").GetComponent<Text>();
    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
