using UnityEngine;
using Xunit;

public class TitleTests : GameTest
{
    [Fact]
    public void IntroPlaysMusicStartsAndPlayOpensTheFlavourScene()
    {
        Play("wait 4");
        Assert.True(Find("Rainbow").GetComponent<SpriteRenderer>().color.a > 0.99f);
        AssertAt("PlayBtn", 0, -7);
        Play("wait 4");
        AssertAt("PlayBtn", 0, -0.25f);
        Play("click PlayBtn");
        Assert.Contains("[sound] MainMusic\n", Printed);
        Assert.Contains("[sound] PlayBtn\n[scene] 1 Scene2\n", Printed);
    }
}
