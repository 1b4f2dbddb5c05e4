/*
 * Central UI root. Awake looks up each panel and raycast blocker among its children by name and
 * stores them in static fields, so other scripts reach them as Interface.menuPanel and so on. Only
 * the welcome blocker starts active; the others are switched off. BlockScreen and BlockTopBar just
 * toggle the full-screen and top-bar blockers, so both depend on Awake having already run.
 */
using UnityEngine;

/// <summary>
/// Класс центрального объекта интрефейса, содержит все панели,  происходит присвоение им скриптов панелей.
/// </summary>
public class Interface : MonoBehaviour
{

    [System.NonSerialized]
    public Animator animator;

    /// <summary>
    /// Static so any script can toggle it; it stays null until Awake runs.
    /// </summary>
    public static CanvasGroup raycastBlockPanel = null;
    public static CanvasGroup raycastBlockWelcomePanel;
    public static CanvasGroup raycastBlockUp;
    public static CanvasGroup raycastBlockInput;
    public static MenuPanel menuPanel;
    public static AuctionPanel auctionPanel;
    public static AuctionChoosePanel auctionChoosePanel;
    public static AuctionsItemsSelectionsPanel auctionItems;
    public static ParkingPanel parkingPanel;
    public static BuyTicketsPanel buyTicketsPanel;
    public static RepairGaragePanel repairGaragePanel;
    public static TopPanel topPanel;
    public static WinAuctionPanel winAuctionPanel;
    public static TutorialBlocker tutorialBlocker;
    public static MessagePanel messagePanel;
    public static SetNamePanel setNamePanel;
    public static QuestionPanel questionPanel;
    public static BottomExitPanel bottomExitPanel;

    void Awake()
    {

        // If a child with any of these names is missing, the GetComponent call throws and the rest
        // of Awake does not run.
        raycastBlockPanel = transform.Find("RaycastBlockPanel").GetComponent<CanvasGroup>();
        raycastBlockPanel.gameObject.SetActive(false);
        raycastBlockWelcomePanel = transform.Find("RaycastBlockWelcomePanel").GetComponent<CanvasGroup>();
        raycastBlockWelcomePanel.gameObject.SetActive(true);
        raycastBlockUp = transform.Find("RaycastBlockUp").GetComponent<CanvasGroup>();
        raycastBlockUp.gameObject.SetActive(false);
        raycastBlockInput = transform.Find("RaycastBlockInputName").GetComponent<CanvasGroup>();
        raycastBlockInput.gameObject.SetActive(false);

        // Panel scripts are found by object name; the repair panel lives on the object
        // "RepairGarrageScrollView".
        menuPanel = transform.Find("MenuPanel").GetComponent<MenuPanel>();
        auctionPanel = transform.Find("AuctionPanel").GetComponent<AuctionPanel>();
        auctionChoosePanel = transform.Find("AuctionChoosePanel").GetComponent<AuctionChoosePanel>();
        parkingPanel = transform.Find("ParkingPanel").GetComponent<ParkingPanel>();
        buyTicketsPanel = transform.Find("BuyTicketsPanel").GetComponent<BuyTicketsPanel>();
        repairGaragePanel = transform.Find("RepairGarrageScrollView").GetComponent<RepairGaragePanel>();
        topPanel = transform.Find("TopPanel").GetComponent<TopPanel>();
        winAuctionPanel = transform.Find("WinAuctionPanel").GetComponent<WinAuctionPanel>();
        tutorialBlocker = transform.Find("Tutorial Blocker").GetComponent<TutorialBlocker>();
        messagePanel = transform.Find("MessagePanel").GetComponent<MessagePanel>();
        setNamePanel = transform.Find("SetNamePanel").GetComponent<SetNamePanel>();
        questionPanel = transform.Find("QuestionPanel").GetComponent<QuestionPanel>();
        bottomExitPanel = transform.Find("BottomExitPanel").GetComponent<BottomExitPanel>();

    }

    void Start()
    {
    }


    void Update()
    {
    }


    /// <summary>
    /// Блокирует касания экрана
    /// </summary>
    /// <param name="state">с каким состоянием будет блокировка активна или нет</param>
    public static void BlockScreen(bool state)
    {
        // Raises the touch-blocking overlay. MenuPanel, MessagePanel and QuestionPanel switch it
        // on when shown.
        raycastBlockPanel.gameObject.SetActive(state);

    }

    /// <summary>
    /// Блокирует касания верхней панели
    /// </summary>
    /// /// <param name="state">с каким состоянием будет блокировка активна или нет</param>
    public static void BlockTopBar(bool state)
    {
        // Blocks only the top bar. It is used while the player's own car is being sold, and by the
        // menu and the dialogs.
        raycastBlockUp.gameObject.SetActive(state);
    }
}
