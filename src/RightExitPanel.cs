/*
 * Exit-bar component whose Awake, Start, Update, ShowPanel and HidePanel all have empty bodies, so
 * it does nothing on its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class RightExitPanel : MonoBehaviour
{
    [System.NonSerialized]
    public Animator animator;

    [HideInInspector]
    public Button back;

    public void Awake()
    {
    }

    void Start()
    {
    }


    void Update()
    {

    }

    public void ShowPanel()
    {
    }

    public void HidePanel()
    {
    }

}
