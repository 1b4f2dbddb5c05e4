/*
 * Panel with no behaviour of its own: Awake, ShowPanel and HidePanel only forward to PanelMain.
 */
using UnityEngine;

public class AuctionsItemsSelectionsPanel : PanelMain
{
    public override void Awake()
    {
        base.Awake();
    }

    void Start()
    {
    }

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
