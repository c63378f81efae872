/*
 * Runs the level as a text game: Main loads the scene, then reads lines until input ends, hands
 * each to Look, SwapScene or Play, and prints Status after it. Play turns words into a frame count
 * and held keys for Engine.Step. Look prints each active object together with what Seen reports
 * for its renderers, lights, texts and animators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;

/// <summary>
/// Plays the level from standard input. Each line names keys to hold (A, D, W, S, Z, G, Space) and
/// a count of frames, one by default; "look" lists what a viewer sees; "scene NAME" does a UI
/// button's part and calls sceneMa.SceneSwap. A status line follows each.
/// </summary>
public static class Program
{
    static void Main()
    {
        Level.Load();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // FirstOrDefault gives null on a blank line, which then falls through to Play and
            // steps one frame with no keys.
            if (words.FirstOrDefault() == "look") { Look(); }
            else if (words.FirstOrDefault() == "scene" && words.Length > 1) { SwapScene(words[1]); }
            else { Play(words); }
            Status();
        }
    }

    static void Play(string[] words)
    {
        int frames = 1;
        List<KeyCode> keys = new List<KeyCode>();
        foreach (string word in words)
        {
            // A number sets the frame count, with the last one winning, and key names match in any
            // case: "d z 3" holds D and Z for three frames, and "0" steps none.
            if (int.TryParse(word, out int count)) { frames = count; }
            else if (Enum.TryParse(word, true, out KeyCode key)) { keys.Add(key); }
            else { Console.WriteLine("unknown key " + word); }
        }
        Engine.Step(frames, keys.ToArray());
    }

    static void SwapScene(string name)
    {
        try
        {
            GameObject.FindGameObjectWithTag("sceneManagement").GetComponent<sceneMa>().SceneSwap(name);
        }
        catch (ArgumentException e)
        {
            // SceneManager.LoadScene throws ArgumentException for a scene that was never added;
            // the message is printed and reading goes on.
            Console.WriteLine(e.Message);
        }
    }

    static void Status()
    {
        GameObject player = GameObject.Find("mainCharacter");
        Console.WriteLine("t {0:0.00}  player {1}  hope {2}  camera {3}  text \"{4}\"", Time.time, player.transform.position,
            player.GetComponent<HealthHope>().myHope, GameObject.Find("mainCam").transform.position, GameObject.Find("Textbox").GetComponent<TextMeshProUGUI>().text);
    }

    static void Look()
    {
        foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
        {
            Console.WriteLine("  " + o.name + " " + o.transform.position + string.Concat(o.GetComponents<Component>().Select(Seen)));
        }
    }

    static string Seen(Component component)
    {
        switch (component)
        {
            case SpriteRenderer renderer:
                return renderer.enabled ? " sprite " + renderer.sprite?.name + (renderer.flipX ? " flipped" : "") : " sprite hidden";
            case Light light:
                return string.Format(" light range {0:0.00} intensity {1:0.00}", light.range, light.intensity);
            case TextMeshProUGUI text:
                return " text \"" + text.text + "\"";
            case Animator animator:
                // An animator that was never given directionSE reads false.
                return " directionSE " + animator.GetBool("directionSE");
            default:
                return "";
        }
    }
}
