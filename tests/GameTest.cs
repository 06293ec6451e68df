using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the player does, at scene 0, and reads what it prints.
public abstract class GameTest
{
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(output);
        Scenes.Register();
        Engine.Start();
    }

    protected string Printed => output.ToString();

    protected static void Play(params string[] commands)
    {
        foreach (var command in commands) Program.Run(command);
    }

    // Loads a scene of the build order, as the scene before it would.
    protected static void Open(int scene)
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    protected static GameObject Find(string name) => Engine.FindAny(name);

    protected static void AssertAt(string name, float x, float y)
    {
        var position = Find(name).transform.position;
        Assert.Equal(x, position.x, 0.01f);
        Assert.Equal(y, position.y, 0.01f);
    }
}
