/*
 * Starts the game as the example does, but with a store that is paid for every purchase: the test
 * of a paid purchase runs the game through this.
 */
using System.Collections.Generic;
using Sdkbox;
using UnityEngine;

public static class PaidStore
{
    public static void Main(string[] args)
    {
        List<GameObject> scene = Scene.build();
        IAP iap = scene.Find(root => root.name == "InAppPurchase").transform.Find("IAP").GetComponent<IAP>();
        iap.onFailure = (product, error) => iap.onSuccess(product);
        ConsolePlayer.Run(args, scene);
    }
}
