/*
 * The in-app store stand-in (the store's billing service can't be had here): its catalogue is set in
 * the scene, and it answers through the callbacks wired to it there. Nothing is ever paid, so
 * every purchase fails.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sdkbox
{
    public class Product
    {
        public string id;
        public string price;
    }

    public class IAP : MonoBehaviour
    {
        public List<Product> products = new List<Product>();

        public Action<Product[]> onProductRequestSuccess;
        public Action<Product> onSuccess;
        public Action<Product, string> onFailure;

        public void refresh()
        {
            onProductRequestSuccess(products.ToArray());
        }

        public void purchase(string productId)
        {
            onFailure(products.Find(product => product.id == productId), "The payment was not made.");
        }
    }
}
