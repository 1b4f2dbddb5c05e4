using UnityEngine;

/// <summary>
/// Ticket purchase panel with only the base show and hide behaviour.
/// </summary>
public class BuyTicketsPanel : PanelMain
{
    public override void Awake()
    {
        base.Awake();
    }
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public override void ShowPanel()
    {
        base.ShowPanel();
    }

    public override void HidePanel()
    {
        base.HidePanel();
    }
}
