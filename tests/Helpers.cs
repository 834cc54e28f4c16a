/*
 * Shared base for the xUnit game tests. The constructor puts shared static state back to a known
 * start: the engine harness, the language, the Play Games instance, the cross-point counter and
 * the store fields of IAPManager. It then routes Console output into a buffer that Printed reads
 * and Dispose undoes. Make and Field build and read scripts without scenes, and Body, Player and
 * Audio build the objects tests hand to PlayerLoop. Because all of this state is shared, parallel
 * runs are turned off.
 */
using System;
using System.IO;
using System.Reflection;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty engine with nothing saved, and reads what the game printed.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly StringWriter output = new StringWriter();
    /// <summary>
    /// Kept so Dispose can restore it; without it, later tests would keep writing into this test's
    /// buffer.
    /// </summary>
    readonly TextWriter console = Console.Out;

    protected GameTest()
    {
        PlayerLoop.Reset();
        Application.systemLanguage = SystemLanguage.English;
        PlayGamesPlatform.instance = null;
        GlobalPoints.CrossGlobal = 0;
        // These store fields are private statics, so reflection clears them. If either is renamed,
        // GetField returns null and every test fails here.
        foreach (string name in new[] { "m_StoreController", "m_StoreExtensionProvider" })
            typeof(IAPManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Console.SetOut(output);
    }

    public void Dispose() => Console.SetOut(console);

    protected string Printed => output.ToString();

    protected static string Scene => SceneManager.GetActiveScene().name;

    /// <summary>
    /// Follows PlayerPrefs.GetInt, which returns 0 for a missing key, so tests read 0 as unset.
    /// </summary>
    protected static int Pref(string key) => PlayerPrefs.GetInt(key);

    protected static void Frames(int count) => PlayerLoop.RunFrames(count);

    /// <summary>
    /// A new object holding the component, with every unset object field filled as the
    /// inspector would: UI objects (with a Text and an Image), components and named assets.
    /// </summary>
    protected static T Make<T>(string name = null, string tag = "Untagged") where T : Component =>
        (T)Make(typeof(T), name, tag);

    /// <summary>
    /// Only public instance fields that are still null and whose type derives from
    /// UnityEngine.Object get a value. Ints, strings and colours keep their defaults. For example,
    /// a GameObject field named prefab becomes an object named prefab, which is why a generator's
    /// copy is found as prefab(Clone).
    /// </summary>
    protected static Component Make(Type type, string name = null, string tag = "Untagged")
    {
        var component = new GameObject(name ?? type.Name) { tag = tag }.AddComponent(type);
        foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.GetValue(component) != null || !typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType))
                continue;
            object value;
            // Transform is tested before the general Component case because a new object already
            // has its own transform, which is used instead.
            if (f.FieldType == typeof(GameObject))
            {
                var ui = new GameObject(f.Name);
                ui.AddComponent<UnityEngine.UI.Text>();
                ui.AddComponent<UnityEngine.UI.Image>();
                value = ui;
            }
            else if (f.FieldType == typeof(Transform))
                value = new GameObject(f.Name).transform;
            else if (typeof(Component).IsAssignableFrom(f.FieldType))
                value = new GameObject(f.Name).AddComponent(f.FieldType);
            else
            {
                // Any other asset type needs a public parameterless constructor, or this call
                // throws.
                var asset = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
                asset.name = f.Name;
                value = asset;
            }
            f.SetValue(component, value);
        }
        return component;
    }

    /// <summary>
    /// A wrong or non-public field name makes GetField return null, and the call then throws
    /// NullReferenceException.
    /// </summary>
    protected static GameObject Field(Component c, string name) => (GameObject)c.GetType().GetField(name).GetValue(c);

    protected static T Field<T>(Component c, string name) => (T)c.GetType().GetField(name).GetValue(c);

    protected static GameObject Body(string name, Vector3 position, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.AddComponent<Collider>();
        go.transform.position = position;
        return go;
    }

    /// <summary>
    /// Several scripts are expected to react only to this tag; the tests contrast it with untagged
    /// Rock bodies that must change nothing.
    /// </summary>
    protected static GameObject Player() => Body("Player", Vector3.zero, "Player");

    protected static AudioSource Audio(string name) => new GameObject(name).AddComponent<AudioSource>();
}
