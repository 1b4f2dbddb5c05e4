/*
 * Gallery thumbnail that, when clicked, copies its own sprite onto the auction choose panel's car
 * image. The click listener is added only once, guarded by the cached button.
 */
using UnityEngine;
using UnityEngine.UI;

public class GaleryIcon : MonoBehaviour
{

    Button galleryItemButton;

    // Use this for initialization
    void Start()
    {
        if (galleryItemButton == null)
        {
            galleryItemButton = GetComponent<Button>();
            GetComponent<Button>().onClick.AddListener(() =>
            {
                OnGalleryItemClick();
            });
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnGalleryItemClick()
    {
        Interface.auctionChoosePanel.carImage.sprite = gameObject.GetComponent<Image>().sprite;
    }


}
