/*
 * Drives a name-entry panel. Awake finds its child widgets, wires the OK button and hides the
 * panel. Update re-checks the typed name every frame and shows the OK button only for 5 to 11
 * characters. OnOK hides the panel, saves the name, and then runs the callback stored by SetName.
 * ShowPanel blocks the screen and top bar, and HideSilent is what releases those blocks.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class SetNamePanel : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance and outside code share the field found by whichever panel woke
    /// last.
    /// </summary>
    public static InputField inputField = null;
    public bool active { get; private set; }

    [System.NonSerialized]
    public Animator animator;
    [System.NonSerialized]
    public ScrollRect scrollRect;

    private Text placeholderText, nameText, nameTextHidden, errorText;
    private Button buttonOK;

    [SerializeField]
    bool showError;

    UnityAction okEvent;
    public UnityAction inputValueChanged;
    UnityAction endOfEdit;


    public bool ShowError
    {
        get
        {
            return showError;
        }
        set
        {
            showError = value;
        }
    }

    float hideErrorTime = 6f; 

    void Awake()
    {
        placeholderText = transform.Find("InputField/Placeholder").GetComponent<Text>();
        nameText = transform.Find("InputField/NameText").GetComponent<Text>();
        nameTextHidden = transform.Find("NameText").GetComponent<Text>();
        errorText = transform.Find("ErrorText").GetComponent<Text>();

        inputField = transform.Find("InputField").GetComponent<InputField>();
        buttonOK = transform.Find("OkButton").GetComponent<Button>();

        animator = gameObject.GetComponent<Animator>();
        buttonOK.onClick.AddListener(() => OnOK());
        // The panel starts inactive, so Update does not run until ShowPanel turns it on.
        gameObject.SetActive(false);
        errorText.gameObject.SetActive(false);
        showError = true;
    }

    void Start()
    {
        UpdatePanel();
    }

    void Update()
    {
        // Copies the typed text into a separate label, which the Escape handling and EndOfEdit
        // copy back into the field.
        nameTextHidden.text = inputField.text;

        // Empty, 1 to 4, and 12 or more characters each show their own message and hide OK. For
        // example, "Alex" (4 characters) is too short, while "Alexander" (9) enables OK.
        if (inputField.text.Length == 0)
        {
            errorText.gameObject.SetActive(true);
            errorText.text = GameController.language.errorNameEmpty;
            buttonOK.gameObject.SetActive(false);
            showError = true;
        }
        else if (inputField.text.Length < 5)
        {
            errorText.gameObject.SetActive(true);
            errorText.text = GameController.language.errorNameTooShort;
            buttonOK.gameObject.SetActive(false);
            showError = true;
        }
        else if (inputField.text.Length > 11)
        {
            errorText.gameObject.SetActive(true);
            errorText.text = GameController.language.errorNameTooLong;
            buttonOK.gameObject.SetActive(false);
            showError = true;
        }
        else if (inputField.text.Length <= 11 && inputField.text.Length >= 5)
        {
            errorText.gameObject.SetActive(false);
            buttonOK.gameObject.SetActive(true);
            showError = false;
        }

        // On Escape the field is refilled from the copied label and the placeholder is hidden, so
        // the typed name is kept.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            inputField.text = nameTextHidden.text;
            placeholderText.enabled = false;
        }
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

        animator.SetBool("state", false);
    }
    public void HideSilent()
    {
        active = false;
        gameObject.SetActive(false);
        Interface.BlockScreen(false);
        Interface.BlockTopBar(false);
    }

    public void SetName(UnityAction customEvent = null)
    {
        okEvent = customEvent;
    }

    public void GetPlayerName()
    {
        // The placeholder shows the localized label followed by the currently saved nickname.
        placeholderText.text = GameController.language.name + SaveLoad.gameData.player.nickname;
    }

    public void SavePlayerName()
    {
        SaveLoad.gameData.player.SetName(inputField.text);
        SaveLoad.save();
    }

    public void UpdatePanel()
    {
        GetPlayerName();
        placeholderText.enabled = true;
        // Clearing the field makes Update show the empty-name message until the player types.
        inputField.text = string.Empty;
    }

    public void OnOK()
    {
        // The panel is hidden before the name is saved and before the callback passed to SetName
        // runs.
        HidePanel();
        SavePlayerName();

        if (okEvent != null)
        {
            okEvent();
        }
    }

    public void SetScroll()
    {
        if (scrollRect == null)
        {
            return;
        }

        scrollRect.movementType = ScrollRect.MovementType.Clamped;
    }

    public void EndOfEdit()
    {
        if (endOfEdit != null)
        {
            endOfEdit();
        }

        // Hides the text box that the on-screen keyboard shows above itself.
        TouchScreenKeyboard.hideInput = true;

        inputField.text = nameTextHidden.text;
        placeholderText.enabled = false;
    }
}
