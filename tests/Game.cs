// Drives the example's own scenes through its commands, as a player would; the engine's state is
// static, so the tests run one at a time, each from a fresh start.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game
{
    readonly StringWriter output = new StringWriter();

    protected Game()
    {
        Console.SetOut(output);
        Host.Reset();
        typeof(GameClass).TypeInitializer.Invoke(null, null);
        Screen.height = 720;
        Host.Builder = Scenes.Build;
    }

    protected string Printed => output.ToString();

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands) Program.Run(command);
    }

    protected static void Load(string scene)
    {
        Host.Load(scene);
        Run("frames 1");
    }

    protected static void Level(int number)
    {
        GameClass.LevelPlaying = number;
        Load("level" + number);
    }

    // Active or not.
    protected static GameObject Find(string name) => Host.objects.Find(o => o.name == name);

    protected static T Get<T>(string name) => Find(name).GetComponent<T>();
}
