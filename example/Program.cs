// The start: plays Unity's part for the scripts in src/, on the stand-in in stubs/.
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

var shop = new GameObject();
// The shop canvas starts hidden here, so the first shop command shows it.
shop.SetActive(false);
var flag = new GameObject();
var button = flag.AddComponent<Button>();
// The flag button starts locked, so buy does nothing until money brings the balance to flagCost.
button.interactable = false;
var pulse = flag.AddComponent<UIButtonPulse>();
var text = new GameObject().AddComponent<TextMeshProUGUI>();
text.text = "0";
var ui = new GameObject();
var money = ui.AddComponent<MoneyController>();
ui.AddComponent<MoneyText>().text = text;
var menu = ui.AddComponent<MenuManager>();
menu.shopCanvas = shop;
menu.buyFlagButton = button;
menu.flagCost = 100;
// Start reaches the money, text and menu scripts in the order they were added, then the pulse.
ui.SendMessage("Start");
flag.SendMessage("Start");

Time.deltaTime = 0.05f;
string line;
while ((line = Console.ReadLine()) != null)
{
    // Extra spaces give no empty words. A blank line leaves action null, so no command runs, but
    // the frames still step and a line is printed.
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    string action = words.FirstOrDefault();
    if (action == "money" && int.TryParse(words.ElementAtOrDefault(1), out int value))
        money.AddMoney(value);
    else if (action == "shop")
        menu.ChangeShopCanvasVisibility();
    else if (action == "buy" && button.interactable) // Unity's Button ignores clicks otherwise
        menu.BuyFlag();
    else if (action == "enter")
        pulse.OnPointerEnter(null);
    else if (action == "exit")
        pulse.OnPointerExit(null);
    else if (action == "click")
        pulse.OnPointerClick(null);

    // A pulse takes 2 * animationDuration, 0.2 s: 4 frames and one more.
    string scales = "";
    for (int i = 0; i < 5; i++)
    {
        Coroutine.Frame(0.05f);
        scales += " " + pulse.transform.localScale.x.ToString("0.##");
    }
    // A scene that was never loaded prints as nothing after "scene", since an interpolated null is
    // empty.
    Console.WriteLine($"money {text.text} shop {shop.activeSelf} buyFlag {button.interactable} scene {SceneManager.loadedScene} scale{scales}");
}
