/*
 * Bottom exit bar, shown and hidden through the Animator bool "state". ExitPanel reopens the menu
 * and closes the oldest panel in PanelMain.showed.
 */
using UnityEngine;
using UnityEngine.UI;

public class BottomExitPanel : MonoBehaviour
{
    [System.NonSerialized]
    public Animator animator;

    [HideInInspector]
    public Button back;

    public void Awake()
    {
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
        gameObject.SetActive(true);
        animator.SetBool("state", true);
    }

    public void HidePanel()
    {
        animator.SetBool("state", false);
    }

    public void ExitPanel()
    {
        gameObject.SetActive(false);
        Interface.menuPanel.ShowPanel();
        // Index 0 is the oldest listed panel, so the list must not be empty here.
        PanelMain.showed[0].HidePanel();
        PanelMain.showed.RemoveAt(0);
        HidePanel();
    }
}
