/*
 * Base for animated full panels; showed lists the displayed panels, oldest first. ShowSilent adds
 * a panel once, and HideOldPanel then drops the oldest when two are listed. For example, showing B
 * while [A] is listed leaves [B].
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PanelMain : MonoBehaviour
{
    public static PanelMain panelSelected = null;
    public static PanelMain panelChildSelected = null;
    public static List<PanelMain> showed = new List<PanelMain>();

    [System.NonSerialized]
    public Animator animator;

    [System.NonSerialized]
    public ScrollRect scrollRect;

    [System.NonSerialized]
    public RectTransform rect;

    /// <summary>
    /// Every panel starts inactive after Awake until it is shown.
    /// </summary>
    public virtual void Awake()
    {
        animator = gameObject.GetComponent<Animator>();
        gameObject.SetActive(false);
    }

    void Start()
    {
    }

    void Update()
    {
    }

    public virtual void ShowPanel()
    {
        ShowSilent();
        animator.SetBool("state", true);
    }

    public virtual void ShowSilent()
    {
        gameObject.SetActive(true);
        if (showed.IndexOf(this) == -1)
        {
            showed.Add(this);
            HideOldPanel();
        }
    }

    public virtual void HidePanel()
    {
        // Only animates; the panel stays in showed until HideSilent or HideOldPanel removes it.
        animator.SetBool("state", false);
    }

    public virtual void HideSilent()
    {
        gameObject.SetActive(false);
        showed.Remove(this);
    }

    public virtual void HideOldPanel()
    {
        if (showed.Count > 1)
        {
            showed[0].animator.SetBool("state", false);
            // Deactivated at once, without waiting for the hide animation.
            showed[0].gameObject.SetActive(false);
            showed.RemoveAt(0);
        }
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
