using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

// The engine's stand-in is one static world, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the example's level anew for each test, plays its first frame and keeps the sounds.
/// </summary>
public abstract class LevelTest
{
    StringWriter sounds = new StringWriter();

    protected LevelTest()
    {
        Engine.output = sounds;
        Level.Load();
        Step(1);
    }

    protected static GameObject player { get { return Find("mainCharacter"); } }
    protected static HealthHope healthHope { get { return player.GetComponent<HealthHope>(); } }
    protected static string text { get { return Find("Textbox").GetComponent<TextMeshProUGUI>().text; } }

    protected static void Step(int frames, params KeyCode[] keys)
    {
        Engine.Step(frames, keys);
    }

    protected static void StartGame()
    {
        Step(1, KeyCode.Z);
        Step(1);
    }

    protected static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    protected static void MoveTo(GameObject moved, float x, float y)
    {
        moved.transform.position = new Vector3(x, y, 0);
    }

    protected static float X(GameObject o) { return o.transform.position.x; }
    protected static float Y(GameObject o) { return o.transform.position.y; }

    /// <summary>
    /// The variants played so far by "audioSource" + specifier, in order, such as "2 3 4".
    /// </summary>
    protected string Variants(string specifier)
    {
        string prefix = "sound audioSource" + specifier + " ";
        return string.Join(" ", sounds.ToString().Split('\n').Where(l => l.StartsWith(prefix)).Select(l => l.Substring(prefix.Length).Trim()));
    }

    protected int Played(string specifier)
    {
        return Variants(specifier).Split(' ', System.StringSplitOptions.RemoveEmptyEntries).Length;
    }
}
