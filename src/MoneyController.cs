/*
 * Keeps a money total that only AddMoney changes, then raises OnMoneyChange so listeners can read
 * the new value.
 */
using UnityEngine;

public class MoneyController : MonoBehaviour
{
    public int Money { get; private set; }

    public event MoneyEventHandler OnMoneyChange;

    public delegate void MoneyEventHandler();

    public void AddMoney(int value)
    {
        Money += value;

        OnMoneyChange?.Invoke();
    }
}
