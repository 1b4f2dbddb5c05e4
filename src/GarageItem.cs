/*
 * One workshop entry on the repair screen. It fills its labels from the workshop at workshopIndex.
 * On click it asks for confirmation through the question panel, then charges the player and
 * repairs the selected parked car. update() calls Start() so the one-time setup runs even before
 * Unity has started the object, then it recomputes cost and affordability.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Скрипт отвечающий за сервис
/// </summary>
public class GarageItem : MonoBehaviour
{

    public int workshopIndex;

    Text costText;
    Button button;
    Image garageIcon;

    void Start()
    {
        // button doubles as the setup flag, so repeated Start calls from update() don't add the
        // listener twice.
        if (button == null)
        {
            Workshop workshop = Workshop.getAllWorkshopsReadOnly()[workshopIndex];
            transform.FindChild("GarageName").GetComponent<Text>().text = workshop.name;
            costText = transform.FindChild("RepairCostIcon/RepairCostText").GetComponent<Text>();
            transform.FindChild("RepairPercentIcon/RepairPercentText").GetComponent<Text>().text = "+" + workshop.conditionImprovement + "%";
            garageIcon = transform.FindChild("GarageIcon").GetComponent<Image>();
            button = GetComponent<Button>();
            GetComponent<Button>().onClick.AddListener(() =>
            {
                Interface.questionPanel.Set(GameController.language.repairConfirm + workshop.name + "\"?", () =>
                {
                    // The cost is computed from the car before repair() is called; the game is
                    // saved afterwards.
                    SaveLoad.gameData.player.addCash(-workshop.repairCost(SaveLoad.gameData.player.parking[Car.selectedCarIndexOnParking]));
                    SaveLoad.gameData.player.parking[Car.selectedCarIndexOnParking].repair(workshop.conditionImprovement);
                    SaveLoad.save();
                    Interface.parkingPanel.ShowPanel();
                    Interface.repairGaragePanel.HidePanel();
                });
                Interface.questionPanel.ShowPanel();
            });

        }

    }

    public void update()
    {
        Start();
        int repairCost = Workshop.getAllWorkshopsReadOnly()[workshopIndex].repairCost(SaveLoad.gameData.player.parking[Car.selectedCarIndexOnParking]);
        // For example, a cost of 1200 with 1000 cash disables the button and halves the icon's
        // alpha.
        button.interactable = repairCost <= SaveLoad.gameData.player.cash;
        garageIcon.color = new Color(garageIcon.color.r, garageIcon.color.g, garageIcon.color.b, button.interactable ? 1 : 0.5f);
        costText.text = GameController.ConvertMoney(repairCost) + " $";
    }

}
