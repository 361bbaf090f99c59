// Drives the example's own scenes through its commands, as a player would; the engine's state is
// static, so the tests run one at a time, each from a fresh start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game
{
    // GameClass as the program starts, put back before each test.
    static readonly Dictionary<FieldInfo, object> start = typeof(GameClass).GetFields().ToDictionary(f => f, f => f.GetValue(null));
    readonly StringWriter output = new StringWriter();

    protected Game()
    {
        Console.SetOut(output);
        Host.Reset();
        foreach (var (field, value) in start) field.SetValue(null, value is bool[] levels ? levels.Clone() : value);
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
