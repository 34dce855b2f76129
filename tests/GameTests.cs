/*
 * Plays the host's scene through Host.Type and Engine.Frame, checking the texts, which key guides
 * carry a Blinker, the character's position and the log. The constructor empties the static scene,
 * builds it again and runs one frame, so each script's Start has run before a test begins. Type
 * mirrors the host by running 6 frames, or 0.1 s, after each character.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test plays on the scene that the host builds, typing as the host does.
/// </summary>
public class GameTests
{
    private readonly GameManger game;
    private readonly Transform charactor;

    public GameTests()
    {
        // The scene lists are static; without Clear, the previous test's objects would stay and
        // Find would return those first.
        Engine.Clear();
        Host.BuildScene();
        Engine.Frame();
        game = GameObject.Find("GameManger").GetComponent<GameManger>();
        charactor = GameObject.Find("charactor").transform;
    }

    private static void Run(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
        }
    }

    /// <summary>
    /// Types each character as the host does, a tenth of a second apart.
    /// </summary>
    private static void Type(string keys)
    {
        foreach (char c in keys)
        {
            Host.Type(c);
            // A pressed key is seen only in the first of these frames, because each frame releases
            // all keys at its end.
            Run(6);
        }
    }

    private static bool Blinks(string keyGuide)
    {
        return GameObject.Find(keyGuide).GetComponent<Blinker>() != null;
    }

    private static string Message()
    {
        return GameObject.Find("MessageManager").GetComponent<MessageScript>().message.text;
    }

    [Fact]
    public void RoundStartShowsTheFirstWordAndBlinksItsFirstKey()
    {
        Assert.Equal("ສະບາຍດີ", game.goalText.text);
        Assert.Equal("こんにちは", game.japaneseText.text);
        Assert.Equal("", game.scoreText.text);
        Renderer key = GameObject.Find("KeyGuide3-09").GetComponent<Renderer>();
        // Counting the constructor's frame, the guide is off at frames 3 and 28 and back on by
        // frame 33, about 0.55 s after the start.
        Run(2);
        Assert.False(key.enabled);
        Run(25);
        Assert.False(key.enabled);
        Run(5);
        Assert.True(key.enabled);
    }

    [Fact]
    public void RightKeysAreAppendedAndTheGuideMovesOn()
    {
        Type("l");
        Assert.Equal("ສ", game.scoreText.text);
        Assert.True(Blinks("KeyGuide2-05"));
        Assert.False(Blinks("KeyGuide3-09"));

        // Five Enters skip from the first word to the sixth in file order; after its first letter,
        // the shift guide blinks too, and the next key is typed shifted.
        Type("\n\n\n\n\ni");
        Assert.Equal("ຮ", game.scoreText.text);
        Assert.True(Blinks("KeyGuide2-10") && Blinks("KeyGuide_Shit"));
        Type("^p");
        Assert.Equal("ຮຽ", game.scoreText.text);

        Type("\n^[");
        Assert.Equal("ຫຼ", game.scoreText.text);
    }

    [Fact]
    public void WrongKeyIsNotAppendedAndPushesTheCharacterRight()
    {
        Type("lx");
        Assert.Equal("ສ", game.scoreText.text);
        Assert.Equal("you entered: ສປ", Message());
        Assert.True(charactor.position.x > 0.2f);
    }

    [Fact]
    public void FinishedWordJumpsAndShowsTheNextWord()
    {
        float ground = charactor.position.y;
        Type("lt`kpfu");
        Assert.Equal("Greate!!", Message());
        Assert.Equal("ຂອບໃຈ", game.goalText.text);
        Assert.True(Blinks("KeyGuide1-10"));
        // One push up and one down, however many frames the jump lasts: a small hop.
        Run(20);
        Assert.InRange(charactor.position.y, ground + 0.05f, ground + 0.2f);
        Run(130);
        Assert.InRange(charactor.position.y, ground - 0.01f, ground + 0.01f);
    }

    [Fact]
    public void LastWordEndsTheGameWithCongratulations()
    {
        Type("\n\n\n\n\n\n^[kp");
        Assert.Equal("Congratulations!!", Message());
        Assert.DoesNotContain(Host.keyGuides, Blinks);
        Run(20);
        Assert.InRange(charactor.position.y, -3.95f, -3.8f);

        // By now about 246 frames (4.1 s) have passed since the message was set, so an empty
        // message shows that the wrong key after the end was not reported.
        Run(220);
        Type("x");
        Assert.Equal("ຫຼາຍ", game.scoreText.text);
        Assert.Equal("", Message());
    }

    [Fact]
    public void CharacterPushedOutOfViewEndsTheGame()
    {
        // Each wrong key pushes the character right; it must pass x = 8, the camera's half-width,
        // to leave the view.
        Type("xxxxxxxxxx");
        Run(60);
        Assert.False(charactor.GetComponent<CharacterManager>().isShown);
        Assert.Equal("GAME OVER!!!", Message());
        Assert.DoesNotContain(Host.keyGuides, Blinks);

        Type("l");
        Assert.Equal("", game.scoreText.text);
    }

    [Fact]
    public void NextButtonSkipsToTheNextWord()
    {
        Type("\n");
        Assert.Equal("ຂອບໃຈ", game.goalText.text);
        Assert.Equal("ありがとう", game.japaneseText.text);
    }

    [Fact]
    public void ExitButtonQuits()
    {
        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        Type("\x1b");
        // Removed again because the static event outlives the test.
        Application.quitting -= onQuit;
        Assert.True(quit);
    }

    [Fact]
    public void MessageIsClearedAboutThreeSecondsAfterItIsSet()
    {
        Type("x");
        // 176 frames (about 2.93 s) after the first wrong key the message is still there, and by
        // 186 frames (3.1 s) it is gone.
        Run(170);
        Assert.NotEqual("", Message());
        Run(10);
        Assert.Equal("", Message());

        Type("x");
        Run(120);
        Assert.Equal("you entered: ປ", Message());
        // z comes 126 frames after x, and its message still shows 282 frames after x, so each new
        // message restarts the 3 s count.
        Type("z");
        Run(150);
        Assert.Equal("you entered: ຜ", Message());
    }

    [Fact]
    public void CameraLogsWhatTheMainCameraSees()
    {
        Assert.Contains("カメラに映ってるよ！", WordsTests.Log(() => Run(1)));

        GameObject.Find("Main Camera").tag = "Untagged";
        Run(1);
        Assert.DoesNotContain("カメラに映ってるよ！", WordsTests.Log(() => Run(1)));

        // y = -20 is beyond the camera's half-height of 6, so the renderer gets OnBecameInvisible;
        // moving it back sends OnBecameVisible.
        charactor.position = new Vector2(0, -20);
        Assert.Contains("見えない。", WordsTests.Log(() => Run(1)));
        charactor.position = new Vector2(0, -4);
        Assert.Contains("出てるよ！", WordsTests.Log(() => Run(1)));
    }
}
