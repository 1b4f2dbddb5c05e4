/*
 * Parking screen listing the player's cars. Each ShowPanel rebuilds one item per car in
 * SaveLoad.gameData.player.parking, showing its name, picture, starting price and condition.
 * Unrepaired cars get a repair button that selects the car, refreshes the garages and opens the
 * repair panel. When tickets remain, the sell button starts an auction of the car as the player's
 * own sale.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Скрипт отвечающий за парковку, вывод машин и событий
/// </summary>
public class ParkingPanel : PanelMain
{

    /// <summary>
    /// Garage entries refreshed by updateAllGarages, so their costs match the selected car.
    /// </summary>
    public List<GarageItem> garages = new List<GarageItem>();
    public GameObject itemPrefab;

    Text emptyParkingText;
    RectTransform content;
    float itemHeight;

    RepairGaragePanel repairGaragePanel;

    public override void Awake()
    {
        base.Awake();

    }

    void updatePanel()
    {
        // content doubles as the setup flag: the child lookups and itemHeight are read only once.
        if (content == null)
        {
            emptyParkingText = transform.Find("Scroll View/Viewport/EmptyParkingText").GetComponent<Text>();
            content = transform.FindChild("Scroll View/Viewport/Content").GetComponent<RectTransform>();
            itemHeight = itemPrefab.GetComponent<RectTransform>().rect.height;
            emptyParkingText.text = GameController.language.emptyParking;


        }
        for (int i = 0; i < content.transform.childCount; i++)
        {
            // Destroy takes effect at the end of the frame, so childCount stays the same while
            // this loop runs.
            Destroy(content.transform.GetChild(i).gameObject);
        }

        int parkingLength = SaveLoad.gameData.player.parking.Count;


        // The height fits every item plus half an item. For example, itemHeight 200 and 3 cars
        // give 700.
        content.sizeDelta = new Vector2(content.sizeDelta.x, itemHeight * parkingLength + itemHeight / 2);

        if (SaveLoad.gameData.player.parking.Count > 0)
        {
            emptyParkingText.gameObject.SetActive(false);
            for (int i = 0; i < SaveLoad.gameData.player.parking.Count; i++)
            {
                GameObject item = Instantiate(itemPrefab, content.transform);
                item.transform.localScale = Vector3.one;
                item.transform.localPosition = new Vector3(itemPrefab.transform.localPosition.x, itemPrefab.transform.localPosition.y - itemHeight * i, itemPrefab.transform.localPosition.z);
                // Each row moves down by itemHeight plus 20. For example, itemHeight 200 and i = 2
                // give -440.
                item.GetComponent<RectTransform>().offsetMax = new Vector2(0, (-itemHeight - 20) * i);
                Car car = SaveLoad.gameData.player.parking[i];
                Transform parkingPanelItem = item.transform.FindChild("ParkingPanelItem");
                parkingPanelItem.FindChild("NameText").GetComponent<Text>().text = car.brandName + " " + car.modelName;
                parkingPanelItem.FindChild("CarImage").GetComponent<Image>().sprite = car.getPicture();
                parkingPanelItem.FindChild("ValueText").GetComponent<Text>().text = GameController.ConvertMoney(Auction.calculateStartingPrice(car, true)) + "$";
                parkingPanelItem.FindChild("DamageIcon/DamageText").GetComponent<Text>().text = car.condition + "%";


                // Copy of i for the closures. A for-loop variable is shared by all iterations, so
                // without the copy the lambdas would see its final value.
                int carIndex = i;
                if (SaveLoad.gameData.player.parking[carIndex].repaired)
                {
                    // Repaired cars get no repair listener and a disabled repair button.
                    parkingPanelItem.FindChild("RepairButton").GetComponent<Button>().interactable = false;
                    parkingPanelItem.FindChild("SoldButton").GetComponent<Button>().interactable = true;
                }
                else
                {

                    parkingPanelItem.FindChild("RepairButton").GetComponent<Button>().onClick.AddListener(
                                () =>
                                {
                                    Car.selectedCarIndexOnParking = carIndex;
                                    updateAllGarages();
                                    Interface.repairGaragePanel.ShowPanel();
                                    HidePanel();
                                }
                            );
                    parkingPanelItem.FindChild("SoldButton").GetComponent<Button>().interactable = true;
                }
                if (SaveLoad.gameData.player.ticket > 0)
                {
                    parkingPanelItem.FindChild("SoldButton").GetComponent<Button>().onClick.AddListener(
                            () =>
                            {
                                // The auction takes the car before RemoveAt takes it off the
                                // parking list.
                                Interface.auctionPanel.setAuction(new Auction(SaveLoad.gameData.player.parking[carIndex], true));
                                Interface.auctionPanel.ShowPanel();
                                SaveLoad.gameData.player.parking.RemoveAt(carIndex);
                                HidePanel();
                            }
                        );

                }
                else
                    parkingPanelItem.FindChild("SoldButton").GetComponent<Button>().interactable = false;
            }

        }
        else
        {
            emptyParkingText.gameObject.SetActive(true);
        }

    }

    public void updateAllGarages()
    {
        foreach (GarageItem g in garages)
        {
            // update() also runs each garage's one-time setup if its Start has not run yet.
            g.update();
        }
    }

    public override void ShowPanel()
    {
        base.ShowPanel();
        updatePanel();
    }

    public override void HidePanel()
    {
        base.HidePanel();
    }
}
