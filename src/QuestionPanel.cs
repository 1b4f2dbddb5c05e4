/*
 * Yes/no confirmation dialog. Set stores the question and the action to run on yes, and ShowPanel
 * blocks the screen and top bar and animates in. Yes starts the hide animation and then runs the
 * action. No runs HideSilent, which closes the dialog at once, lifts both blocks and skips the
 * action.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestionPanel : MonoBehaviour
{
    [System.NonSerialized]
    public Animator animator;
    [System.NonSerialized]
    public ScrollRect scrollRect;

    public Text text;
    Button buttonYes;
    Button buttonNo;

    /// <summary>
    /// Action run by Yes; a null value means Yes only closes the dialog.
    /// </summary>
    UnityEngine.Events.UnityAction okEvent;

    public bool active { get; private set; }

    void Awake()
    {
        text = transform.Find("MessageText").GetComponent<Text>();
        buttonYes = transform.Find("YesButton").GetComponent<Button>();
        buttonNo = transform.Find("NoButton").GetComponent<Button>();
        buttonYes.onClick.AddListener(() =>
            {
                OnOK();
            }
        );
        buttonNo.onClick.AddListener(() =>
        {
            HideSilent();
        }
        );


        animator = GetComponent<Animator>();
        gameObject.SetActive(false);
        active = false;
    }

    public void ShowPanel()
    {
        active = true;
        gameObject.SetActive(true);
        Interface.BlockScreen(true);
        Interface.BlockTopBar(true);
        animator.SetBool("state", true);
    }

    public void HidePanel()
    {
        active = false;
        // Leaves both blockers on; only HideSilent lifts them.
        animator.SetBool("state", false);
    }

    public void HideSilent()
    {
        active = false;
        gameObject.SetActive(false);
        Interface.BlockScreen(false);
        Interface.BlockTopBar(false);
    }

    public void Set(string msg, UnityEngine.Events.UnityAction customEvent = null)
    {
        text.text = msg;
        okEvent = customEvent;
    }

    public void SetName(UnityEngine.Events.UnityAction customEvent = null)
    {
        // Swaps only the action; the question text stays.
        okEvent = customEvent;
    }

    public void OnOK()
    {
        HidePanel();
        if (okEvent != null)
            okEvent();
    }

    public void SetScroll()
    {
        if (scrollRect == null)
        {
            return;
        }
        scrollRect.movementType = ScrollRect.MovementType.Elastic;
    }
}
