/*
 * Runs the game in a terminal: after the scene's objects are built, a background thread queues
 * typed characters. The main loop takes at most one of them every 6 frames and turns it into a
 * click or key presses. It then runs one engine frame and prints a summary line whenever that line
 * changes. The loop stops once Application.quitting fires, as Esc does through the Exit button,
 * and the tests call BuildScene and Type directly.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the host's part: builds the objects that the scene would hold, presses the keys typed in
/// the terminal and runs the frames, printing what the player would see.
/// </summary>
public static class Host
{
    /// <summary>
    /// Names of the 47 key guides; View and the tests find each one by name to see which of them
    /// blink.
    /// </summary>
    public static readonly List<string> keyGuides = new List<string>();
    /// <summary>
    /// Set by '^' and cleared by the next ordinary key, so it shifts only that key; Enter and Esc
    /// leave it set.
    /// </summary>
    private static bool shift;

    /// <summary>
    /// The camera, the character, the message, the 47 key guides, the game and the Exit button.
    /// </summary>
    public static void BuildScene()
    {
        GameObject mainCamera = new GameObject("Main Camera");
        mainCamera.tag = "MainCamera";
        Camera view = mainCamera.AddComponent<Camera>();
        // Around the camera at the origin this sees 6 units up and down and 6 × 4/3 = 8 units
        // sideways, so an object leaves view past |y| 6 or |x| 8.
        view.orthographicSize = 6;
        view.aspect = 4f / 3;

        GameObject charactor = new GameObject("charactor");
        charactor.transform.position = new Vector2(0, -4);
        charactor.AddComponent<Renderer>();
        // With drag 3, each physics step keeps 1/(1 + 3/60) ≈ 0.95 of the velocity, so a push
        // fades out instead of carrying on.
        charactor.AddComponent<Rigidbody2D>().drag = 3;
        charactor.AddComponent<CharacterManager>();
        charactor.AddComponent<IsRendered>();

        GameObject messageManager = new GameObject("MessageManager");
        messageManager.AddComponent<MessageScript>().message = messageManager.AddComponent<Text>();

        keyGuides.Clear();
        for (int row = 1; row <= 4; row++)
        {
            for (int key = 1; key <= (row < 4 ? 12 : 10); key++)
            {
                keyGuides.Add(string.Format("KeyGuide{0}-{1:00}", row, key));
            }
        }
        keyGuides.Add("KeyGuide_Shit");
        foreach (string name in keyGuides)
        {
            new GameObject(name).AddComponent<Renderer>();
        }

        GameManger game = new GameObject("GameManger").AddComponent<GameManger>();
        game.scoreText = new GameObject("ScoreText").AddComponent<Text>();
        game.goalText = new GameObject("GoalText").AddComponent<Text>();
        game.japaneseText = new GameObject("JapaneseText").AddComponent<Text>();
        new GameObject("ExitButton").AddComponent<ExitButtonHandler>();
    }

    /// <summary>
    /// Runs about 60 frames a second until the program quits, taking at most one key in 0.1 s.
    /// </summary>
    public static void Main()
    {
        BuildScene();
        bool quit = false;
        Application.quitting += () => quit = true;
        ConcurrentQueue<char> typed = new ConcurrentQueue<char>();
        new Thread(() =>
        {
            for (int c; (c = Console.IsInputRedirected ? Console.In.Read() : Console.ReadKey(true).KeyChar) >= 0;)
            {
                typed.Enqueue((char)c);
            }
        }) { IsBackground = true }.Start();

        Stopwatch clock = Stopwatch.StartNew();
        string shown = null;
        for (int frame = 1, keyFrame = -6; !quit; frame++)
        {
            char c;
            // keyFrame starts at -6 so frame 1 may already take a key; after that, 6 frames (0.1 s
            // at 60 a second) must pass, and extra keys wait in the queue.
            if (frame - keyFrame >= 6 && typed.TryDequeue(out c))
            {
                keyFrame = frame;
                Type(c);
            }
            Engine.Frame();
            string seen = View();
            if (seen != shown)
            {
                Console.WriteLine(shown = seen);
            }
            // Frame n is due n * 1000 / 60 ms after the start, so frame 60 is due at 1000 ms; a
            // late frame sleeps 0, so the loop catches up instead of drifting.
            Thread.Sleep((int)Math.Max(0, frame * 1000 / 60 - clock.ElapsedMilliseconds));
        }
    }

    /// <summary>
    /// Enter clicks Next, Esc clicks Exit; an upper-case letter, or any key after ^, is pressed with
    /// LeftShift.
    /// </summary>
    public static void Type(char c)
    {
        if (c == '\r' || c == '\n')
        {
            GameObject.Find("GameManger").GetComponent<GameManger>().onNextClick();
        }
        else if (c == '\x1b')
        {
            GameObject.Find("ExitButton").GetComponent<ExitButtonHandler>().ButtonPush();
        }
        else if (c == '^')
        {
            shift = true;
        }
        else
        {
            if (shift || char.IsUpper(c))
            {
                Input.Press(KeyCode.LeftShift);
            }
            // KeyCode numbers equal the lower-case ASCII character, so 'P' presses LeftShift and
            // KeyCode.P, both released at the end of the next Engine.Frame.
            Input.Press((KeyCode)char.ToLowerInvariant(c));
            shift = false;
        }
    }

    private static string View()
    {
        GameManger game = GameObject.Find("GameManger").GetComponent<GameManger>();
        string message = GameObject.Find("MessageManager").GetComponent<MessageScript>().message.text;
        string blinking = string.Join(" ", keyGuides.Where(k => GameObject.Find(k).GetComponent<Blinker>() != null));
        Vector2 at = GameObject.Find("charactor").transform.position;
        // x is rounded to whole units and y to one decimal; since Main prints only on change,
        // these precisions decide how often a moving character reprints the line.
        return string.Format("{0} ({1}) | typed: {2} | message: {3} | blinking: {4} | charactor: ({5}, {6:0.0})",
            game.goalText.text, game.japaneseText.text, game.scoreText.text, message, blinking, (int)Math.Round(at.x), at.y);
    }
}
