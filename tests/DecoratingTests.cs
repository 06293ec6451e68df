/*
 * Plays the decorating scene, build index 4. Scene5 messages open panels and pick items, and the
 * chosen toppings become children of topnigSet. Two NextBtn clicks step through the two bars, and
 * then the eat and end buttons come in.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class DecoratingTests : GameTest
{
    static string SpriteOf(string name) => Find(name).GetComponent<SpriteRenderer>().sprite.name;

    [Fact]
    public void ToppingsGoOnThenTheBarsCloseAndTheEatButtonComesIn()
    {
        Open(4);
        Play("wait 0.1", "send Scene5 MainBtns 2");
        foreach (var (panel, item) in new[] { ("FruitsChild", "Fruit"), ("JellyChildChild", "Jelly"), ("StickChild", "Stick") })
            Assert.Equal(new[] { item + "1", item + "2", item + "3" }, Enumerable.Range(1, 3).Select(i => Find(panel + "Item" + i).GetComponent<Image>().sprite?.name));
        Assert.Equal("Cupcake2", Find("CupCake1Item2").GetComponent<Image>().sprite.name);
        Assert.True(Find("MainBar1").activeSelf && !Find("MainBar2").activeSelf);
        // After MainBtns 2, the jelly panel is the only one of the four still active.
        Assert.Equal(new[] { "JellyChildChild" }, new[] { "StickChild", "JellyChildChild", "FruitsChild", "CandiesChild" }.Where(n => Find(n).activeSelf));
        Assert.Contains("[ad] chartboost interstitial shown", Printed);
        Play("send Scene5 MiniMethod1 2", "send Scene5 MiniMethod2 1", "send Scene5 MiniMethod3 2", "send Scene5 MiniMethod4 3", "wait 1");
        Assert.Equal("Stick2", SpriteOf("Stick"));
        AssertAt("NextBtn", 2.75f, -4);
        var toppings = Find("topnigSet").transform;
        // Toppings follow send order: MiniMethod2 1, MiniMethod3 2 and MiniMethod4 3 match Jelly1,
        // Fruit2 and Candy3, while MiniMethod1 2 matches the Stick2 sprite instead.
        Assert.Equal(new[] { "Jelly1", "Fruit2", "Candy3" }, Enumerable.Range(0, 3).Select(i => toppings.GetChild(i).GetComponent<SpriteRenderer>().sprite.name));
        Play("down Topping(Clone)", "move 2 -3", "up");
        AssertAt("Topping(Clone)", 2, -3);
        Play("click NextBtn", "send Scene5 Mini2Method1 2", "send Scene5 Mini2Method2 1", "send Scene5 Mini2Method3 3", "send Scene5 Mini2Method4 1", "wait 1");
        Assert.True(Find("MainBar2").activeSelf && !Find("MainBar1").activeSelf);
        Assert.Equal("Cupcake2 Emoji3 Toy1", $"{SpriteOf("Cupcake")} {SpriteOf("Emoji")} {SpriteOf("Toys")}");
        // The second bar's sends add one more child to topnigSet, taking it from three to four.
        Assert.Equal(4, toppings.childCount);
        Play("click NextBtn", "wait 1");
        Assert.False(Find("MainBar2").activeSelf);
        for (int i = 0; i < 4; i++)
        {
            // After the last NextBtn, every topping has lost its Drag and BoxCollider, so it can
            // no longer be dragged.
            Assert.Null(toppings.GetChild(i).GetComponent<Drag>());
            Assert.Null(toppings.GetChild(i).GetComponent<BoxCollider>());
        }
        AssertAt("EatBtn", -2.5f, -2);
        AssertAt("SnapBtn", -2.5f, -3);
        Assert.Contains("[sound] wow\n[ad] interstitial shown\n", Printed);
    }

    [Fact]
    public void EachTapOnTheCandyTakesABiteWhereItLandsInsideTheRect()
    {
        Open(4);
        Play("click EatBtn", "wait 2");
        Assert.Equal(1, Find("EatText").transform.localScale.x, 0.01f);
        AssertAt("EatBtn", -12.5f, -2);
        Play("click EatGround 0 -1", "click EatGround 0 2");
        // Only the tap at (0, -1) leaves a bite; the tap at (0, 2) lies outside the rect and adds
        // no second mask.
        AssertAt("DepthMask(Clone)", 0, -1);
        Assert.Single(Engine.Active(), g => g.name == "DepthMask(Clone)");
        Play("wait 4");
        Assert.Equal(0, Find("EatText").transform.localScale.x, 0.01f);
        Assert.Contains("[sound] FinalSound\n", Printed);
    }

    [Fact]
    public void EndButtonsComeInAndLeadHomeReplayAndToTheStore()
    {
        Open(4);
        Play("click EatBtn", "wait 6.5");
        AssertAt("Home", -2, 3.75f);
        AssertAt("Replay", 0, 3.75f);
        AssertAt("Rate", 2, 3.75f);
        Play("click Rate", "click Replay");
        Assert.Contains("/store/apps/details?id=" + Application.bundleIdentifier + "\n", Printed);
        // Replay goes to build index 1, so scene 4 is opened again before Home is tested.
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Open(4);
        Play("click Home");
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }
}
