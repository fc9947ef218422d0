/*
 * Runs the shop menu: it shows or hides the shop panel, loads the "Flag" scene when the flag is
 * bought, and makes the buy button clickable once money reaches flagCost. It listens to a
 * MoneyController on the same GameObject, so that component must be there when Start runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour
{
    private MoneyController _moneyController;
    public GameObject shopCanvas;
    public Button buyFlagButton;
    public int flagCost;


    void Start()
    {
        _moneyController = GetComponent<MoneyController>();
        _moneyController.OnMoneyChange += SetButtonEnabledIfEnoughMoney;
    }

    public void ChangeShopCanvasVisibility()
    {
        shopCanvas.SetActive(!shopCanvas.activeSelf);
    }

    public void BuyFlag()
    {
        SceneManager.LoadScene("Flag");
    }

    private void SetButtonEnabledIfEnoughMoney()
    {
        if (_moneyController.Money >= flagCost)
        {
            buyFlagButton.interactable = true;
            // Unsubscribing after the first success leaves the button clickable for good: with
            // flagCost 10, reaching 12 enables it once.
            _moneyController.OnMoneyChange -= SetButtonEnabledIfEnoughMoney;
        }
    }
}
