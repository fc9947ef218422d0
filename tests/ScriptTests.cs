using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class: the stand-in's state is static, as Unity's is.
public class ScriptTests
{
    private readonly GameObject shop = new GameObject();
    private readonly Button button = new GameObject().AddComponent<Button>();
    private readonly TextMeshProUGUI text = new GameObject().AddComponent<TextMeshProUGUI>();
    private readonly UIButtonPulse pulse;
    private readonly MoneyController money;
    private readonly MenuManager menu;

    public ScriptTests()
    {
        var ui = new GameObject();
        money = ui.AddComponent<MoneyController>();
        ui.AddComponent<MoneyText>().text = text;
        menu = ui.AddComponent<MenuManager>();
        menu.shopCanvas = shop;
        menu.buyFlagButton = button;
        menu.flagCost = 100;
        button.interactable = false;
        // Set before the pulse gets Start, and the pulse tests expect exit to bring the scale back
        // to this 2.
        button.transform.localScale = new Vector3(2f, 2f, 2f);
        pulse = button.gameObject.AddComponent<UIButtonPulse>();
        Time.deltaTime = 0.05f;
        ui.SendMessage("Start");
        button.gameObject.SendMessage("Start");
    }

    private string Frames(int count)
    {
        string scales = "";
        for (int i = 0; i < count; i++)
        {
            Coroutine.Frame(0.05f);
            // The format 0.## drops trailing zeros, so a scale of 2.00 reads "2" and 2.05 reads
            // "2.05".
            scales += " " + pulse.transform.localScale.y.ToString("0.##");
        }
        return scales;
    }

    [Fact]
    public void EarningRaisesTheChangeAndShowsTheRawBalanceEachTime()
    {
        Assert.Null(text.text);
        money.AddMoney(5);
        Assert.Equal("5", text.text);
        // Clearing the text shows that adding zero still rewrites the balance.
        text.text = "";
        money.AddMoney(0);
        Assert.Equal("5", text.text);
        money.AddMoney(-8);
        Assert.Equal("-3", text.text);
    }

    [Fact]
    public void ShopCanvasFlips()
    {
        menu.ChangeShopCanvasVisibility();
        Assert.False(shop.activeSelf);
        menu.ChangeShopCanvasVisibility();
        Assert.True(shop.activeSelf);
    }

    [Fact]
    public void BuyFlagUnlocksAtFlagCostStaysUnlockedAndLoadsFlag()
    {
        money.AddMoney(99);
        Assert.False(button.interactable);
        money.AddMoney(1);
        Assert.True(button.interactable);
        money.AddMoney(-50);
        Assert.True(button.interactable);
        menu.BuyFlag();
        Assert.Equal("Flag", SceneManager.loadedScene);
    }

    [Fact]
    public void HoverGrowsClickPulsesFromHoverSizeAndExitRestores()
    {
        pulse.OnPointerEnter(null);
        Assert.Equal(" 2.1 2.2", Frames(2));
        pulse.OnPointerClick(null);
        // From the hover size 2.2, the click peaks at 2.6 on the second frame and is back at 2.2
        // by the fourth.
        Assert.Equal(" 2.4 2.6 2.4 2.2 2.2", Frames(5));
        pulse.OnPointerExit(null);
        Assert.Equal(" 2.1 2", Frames(2));
    }

    [Fact]
    public void NewHoverTargetGoesOnFromTheCurrentScale()
    {
        pulse.OnPointerEnter(null);
        Assert.Equal(" 2.1", Frames(1));
        pulse.OnPointerExit(null);
        // The exit starts from the 2.1 reached so far, not from the hover target 2.2, so after one
        // of its two frames the test expects 2.05.
        Assert.Equal(" 2.05 2 2", Frames(3));
    }
}
