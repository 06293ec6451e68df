/*
 * Runs the machine scene, build index 3, whose sprites come from GameManager. MechineSelect 3
 * gives Machine3, and CottonSelect 2 gives ColorBotle2 and Cotton2. Dropping the bottle on the
 * machine pours the colour, the machine button starts the machine, and holding the stick over it
 * grows the cotton before NextBtn comes in.
 */
using UnityEngine;
using Xunit;

public class MakingTests : GameTest
{
    static string SpriteOf(string name) => Find(name).GetComponent<SpriteRenderer>().sprite.name;

    [Fact]
    public void BottleMachineAndStickMakeTheCandyThenNextLoadsDecorating()
    {
        GameManager.Instance.CottonSelect = 2;
        GameManager.Instance.MechineSelect = 3;
        Open(3);
        Play("wait 0.1");
        Assert.Equal("Machine3", SpriteOf("CottonCandyMachine"));
        Assert.Equal("ColorBotle2", SpriteOf("ColorBotle"));
        Assert.Equal("Cotton2", SpriteOf("Cotton1"));
        Assert.Contains("[ad] chartboost interstitial shown", Printed);
        Play("down ColorBotle", "move 0 0", "wait 0.1", "up", "wait 4");
        Assert.True(Find("ColorParticle").GetComponent<ParticleSystem>().isPlaying);
        // Four seconds after the drop, MachineBtn has no tk2dButton, so it cannot yet be tapped.
        Assert.Null(Find("MachineBtn").GetComponent<tk2dButton>());
        Play("wait 1");
        AssertAt("ColorBotle", 11, 1.5f);
        Assert.Equal(1, Find("Suger").transform.localScale.x, 0.01f);
        Play("click MachineBtn", "wait 3");
        Assert.True(Find("CottonMachine").GetComponent<Animator>().GetBool("Mechine"));
        AssertAt("Stick", 2.5f, 1.5f);
        Play("down Stick", "move 0 0", "wait 2", "up", "wait 3");
        // Holding the stick for two seconds grows Cotton1 to a scale of 0.9.
        Assert.Equal(0.9f, Find("Cotton1").transform.localScale.x, 0.01f);
        AssertAt("CottonCandyMachine", -13, 0);
        AssertAt("Stick", 0, -1);
        AssertAt("NextBtn", 2.75f, -4);
        Assert.True(Find("BlackScreen").activeSelf);
        Play("click NextBtn");
        Assert.Contains("[sound] PowderPour\n", Printed);
        Assert.Contains("[sound] machine\n", Printed);
        Assert.Contains("[scene] 4 Scene5\n", Printed);
    }

    [Fact]
    public void BottleOutsideTheBoxAndStickLetGoEarlyChangeNothing()
    {
        Open(3);
        Play("down ColorBotle", "move 3 3", "up", "wait 5");
        Assert.NotNull(Find("ColorBotle").GetComponent<Drag>());
        Assert.Equal(0, Find("Suger").transform.localScale.x);
        Assert.DoesNotContain("PowderPour", Printed);
        Play("down Stick", "move 0 0");
        // Over the machine the stick tilts to 125 degrees at once, before any wait.
        Assert.Equal(125, Find("Stick").transform.localRotation.eulerAngles.z);
        Play("wait 0.2", "up");
        AssertAt("Stick", 2.5f, 1.5f);
        Assert.Equal(0, Find("Stick").transform.localRotation.eulerAngles.z);
        // Letting go after 0.2 seconds sends the stick back upright but keeps the partial growth,
        // below the full 0.9.
        Assert.InRange(Find("Cotton1").transform.localScale.x, 0.61f, 0.89f);
    }
}
