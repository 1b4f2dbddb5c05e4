/*
 * Keeps one static lookup from PicturesKey values to sprites loaded from Unity Resources, so UI
 * code such as AuctionChoosePanel can fetch a picture by key instead of by path. init fills the
 * lookup in one pass and must run before any getValue call, and a key it does not add has no
 * entry. Car keys use the same "Car Rust Gallery/Photos/{id}/Car_Rust_{id}_{n}" path pattern that
 * AuctionChoosePanel.LoadGallery builds, here always with photo index 0. The table is shared by
 * all callers and is never cleared or replaced.
 */
using System.Collections.Generic;
using UnityEngine;

public class PicturesDictionary
{
    /// <summary>
    /// Static and filled only by init. Because init uses Add, a second call to init finds the first
    /// car key already present, and Dictionary.Add throws ArgumentException there.
    /// </summary>
    private static Dictionary<PicturesKey, Sprite> dictionary = new Dictionary<PicturesKey, Sprite>();

    /// <summary>
    /// Uses the indexer rather than TryGetValue, so a key that init never added, or any key asked
    /// for before init has run, throws KeyNotFoundException. A key whose asset failed to load
    /// returns null instead, since Resources.Load gives null for a missing path and that null is
    /// stored. AuctionChoosePanel calls this every frame from its Update.
    /// </summary>
    public static Sprite getValue(PicturesKey key)
    {
        return dictionary[key];
    }

    /// <summary>
    /// Loads every sprite synchronously with Resources.Load on the calling thread, so all the asset
    /// reads happen in this one call. Run it once during startup, before any panel asks for
    /// pictures.
    /// </summary>
    public static void init()
    {
        #region CAR NEW
        // The key's two-digit suffix maps to a folder number without the leading zero. For
        // example, Car_05_New loads "Car Rust Gallery/Photos/5/Car_Rust_5_0", which is the same
        // sprite that LoadGallery puts in photo slot 0 for carID 5. Only folders 0 through 23 are
        // covered, so a car id above 23 has no New or Rust key here.
        dictionary.Add(PicturesKey.Car_00_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/0/Car_Rust_0_0"));
        dictionary.Add(PicturesKey.Car_01_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/1/Car_Rust_1_0"));
        dictionary.Add(PicturesKey.Car_02_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/2/Car_Rust_2_0"));
        dictionary.Add(PicturesKey.Car_03_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/3/Car_Rust_3_0"));
        dictionary.Add(PicturesKey.Car_04_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/4/Car_Rust_4_0"));
        dictionary.Add(PicturesKey.Car_05_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/5/Car_Rust_5_0"));
        dictionary.Add(PicturesKey.Car_06_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/6/Car_Rust_6_0"));
        dictionary.Add(PicturesKey.Car_07_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/7/Car_Rust_7_0"));
        dictionary.Add(PicturesKey.Car_08_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/8/Car_Rust_8_0"));
        dictionary.Add(PicturesKey.Car_09_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/9/Car_Rust_9_0"));
        dictionary.Add(PicturesKey.Car_10_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/10/Car_Rust_10_0"));
        dictionary.Add(PicturesKey.Car_11_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/11/Car_Rust_11_0"));
        dictionary.Add(PicturesKey.Car_12_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/12/Car_Rust_12_0"));
        dictionary.Add(PicturesKey.Car_13_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/13/Car_Rust_13_0"));
        dictionary.Add(PicturesKey.Car_14_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/14/Car_Rust_14_0"));
        dictionary.Add(PicturesKey.Car_15_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/15/Car_Rust_15_0"));
        dictionary.Add(PicturesKey.Car_16_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/16/Car_Rust_16_0"));
        dictionary.Add(PicturesKey.Car_17_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/17/Car_Rust_17_0"));
        dictionary.Add(PicturesKey.Car_18_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/18/Car_Rust_18_0"));
        dictionary.Add(PicturesKey.Car_19_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/19/Car_Rust_19_0"));
        dictionary.Add(PicturesKey.Car_20_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/20/Car_Rust_20_0"));
        dictionary.Add(PicturesKey.Car_21_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/21/Car_Rust_21_0"));
        dictionary.Add(PicturesKey.Car_22_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/22/Car_Rust_22_0"));
        dictionary.Add(PicturesKey.Car_23_New, Resources.Load<Sprite>("Car Rust Gallery/Photos/23/Car_Rust_23_0"));
        #endregion

        #region CAR RUST
        // These Rust keys load exactly the same paths as the New keys above, photo 0 of each
        // folder, so Car_05_Rust and Car_05_New resolve to the same asset. To give the rusty look
        // its own image, only the paths in this region need to change.
        dictionary.Add(PicturesKey.Car_00_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/0/Car_Rust_0_0"));
        dictionary.Add(PicturesKey.Car_01_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/1/Car_Rust_1_0"));
        dictionary.Add(PicturesKey.Car_02_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/2/Car_Rust_2_0"));
        dictionary.Add(PicturesKey.Car_03_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/3/Car_Rust_3_0"));
        dictionary.Add(PicturesKey.Car_04_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/4/Car_Rust_4_0"));
        dictionary.Add(PicturesKey.Car_05_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/5/Car_Rust_5_0"));
        dictionary.Add(PicturesKey.Car_06_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/6/Car_Rust_6_0"));
        dictionary.Add(PicturesKey.Car_07_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/7/Car_Rust_7_0"));
        dictionary.Add(PicturesKey.Car_08_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/8/Car_Rust_8_0"));
        dictionary.Add(PicturesKey.Car_09_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/9/Car_Rust_9_0"));
        dictionary.Add(PicturesKey.Car_10_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/10/Car_Rust_10_0"));
        dictionary.Add(PicturesKey.Car_11_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/11/Car_Rust_11_0"));
        dictionary.Add(PicturesKey.Car_12_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/12/Car_Rust_12_0"));
        dictionary.Add(PicturesKey.Car_13_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/13/Car_Rust_13_0"));
        dictionary.Add(PicturesKey.Car_14_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/14/Car_Rust_14_0"));
        dictionary.Add(PicturesKey.Car_15_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/15/Car_Rust_15_0"));
        dictionary.Add(PicturesKey.Car_16_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/16/Car_Rust_16_0"));
        dictionary.Add(PicturesKey.Car_17_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/17/Car_Rust_17_0"));
        dictionary.Add(PicturesKey.Car_18_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/18/Car_Rust_18_0"));
        dictionary.Add(PicturesKey.Car_19_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/19/Car_Rust_19_0"));
        dictionary.Add(PicturesKey.Car_20_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/20/Car_Rust_20_0"));
        dictionary.Add(PicturesKey.Car_21_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/21/Car_Rust_21_0"));
        dictionary.Add(PicturesKey.Car_22_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/22/Car_Rust_22_0"));
        dictionary.Add(PicturesKey.Car_23_Rust, Resources.Load<Sprite>("Car Rust Gallery/Photos/23/Car_Rust_23_0"));
        #endregion

        #region AUCTIONEERS
        // Each auctioneer key loads "Auctioneers/" plus the name after the underscore.
        // Auctioneer_Player uses the same folder, so the player's portrait is looked up like any
        // other auctioneer's.
        dictionary.Add(PicturesKey.Auctioneer_Angela, Resources.Load<Sprite>("Auctioneers/Angela"));
        dictionary.Add(PicturesKey.Auctioneer_Chong, Resources.Load<Sprite>("Auctioneers/Chong"));
        dictionary.Add(PicturesKey.Auctioneer_David, Resources.Load<Sprite>("Auctioneers/David"));
        dictionary.Add(PicturesKey.Auctioneer_Doris, Resources.Load<Sprite>("Auctioneers/Doris"));
        dictionary.Add(PicturesKey.Auctioneer_Eddie, Resources.Load<Sprite>("Auctioneers/Eddie"));
        dictionary.Add(PicturesKey.Auctioneer_Edward, Resources.Load<Sprite>("Auctioneers/Edward"));
        dictionary.Add(PicturesKey.Auctioneer_Frank, Resources.Load<Sprite>("Auctioneers/Frank"));
        dictionary.Add(PicturesKey.Auctioneer_Harold, Resources.Load<Sprite>("Auctioneers/Harold"));
        dictionary.Add(PicturesKey.Auctioneer_Kate, Resources.Load<Sprite>("Auctioneers/Kate"));
        dictionary.Add(PicturesKey.Auctioneer_Kim, Resources.Load<Sprite>("Auctioneers/Kim"));
        dictionary.Add(PicturesKey.Auctioneer_Larry, Resources.Load<Sprite>("Auctioneers/Larry"));
        dictionary.Add(PicturesKey.Auctioneer_Lynda, Resources.Load<Sprite>("Auctioneers/Lynda"));
        dictionary.Add(PicturesKey.Auctioneer_Melissa, Resources.Load<Sprite>("Auctioneers/Melissa"));
        dictionary.Add(PicturesKey.Auctioneer_Monica, Resources.Load<Sprite>("Auctioneers/Monica"));
        dictionary.Add(PicturesKey.Auctioneer_Player, Resources.Load<Sprite>("Auctioneers/Player"));
        dictionary.Add(PicturesKey.Auctioneer_Richard, Resources.Load<Sprite>("Auctioneers/Richard"));
        dictionary.Add(PicturesKey.Auctioneer_Shirley, Resources.Load<Sprite>("Auctioneers/Shirley"));
        dictionary.Add(PicturesKey.Auctioneer_Sue, Resources.Load<Sprite>("Auctioneers/Sue"));
        dictionary.Add(PicturesKey.Auctioneer_Thomas, Resources.Load<Sprite>("Auctioneers/Thomas"));
        dictionary.Add(PicturesKey.Auctioneer_Tony, Resources.Load<Sprite>("Auctioneers/Tony"));
        dictionary.Add(PicturesKey.Auctioneer_Vickie, Resources.Load<Sprite>("Auctioneers/Vickie"));
        dictionary.Add(PicturesKey.Auctioneer_William, Resources.Load<Sprite>("Auctioneers/William"));
        #endregion

        #region Trend
        // Trend keys follow the same rule with the "Trends/" folder and the body-type name; for
        // example, Trend_SUV loads "Trends/SUV".
        dictionary.Add(PicturesKey.Trend_Cabrio, Resources.Load<Sprite>("Trends/Cabrio"));
        dictionary.Add(PicturesKey.Trend_Classic, Resources.Load<Sprite>("Trends/Classic"));
        dictionary.Add(PicturesKey.Trend_Combi, Resources.Load<Sprite>("Trends/Combi"));
        dictionary.Add(PicturesKey.Trend_Coupe, Resources.Load<Sprite>("Trends/Coupe"));
        dictionary.Add(PicturesKey.Trend_Hatchback, Resources.Load<Sprite>("Trends/Hatchback"));
        dictionary.Add(PicturesKey.Trend_Sedan, Resources.Load<Sprite>("Trends/Sedan"));
        dictionary.Add(PicturesKey.Trend_Sport, Resources.Load<Sprite>("Trends/Sport"));
        dictionary.Add(PicturesKey.Trend_SUV, Resources.Load<Sprite>("Trends/SUV"));
        dictionary.Add(PicturesKey.Trend_Truck, Resources.Load<Sprite>("Trends/Truck"));
        #endregion

        // AuctionChoosePanel swaps its start button icon between these two keys based on the
        // player's cash and tickets, in ShowNewAuctionFromItem and on every Update. A failed load
        // here sets a null sprite on that button, while a missing key throws every frame.
        dictionary.Add(PicturesKey.UI_StartAuction_Active, Resources.Load<Sprite>("UI/MLOTEK_ICON"));
        dictionary.Add(PicturesKey.UI_StartAuction_NonActive, Resources.Load<Sprite>("UI/MLOTEK_ICON_szary"));
        // The music pair is added the same way; this class does not switch between the two, so
        // callers choose which key to request.
        dictionary.Add(PicturesKey.UI_Menu_MusicOn, Resources.Load<Sprite>("UI/GLOSNIK_ON"));
        dictionary.Add(PicturesKey.UI_Menu_MusicOff, Resources.Load<Sprite>("UI/GLOSNIK_OFF"));
    }
}
