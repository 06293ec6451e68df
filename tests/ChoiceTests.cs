/*
 * Walks the two choice scenes. In each, the Scene2 object's CottonSelection picks an item, a Tick
 * marks it and NextBtn loads the next scene. The same message stores into GameManager.CottonSelect
 * in scene 1 and into MechineSelect in scene 2. Choosing 1 there sets MechineSelect to 1 and
 * leaves the preset CottonSelect of 2 alone.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChoiceTests : GameTest
{
    [Fact]
    public void FlavourChoiceKeepsOneTickAndNextLoadsTheMachineScene()
    {
        Open(1);
        Play("wait 7");
        Assert.Equal(1, Find("Main Camera").GetComponent<tk2dCamera>().ZoomFactor, 0.01f);
        Assert.True(Find("Scroller").GetComponent<ScrollRect>().enabled && Find("Text").activeSelf);
        Play("send Scene2 CottonSelection 2", "wait 1");
        Assert.Equal(2, GameManager.Instance.CottonSelect);
        Assert.Equal("Candy2", Find("Tick(Clone)").transform.parent.name);
        AssertAt("NextBtn", 2.75f, -4);
        AssertAt("BackBtn", -2.75f, -4);
        Play("send Scene2 CottonSelection 3");
        // Single fails if the tick from the first choice is still active, so a new choice must
        // leave exactly one tick.
        Assert.Equal("Candy3", Engine.Active().Single(g => g.name == "Tick(Clone)").transform.parent.name);
        Play("click NextBtn");
        Assert.False(Find("Scroller").activeSelf);
        Assert.Equal("Flavour3", Find("CottonCandy").GetComponent<SpriteRenderer>().sprite.name);
        Play("wait 2.5");
        Assert.Contains("[sound] best choice", Printed);
        // The scene line gives the build index and then the scene name.
        Assert.Contains("[scene] 2 Scene3", Printed);
    }

    [Fact]
    public void MachineChoiceStoresTheMachineAloneAndNextLoadsTheMakingScene()
    {
        GameManager.Instance.CottonSelect = 2;
        Open(2);
        Play("wait 7", "send Scene2 CottonSelection 1", "click NextBtn", "wait 2.5");
        Assert.Equal(1, GameManager.Instance.MechineSelect);
        Assert.Equal(2, GameManager.Instance.CottonSelect);
        Assert.Contains("[scene] 3 Scene4", Printed);
    }

    [Fact]
    public void ScrollerItemsShowTheirOwnSprites()
    {
        Open(1);
        Play("wait 4");
        for (int i = 1; i <= 4; i++) Assert.Equal("Flavour" + i, Find("Candy" + i).GetComponent<Image>().sprite.name);
    }
}
