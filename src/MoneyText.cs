/*
 * Copies the total from the MoneyController on the same GameObject into a TextMeshPro label,
 * rewriting it each time OnMoneyChange fires.
 */
using TMPro;
using UnityEngine;

public class MoneyText : MonoBehaviour
{
    private MoneyController _moneyController;

    public TextMeshProUGUI text;

    // Start is called before the first frame update
    void Start()
    {
        _moneyController = GetComponent<MoneyController>();
        _moneyController.OnMoneyChange += SetMoneyText;
    }

    void SetMoneyText()
    {
        text.text = _moneyController.Money.ToString();
    }
}
