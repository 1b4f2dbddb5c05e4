/*
 * Runs the first-launch tutorial as a fixed script. init blocks the screen and top bar and builds
 * an ordered list of step delegates; each call to nextStep runs the step at the shared static
 * index and moves the index on. A step advances when a message panel closes, when a highlighted
 * button is clicked, or when outside code such as TutorialAuction calls nextStep. init must run
 * before nextStep, because nextStep reads the list it builds. Once every step has run, the next
 * call finishes the tutorial.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.UI;

public class Tutorial
{
    /// <summary>
    /// A step takes no arguments and returns nothing; it only changes UI state and wires up
    /// whatever will call nextStep next.
    /// </summary>
    private delegate void TutorialStep();
    /// <summary>
    /// Index of the next step to run. It starts at 0 and is shared by every caller of nextStep.
    /// </summary>
    static int step = 0;
    static List<TutorialStep> steps;

    /// <summary>
    /// The transform the current step highlights. Each highlighting step reassigns it before
    /// handing it to SetBlocker.
    /// </summary>
    public static Transform tutorialObject = null;
    public static Transform setNameObject;


    /// <summary>
    /// Runs steps[step] and then increments, so with N steps, calls 1 to N run steps 0 to N-1. Call
    /// N+1 finds step == Count and runs completed instead.
    /// </summary>
    public static void nextStep()
    {
        if (step < steps.Count)
        {
            steps[step]();
            step++;
        }
        else
        {
            completed();
        }
    }

    /// <summary>
    /// Records completion in the settings, saves so the flag persists, hides the blocker overlay
    /// and only then starts in-app purchases.
    /// </summary>
    static void completed()
    {
        SaveLoad.gameData.settings.completeTutorial();
        SaveLoad.save();
        Interface.tutorialBlocker.gameObject.SetActive(false);
        InAppPurchase.instance.startIAP();
    }

    /// <summary>
    /// Wraps nextStep as a UnityAction so message panels and Button.onClick can use it as a
    /// callback. Each call returns a new delegate.
    /// </summary>
    static UnityAction nextStepUnityAction()
    {
        return delegate()
        {
            nextStep();
        };
    }

    /// <summary>
    /// Only fills the list and runs no step, so the caller must call nextStep once to show the
    /// first message. The order of the Add calls is the order of the tutorial.
    /// </summary>
    public static void init()
    {
        Interface.BlockScreen(true);
        Interface.BlockTopBar(true);
        steps = new List<TutorialStep>();

        steps.Add(delegate()
        {
            // The menu animator stays off for the whole tutorial and is switched back on in the
            // final step.
            Interface.menuPanel.animator.enabled = false;
            // Opens an auction for the first car in Car's list. A later step uses the second car.
            Interface.auctionChoosePanel.newAuction(Car.getAllCarsReadOnly()[0], false);
            Interface.messagePanel.Set(GameController.language.tutorial_10, nextStepUnityAction());
            Interface.messagePanel.ShowPanel();
        });

        steps.Add(delegate()
        {
            // The name panel gets nextStep as its callback. Input blocking turns on here and is
            // turned off in the next step, after the name is set.
            Interface.setNamePanel.SetName(nextStepUnityAction());
            Interface.raycastBlockInput.gameObject.SetActive(true);
            Interface.setNamePanel.ShowPanel();
        });

        steps.Add(delegate()
        {
            Interface.raycastBlockInput.gameObject.SetActive(false);
            // Reads the nickname the previous step just stored and places it between two language
            // strings.
            Interface.messagePanel.Set(GameController.language.tutorial_name1 + SaveLoad.gameData.player.nickname + GameController.language.tutorial_name2, nextStepUnityAction());
            Interface.messagePanel.ShowPanel();
        });

        steps.Add(delegate()
        {

            // The paths are relative to the top panel. If FindChild finds no child it returns
            // null, and the GetComponent call on it then throws.
            tutorialObject = Interface.topPanel.transform.FindChild("CashImage/CashCount").GetComponent<Transform>();
            Interface.messagePanel.Set(GameController.language.tutorial_20, nextStepUnityAction());
            Interface.messagePanel.ShowPanel();
            Interface.tutorialBlocker.SetBlocker(false, tutorialObject);
        });

        steps.Add(delegate()
        {
            tutorialObject = Interface.topPanel.transform.FindChild("TrendIcon").GetComponent<Transform>();
            Interface.messagePanel.Set(GameController.language.tutorial_21, nextStepUnityAction());
            Interface.messagePanel.ShowPanel();
            Interface.tutorialBlocker.SetBlocker(false, tutorialObject);
        });

        steps.Add(delegate()
        {
            tutorialObject = Interface.topPanel.transform.FindChild("TicketsImage/TicketCount").GetComponent<Transform>();
            Interface.messagePanel.Set(GameController.language.tutorial_22, nextStepUnityAction());
            Interface.messagePanel.ShowPanel();
            Interface.tutorialBlocker.SetBlocker(false, tutorialObject);
        });

        steps.Add(delegate()
        {
            // Steps that wait for a click pass true to SetBlocker and register nextStep on the
            // highlighted button. Steps that only explain an element pass false and advance when
            // the message closes.
            tutorialObject = Interface.auctionChoosePanel.transform.Find("NextAuctionButton").GetComponent<Transform>();
            tutorialObject.GetComponent<Button>().onClick.AddListener(nextStepUnityAction());
            Interface.tutorialBlocker.SetBlocker(true, tutorialObject);
        });


        //buy first car
        steps.Add(delegate()
        {
            // Runs after NextAuctionButton is clicked. It calls RemoveListener and then opens the
            // second car's auction with true as the second argument, where the first auction
            // passed false.
            Interface.auctionChoosePanel.transform.Find("NextAuctionButton").GetComponent<Button>().onClick.RemoveListener(nextStepUnityAction());
            Interface.auctionChoosePanel.newAuction(Car.getAllCarsReadOnly()[1], true);
            Interface.messagePanel.Set(GameController.language.tutorial_40, nextStepUnityAction());
            Interface.messagePanel.ShowPanel();
        });

        steps.Add(delegate()
        {
            // Waits for the player to click StartAuctionButton, which is cut out of the blocker.
            tutorialObject = Interface.auctionChoosePanel.transform.Find("StartAuctionButton").GetComponent<Transform>();
            tutorialObject.GetComponent<Button>().onClick.AddListener(nextStepUnityAction());
            Interface.tutorialBlocker.SetBlocker(true, tutorialObject);
        });


        steps.Add(delegate()
        {
            Interface.auctionChoosePanel.transform.Find("StartAuctionButton").GetComponent<Button>().onClick.RemoveListener(nextStepUnityAction());
            // Once the auction starts, the next click the tutorial waits for is on the auction's
            // TradeButton.
            tutorialObject = Interface.auctionPanel.transform.Find("TradeButton").GetComponent<Transform>();
            tutorialObject.GetComponent<Button>().onClick.AddListener(nextStepUnityAction());
            Interface.tutorialBlocker.SetBlocker(true, tutorialObject);
        });


        // This step and the ones down to the OkButton step show no message. The auction-panel
        // steps among them add no listener, so they advance only when something else calls
        // nextStep, such as TutorialAuction during its loop and at its end.
        steps.Add(delegate()
        {
            Interface.BlockScreen(true);
            Interface.BlockTopBar(true);
        });

        steps.Add(delegate()
        {
            // Highlights TradeButton again. The listener added two steps earlier still calls
            // nextStep when it is clicked.
            tutorialObject = Interface.auctionPanel.transform.Find("TradeButton").GetComponent<Transform>();
            Interface.tutorialBlocker.SetBlocker(true, tutorialObject);
        });


        steps.Add(delegate()
        {
            Interface.BlockScreen(true);
            Interface.BlockTopBar(true);
        });

        steps.Add(delegate()
        {
            tutorialObject = Interface.auctionPanel.transform.Find("TradeButton").GetComponent<Transform>();
            Interface.tutorialBlocker.SetBlocker(true, tutorialObject);
        });

        steps.Add(delegate()
        {
            // Calls RemoveListener on TradeButton and blocks the screen again until the auction's
            // end calls nextStep.
            Interface.auctionPanel.transform.Find("TradeButton").GetComponent<Button>().onClick.RemoveListener(nextStepUnityAction());
            Interface.BlockScreen(true);
            Interface.BlockTopBar(true);
        });



        steps.Add(delegate()
        {
            // Waits for the OK button on the win panel.
            tutorialObject = Interface.winAuctionPanel.transform.Find("OkButton").GetComponent<Transform>();
            tutorialObject.GetComponent<Button>().onClick.AddListener(nextStepUnityAction());
            Interface.tutorialBlocker.SetBlocker(true, tutorialObject);
        });

        steps.Add(delegate()
        {
            // Highlights the whole top panel while explaining it. Passing false means the message,
            // not a click, advances the tutorial.
            tutorialObject = Interface.topPanel.GetComponent<Transform>();
            Interface.tutorialBlocker.SetBlocker(false, tutorialObject);
            Interface.messagePanel.Set(GameController.language.tutorial_70, nextStepUnityAction());
            Interface.messagePanel.ShowPanel();
        });

        steps.Add(delegate()
        {
            tutorialObject = Interface.topPanel.GetComponent<Transform>();
            // Relies on the top panel carrying a Button component. If it has none, GetComponent
            // returns null and the AddListener call throws.
            tutorialObject.GetComponent<Button>().onClick.AddListener(nextStepUnityAction());
            Interface.tutorialBlocker.SetBlocker(true, tutorialObject);
        });

        steps.Add(delegate()
        {
            Interface.topPanel.GetComponent<Button>().onClick.RemoveListener(nextStepUnityAction());
            // Next the player must open the parking screen from the menu.
            tutorialObject = Interface.menuPanel.transform.Find("MenuButtonParking").GetComponent<Transform>();
            tutorialObject.GetComponent<Button>().onClick.AddListener(nextStepUnityAction());
            Interface.tutorialBlocker.SetBlocker(true, tutorialObject);
        });

        steps.Add(delegate()
        {
            Interface.menuPanel.transform.Find("MenuButtonParking").GetComponent<Button>().onClick.RemoveListener(nextStepUnityAction());
            // Hides the blocker entirely while the message is shown over the parking screen.
            Interface.tutorialBlocker.gameObject.SetActive(false);
            Interface.messagePanel.Set(GameController.language.tutorial_80, nextStepUnityAction());
            Interface.messagePanel.ShowPanel();
        });

        steps.Add(delegate()
        {
            // Targets the first entry in the parking list. GetChild(0) throws if the list content
            // has no children.
            tutorialObject = Interface.parkingPanel.transform.Find("Scroll View/Viewport/Content").GetChild(0).Find("ParkingPanelItem/RepairButton").GetComponent<Transform>();
            tutorialObject.GetComponent<Button>().onClick.AddListener(nextStepUnityAction());
            Interface.tutorialBlocker.SetBlocker(true, tutorialObject);
        });

        steps.Add(delegate()
        {
            Interface.parkingPanel.transform.Find("Scroll View/Viewport/Content").GetChild(0).Find("ParkingPanelItem/RepairButton").GetComponent<Button>().onClick.RemoveListener(nextStepUnityAction());

            Interface.tutorialBlocker.gameObject.SetActive(false);
            Interface.messagePanel.Set(GameController.language.tutorial_82, nextStepUnityAction());
            Interface.messagePanel.ShowPanel();
        });

        //repair first car
        steps.Add(delegate()
        {
            // Stops and disables scrolling so GarageItem (0) stays under the blocker's cut-out.
            // The step advances through the question panel's YesButton, not the highlighted item;
            // scrolling is re-enabled in the next step.
            Interface.repairGaragePanel.GetComponent<ScrollRect>().StopMovement();
            Interface.repairGaragePanel.GetComponent<ScrollRect>().enabled = false;
            Interface.questionPanel.transform.Find("YesButton").GetComponent<Button>().onClick.AddListener(nextStepUnityAction());
            tutorialObject = Interface.repairGaragePanel.transform.Find("Viewport/Content/GarageItem (0)").GetComponent<Transform>();
            Interface.tutorialBlocker.SetBlocker(true, tutorialObject);
        });

        steps.Add(delegate()
        {
            Interface.questionPanel.transform.Find("YesButton").GetComponent<Button>().onClick.RemoveListener(nextStepUnityAction());
            Interface.repairGaragePanel.GetComponent<ScrollRect>().enabled = true;
            // Input is blocked while this message is shown and unblocked in the following step.
            Interface.raycastBlockInput.gameObject.SetActive(true);
            Interface.tutorialBlocker.gameObject.SetActive(false);
            Interface.messagePanel.Set(GameController.language.tutorial_81, nextStepUnityAction());
            Interface.messagePanel.ShowPanel();
        });

        steps.Add(delegate()
        {
            Interface.raycastBlockInput.gameObject.SetActive(false);
            // Waits for the sell button on the first parked car.
            tutorialObject = Interface.parkingPanel.transform.Find("Scroll View/Viewport/Content").GetChild(0).Find("ParkingPanelItem/SoldButton").GetComponent<Transform>();
            tutorialObject.GetComponent<Button>().onClick.AddListener(nextStepUnityAction());
            Interface.tutorialBlocker.SetBlocker(true, tutorialObject);
        });

        steps.Add(delegate()
        {
            // Adds a listener on the win panel's OK button without highlighting it, and hides the
            // blocker.
            Interface.winAuctionPanel.transform.Find("OkButton").GetComponent<Button>().onClick.AddListener(nextStepUnityAction());
            Interface.tutorialBlocker.gameObject.SetActive(false);
        });

        steps.Add(delegate()
        {
            Interface.winAuctionPanel.transform.Find("OkButton").GetComponent<Button>().onClick.RemoveListener(nextStepUnityAction());
            tutorialObject = Interface.topPanel.GetComponent<Transform>();
            // Highlights the top panel with no message and no listener of its own.
            Interface.tutorialBlocker.SetBlocker(false, tutorialObject);

        });

        steps.Add(delegate()
        {
            tutorialObject = Interface.topPanel.GetComponent<Transform>();
            Interface.tutorialBlocker.SetBlocker(false, tutorialObject);
            Interface.messagePanel.Set(GameController.language.tutorial_83, nextStepUnityAction());
            Interface.messagePanel.ShowPanel();
        });


        steps.Add(delegate()
        {
            // Same top-panel click as before, this time leading to the tickets menu button.
            tutorialObject = Interface.topPanel.GetComponent<Transform>();
            tutorialObject.GetComponent<Button>().onClick.AddListener(nextStepUnityAction());
            Interface.tutorialBlocker.SetBlocker(true, tutorialObject);
        });

        steps.Add(delegate()
        {
            Interface.topPanel.GetComponent<Button>().onClick.RemoveListener(nextStepUnityAction());
            tutorialObject = Interface.menuPanel.transform.Find("MenuButtonBuyTickets").GetComponent<Transform>();
            tutorialObject.GetComponent<Button>().onClick.AddListener(nextStepUnityAction());
            Interface.tutorialBlocker.SetBlocker(true, tutorialObject);
        });

        steps.Add(delegate()
        {
            // The final step. Its message closes through nextStep, which then finds step == Count
            // and runs completed. It also re-enables the menu animator that the first step
            // disabled.
            Interface.menuPanel.transform.Find("MenuButtonBuyTickets").GetComponent<Button>().onClick.RemoveListener(nextStepUnityAction());
            Interface.tutorialBlocker.gameObject.SetActive(false);
            Interface.messagePanel.Set(GameController.language.tutorial_100, nextStepUnityAction());
            Interface.messagePanel.ShowPanel();
            Interface.menuPanel.animator.enabled = true;

        });
    }
}
