/*
 * Single-button message dialog. Set stores the text and an optional callback. ShowPanel blocks the
 * screen and top bar and plays the show animation. OK starts the hide animation and then runs the
 * callback.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessagePanel : MonoBehaviour
{
    [System.NonSerialized]
    public Animator animator;
    [System.NonSerialized]
    public ScrollRect scrollRect;

    public Text text;
    Button buttonOK;

    UnityEngine.Events.UnityAction okEvent;

    /// <summary>
    /// True from ShowPanel until HidePanel or HideSilent.
    /// </summary>
    public bool active { get; private set; }

    void Awake()
    {
        text = transform.Find("MessageText").GetComponent<Text>();
        buttonOK = transform.Find("OkButton").GetComponent<Button>();
        buttonOK.onClick.AddListener(() =>
        {
            OnOK();
        });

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
        // Only animates and leaves the blockers on. HideSilent, by contrast, deactivates the panel
        // and unblocks at once.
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
        // Replaces only the callback; the current text stays.
        okEvent = customEvent;
    }

    public void OnOK()
    {
        HidePanel();
        // A null callback means OK only closes the dialog.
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
