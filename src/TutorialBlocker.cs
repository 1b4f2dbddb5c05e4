using UnityEngine;

/// <summary>
/// Tutorial overlay over the screen with a marker on the control that the current step is about;
/// starts hidden. The marker takes the name of what it marks.
/// </summary>
public class TutorialBlocker : MonoBehaviour
{
    Transform marker;

    void Awake()
    {
        marker = transform.Find("Marker");
        gameObject.SetActive(false);
    }

    /// <summary>
    /// With waitsForClick the target is the one thing left to press, so the screen and top bar
    /// blocks are lifted; without it the marker only points while a message explains.
    /// </summary>
    public void SetBlocker(bool waitsForClick, Transform target)
    {
        gameObject.SetActive(true);
        marker.position = target.position;
        marker.name = target.name;
        if (waitsForClick)
        {
            Interface.BlockScreen(false);
            Interface.BlockTopBar(false);
        }
    }
}
