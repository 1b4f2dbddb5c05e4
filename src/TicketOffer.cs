/*
 * Buy button for one in-app product: a click passes productId to the shared purchase object, and
 * activate and deactivate switch its clickability and price label.
 */
using UnityEngine;
using UnityEngine.UI;

public class TicketOffer : MonoBehaviour
{
	public string productId;
    public Button button;
    public Text priceText; 

	void Start()
	{
		button.onClick.AddListener(() =>
        {
			InAppPurchase.instance.iap.purchase(productId);
		});
	}

	public void activate(string price)
	{
        // A new price is applied only when switching from disabled, so calling it again while
        // enabled keeps the old price.
        if (button.interactable != true)
        {
            button.interactable = true;
            priceText.text = price;
        }
	}

    public void deactivate()
    {
        if (button.interactable == true)
        {
            button.interactable = false;
            priceText.text = "---";
        }
    }
}
