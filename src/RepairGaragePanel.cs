/*
 * Panel that, when shown, moves its scrolling content back to the world origin and exposes that
 * content to other code.
 */
using UnityEngine;

public class RepairGaragePanel : PanelMain
{
    [SerializeField]
    RectTransform content;
    public RectTransform Content { get { return content; } }
    public override void ShowPanel()
    {
        base.ShowPanel();
        content.transform.position = new Vector3(0, 0, 0);
    }

    public override void HidePanel()
    {
        base.HidePanel();
    }
}
