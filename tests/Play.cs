using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Drives the example host as a person does: each test starts from an empty save in a scene, then
/// types commands. What the engine prints and logs is kept for the test to read.
/// </summary>
public static class Play
{
    static StringWriter output;

    /// <summary>Standard output (the screen and Application's lines) and standard error (the logs) since Start.</summary>
    public static string Output { get { return output.ToString(); } }

    public static void Start(string scene = "MenuScene", Action setup = null)
    {
        output = new StringWriter();
        Console.SetOut(output);
        Console.SetError(output);
        Host.Boot(null);
        foreach (FieldInfo f in typeof(GameRecord).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !f.IsLiteral))
            f.SetValue(null, f.FieldType == typeof(bool) ? (object)false : 0);
        GameRecord.Intimecompleted = true;
        GameRecord.RateUsFlag = true;
        Time.timeScale = 1;
        Engine.QuitRequested = false;
        soundManager sound = UnityEngine.Object.FindObjectOfType<soundManager>();
        sound.bgMusic.mute = sound.sound.mute = false;
        setup?.Invoke();
        Host.Load(scene);
    }

    /// <summary>Runs the commands; a press that finds no handler fails the test.</summary>
    public static void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            string error = Host.Command(command);
            Assert.True(error == null, error);
        }
    }

    public static GameObject Shown(string name)
    {
        return GameObject.Find(name);
    }

    public static T Get<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    public static bool Showing(UnityEngine.Object o)
    {
        GameObject go = o as GameObject ?? ((Component)o).gameObject;
        return go.activeInHierarchy;
    }

    public static string Sprite(Component c)
    {
        return c.GetComponent<Image>().sprite.name;
    }
}
