/*
 * Bridges the in-app purchase component to the game's ticket economy. startIAP either hides the
 * store when offline, or enables the component and asks it to refresh. The product list then
 * arrives in onProductRequestSuccess, which activates the matching ticket offers with their
 * prices. A completed purchase in onSuccess converts the product id into a ticket count, credits
 * the player and saves. One instance is kept in the static instance property.
 */
using Sdkbox;
using System.Collections.Generic;
using UnityEngine;

public class InAppPurchase : MonoBehaviour
{
    public IAP iap;
    private Dictionary<string, int> idToQuantity;
    public List<TicketOffer> ticketOffers;

    public static InAppPurchase instance { get; private set; }

    void Start()
    {
        // The first component to start becomes the instance; a later one removes only itself, not
        // its GameObject.
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(this);
        }
    }
    public void startIAP()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Debug.Log("Network Not Reachable");
            iap.gameObject.SetActive(false);
            foreach (TicketOffer offer in ticketOffers)
            {
                offer.deactivate();
            }
            Interface.messagePanel.Set(GameController.language.checkInternetConnection);
            Interface.messagePanel.ShowPanel();
        }
        else
        {
            Debug.Log("IAP turn ON");
            iap.gameObject.SetActive(true);
            iap.refresh();
        }
    }

    /// <summary>
    /// Builds the id-to-tickets table on first use; an id not in it throws KeyNotFoundException.
    /// </summary>
    public int getQuantity(string id)
    {
        if (idToQuantity == null)
        {
            idToQuantity = new Dictionary<string, int>();
            idToQuantity.Add("tickets_pack_1", 10);
            idToQuantity.Add("tickets_pack_2", 20);
            idToQuantity.Add("tickets_pack_3", 40);
            idToQuantity.Add("tickets_pack_4", 80);
            idToQuantity.Add("tickets_pack_5", 160);
            idToQuantity.Add("tickets_pack_6", 320);
        }
        return idToQuantity[id];
    }
    
    public void onInitialized(bool status)
    {
        Debug.Log("onInitialized");
    }
    public void onSuccess(Product product)
    {
        Debug.Log("onSuccess");
        // Tickets are saved at once, so the purchase survives a restart before the next save.
        SaveLoad.gameData.player.addTicket(getQuantity(product.id));
        SaveLoad.save();
        Interface.messagePanel.Set(GameController.language.boughtTicketsPart1+ getQuantity(product.id) + GameController.language.boughtTicketsPart2);
        Interface.messagePanel.ShowPanel();
    }
    public void onFailure(Product product, string error)
    {
        Debug.Log("onFailure");
    }
    public void onCanceled(Product product)
    {
        Debug.Log("onCanceled");
    }
    public void onProductRequestSuccess(Product[] products)
    {
        Debug.Log("onProductRequestSuccess");

        // Each product is compared with every offer, so several offers sharing one product id are
        // all activated. Offers with no matching product stay as they were.
        for(int i = 0; i < products.Length; i++)
        {
            foreach(TicketOffer offer in ticketOffers)
            {
                if(offer.productId == products[i].id)
                {
                    offer.activate(products[i].price);
                }
            }
        }
    }
    public void onProductRequestFailure(string error)
    {
        Debug.Log("onProductRequestFailure");
    }
    public void onRestored(Product product)
    {
        Debug.Log("onRestored");
    }
    public void onRestoreComplete(bool status, string message)
    {
        Debug.Log("onRestoreComplete");
    }

}
