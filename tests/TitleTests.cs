/*
 * Checks the title scene, build index 0, where each test starts. The intro fades Rainbow in and
 * raises PlayBtn from y -7 to -0.25, and PlayBtn loads scene 1. The back key leads back here and
 * then quits, and the privacy button and tap particle act on this scene.
 */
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

public class TitleExtrasTests : GameTest
{
    [Fact]
    public void BackKeyReturnsToTheTitleAndQuitsThere()
    {
        Open(2);
        Play("key Escape");
        for (int i = 0; i < 3; i++)
        {
            // Holding Escape over three frames after the press leaves the game at the title
            // without quitting; only the fresh press below quits.
            Engine.Key(KeyCode.Escape, held: true);
            Engine.Frame();
        }
        Assert.Equal(0, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
        Assert.False(Engine.quit);
        Play("key Escape");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void PrivacyButtonOpensItsAccountsPage()
    {
        Play("click PrivacyBtn");
        // The default Account opens the first page; setting the other Policy value switches the
        // link.
        Assert.Contains("[url] https://publisher-one.example/privcy-policy/\n", Printed);
        Find("PrivacyBtn").GetComponent<PrivacyPolicy>().Account = PrivacyPolicy.Policy.RalviLor;
        Play("click PrivacyBtn");
        Assert.Contains("[url] https://publisher-two.example/privacy-policy/\n", Printed);
    }

    [Fact]
    public void PlayButtonSwingsForEverAndATapMovesAndPlaysTheParticle()
    {
        var button = Find("PlayBtn").transform;
        Play("wait 0.01");
        // A full swing takes one second: +20 at the start, -20 after half a second, +20 after one
        // second, and still +20 ten whole seconds later. The 1.5-degree tolerance absorbs frame
        // steps.
        Assert.Equal(20, button.localRotation.eulerAngles.z, 0.01f);
        Play("wait 0.5");
        Assert.Equal(-20, button.localRotation.eulerAngles.z, 1.5f);
        Play("wait 0.5");
        Assert.Equal(20, button.localRotation.eulerAngles.z, 1.5f);
        Play("wait 10");
        Assert.Equal(20, button.localRotation.eulerAngles.z, 1.5f);
        Play("click Rainbow 1 2");
        AssertAt("ClickParticle", 1, 2);
        Assert.True(Find("ClickParticle").GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(5, Find("ClickParticle").GetComponent<Renderer>().sortingOrder);
    }
}
