/*
 * Runs a typing game in which words from the master table are queued and shown one at a time, and
 * each key press is turned into a string and checked against the goal. Start fills the queue and
 * shows the first word. While PLAYING, Update grows scoreText only when the new input keeps it a
 * prefix of goalText. It ends the game when the character leaves the screen, and on a full match
 * it either moves to the next word or, with an empty queue, switches to SUCCEED. blinkNext and
 * getKeyGuide put Blinker components on the guide objects for the next key.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class GameManger : MonoBehaviour {

    private GameObject _charactor;
    /// <summary>
    /// Set in Start from the object named "charactor". Its isShown decides game over, and it
    /// receives Jump, JumpHigh and wrong.
    /// </summary>
    private CharacterManager _charactorScript;

    // 打ったレタリング
    public Text scoreText;

    // 目標となるレタリング
    public Text goalText;

    // 意味
    public Text japaneseText;

    /// <summary>
    /// Holds the words not yet shown. Start fills it in file order, and each Next call removes one.
    /// </summary>
    private Queue<WordsMaster> queue = new Queue<WordsMaster>();

    // 次に打つキー
    private List<GameObject> nextToType;

    /// <summary>
    /// Set by every getValue call and read only inside it.
    /// </summary>
    private bool isShift;

    /// <summary>
    /// Update's switch handles only PLAYING, so once GAMEOVER or SUCCEED is set, keys are no longer
    /// read or checked.
    /// </summary>
    public enum GameState
    {
        PLAYING,
        GAMEOVER,
        SUCCEED
    }

    private GameState state;

    // Use this for initialization
    void Start () {
        state = GameState.PLAYING;
        _charactor = GameObject.Find("charactor");
        // The scene must contain an object named "charactor" that carries a CharacterManager.
        _charactorScript = _charactor.GetComponent<CharacterManager>();
        scoreText.text = string.Empty;

        // 単語マスタを元に、ラオ語文字列リストを生成する
        WordsMasterTable table = new WordsMasterTable();
        // Loads the "words" resource; every row whose column count matches the header becomes a
        // WordsMaster.
        table.Load();

        foreach (WordsMaster item in table.All)
        {
            Debug.Log(item.Lao);
            queue.Enqueue(item);
        }

        // Next must run before blinkNext, so goalText already holds the first word when the guides
        // are built from it.
        Next();

        blinkNext(goalText.text);
    }

    /// <summary>
    /// 次のワードを取得する
    /// </summary>
    private void Next()
    {
        // With an empty queue nothing changes, so the current word and typed text stay on screen.
        if (queue.Count > 0)
        {
            WordsMaster master = queue.Dequeue();
            goalText.text = string.Empty;
            goalText.text = master.Lao;
            japaneseText.text = master.Japanese;
            // Clearing scoreText restarts the typed input for the new word.
            scoreText.text = string.Empty;
        }
    }

    // Update is called once per frame
    void Update () {

        switch (state)
        {
            case GameState.PLAYING:

                // This check runs first in each frame, so a character that leaves the view ends
                // the game even when the word is fully typed.
                if (!_charactorScript.isShown)
                {
                    state = GameState.GAMEOVER;
                    // An empty string only removes the blinking from the current guides, because
                    // getKeyGuide returns an empty list for it.
                    blinkNext(string.Empty);
                    ShowMessage("GAME OVER!!!");
                    return;
                }

                // 目標の文字を終わりまで打っていたら
                if (goalText.text.Equals(scoreText.text) && !string.IsNullOrEmpty(goalText.text))
                {
                    // Start has already taken the first word, so the queue is empty while the last
                    // word is shown. For example, with 3 words loaded, completing the third word
                    // here leads to SUCCEED.
                    if (queue.Count == 0)
                    {
                        blinkNext(string.Empty);
                        state = GameState.SUCCEED;
                        ShowMessage("Congratulations!!");
                        _charactorScript.JumpHigh();
                    }
                    else
                    {
                        // Next clears scoreText, so on the next frame the match check fails until
                        // the new word is typed.
                        ShowMessage("Greate!!");
                        // Jump stops any jump still running, so fast typing restarts the hop
                        // rather than stacking hops.
                        _charactorScript.Jump();
                        Next();
                        blinkNext(goalText.text);
                    }
                }
                else
                {
                    // リアルタイム入力文字列取得
                    string newValue = getValue();

                    // getValue returns an empty string on frames with no mapped key press.
                    // calcinputText then equals scoreText, which always passes the prefix test
                    // below.
                    string calcinputText = scoreText.text + newValue;

                    // The length test comes first so that Substring never asks for more characters
                    // than goalText has. Example: with a 5-character goal and 2 typed, a
                    // one-character key gives length 3, which is compared with the goal's first 3
                    // characters. A two-character shifted key gives length 4.
                    if (calcinputText.Length > goalText.text.Length || !goalText.text.Substring(0, calcinputText.Length).Equals(calcinputText))
                    {
                        // A rejected key is not added to scoreText, so the player must still press
                        // the correct key. GetKeyDown fires once per press, so each wrong press
                        // pushes the character once.
                        _charactorScript.wrong();
                        ShowMessage("you entered: " + calcinputText);
                        // Returning here leaves the guides on the same characters as before.
                        return;
                    }
                    else
                    {
                        scoreText.text = calcinputText;

                        if (!string.IsNullOrEmpty(newValue))
                        {
                            // 残りの文字入力ガイドを光らせる
                            string restString = goalText.text.Substring(calcinputText.Length);

                            // When the word is now complete there is nothing left to guide. The
                            // completion branch above handles it on the next frame.
                            if (string.IsNullOrEmpty(restString))
                            {
                                return;
                            }
                            else
                            {
                                // The guides follow the start of the remaining text, so they move
                                // forward with each accepted key.
                                blinkNext(restString);
                            }
                        }
                    }
                }
                break;
        }
    }

    /// <summary>
    /// キーボードを光らせる処理
    /// </summary>
    /// <param name="nextKey"></param>
    private void blinkNext(string nextKey)
    {

        // UIを光らせるをやめる
        if (nextToType != null)
        {
            // Removes each Blinker and turns the renderer back on, because a Blinker may have left
            // it hidden partway through a blink.
            for (int i = 0; i < nextToType.Count; i++)
            {
                GameObject g = nextToType[i];
                Destroy(g.GetComponent<Blinker>());
                g.GetComponent<Renderer>().enabled = true;
            }
        }

        nextToType = getKeyGuide(nextKey);

        for (int i = 0; i < nextToType.Count; i++)
        {
            GameObject g = nextToType[i];

            // GameObject.Find returns null for a name it can't find. The loop then stops, and the
            // guides after it in the list are not made to blink.
            if (g == null)
            {
                return;
            }

            // Each Blinker toggles its object's renderer every interval, starting from the time of
            // its own Start.
            g.AddComponent<Blinker>();
        }
    }

    /// <summary>
    /// 引数から次打つキーを割り出す
    /// </summary>
    /// <param name="leftStr"></param>
    /// <returns></returns>
    private List<GameObject> getKeyGuide(string leftStr)
    {
        List<GameObject> nextToTypeList = new List<GameObject>();

        // Null or empty input gives an empty list, which is how callers clear all blinking.
        if (string.IsNullOrEmpty(leftStr))
        {
            return nextToTypeList;
        }

        // This two-character prefix is tested before the one-character cut below. A single shifted
        // key (Shift+LeftBracket in getValue) produces it, and it maps to one key guide plus the
        // shift guide.
        if (leftStr.StartsWith("ຫຼ"))
        {
            // This is the same guide the unshifted LeftBracket character uses below; the shift
            // guide tells the two apart.
            nextToTypeList.Add(GameObject.Find("KeyGuide2-12"));
            nextToTypeList.Add(GameObject.Find("KeyGuide_Shit"));
            return nextToTypeList;
        }

        // Only the first UTF-16 character is compared. Each branch tests a different single
        // character, so at most one matches, and the list holds zero, one or two objects.
        // Characters with no branch, such as digits, give an empty list, and nothing blinks.
        string nextString = leftStr.Substring(0, 1);

        if (nextString.Equals("ຣ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide2-08"));
            nextToTypeList.Add(GameObject.Find("KeyGuide_Shit"));
        }
        if (nextString.Equals("ໜ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide2-09"));
            nextToTypeList.Add(GameObject.Find("KeyGuide_Shit"));
        }
        if (nextString.Equals("ໝ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide4-08"));
            nextToTypeList.Add(GameObject.Find("KeyGuide_Shit"));
        }
        if (nextString.Equals("ຽ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide2-10"));
            nextToTypeList.Add(GameObject.Find("KeyGuide_Shit"));
        }
        if (nextString.Equals("ໆ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide4-07"));
            nextToTypeList.Add(GameObject.Find("KeyGuide_Shit"));
        }

        // From here on, the single-guide branches cover characters that getValue returns without
        // Shift.
        if (nextString.Equals("ຢ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide1-01"));
        }
        if (nextString.Equals("ຟ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide1-02"));
        }
        if (nextString.Equals("ໂ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide1-03"));
        }
        if (nextString.Equals("ຖ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide1-04"));
        }
        if (nextString.Equals("ຸ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide1-05"));
        }
        if (nextString.Equals("ູ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide1-06"));
        }
        if (nextString.Equals("ຄ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide1-07"));
        }
        if (nextString.Equals("ຕ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide1-08"));
        }
        if (nextString.Equals("ຈ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide1-09"));
        }
        if (nextString.Equals("ຂ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide1-10"));
        }
        if (nextString.Equals("ຊ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide1-11"));
        }
        if (nextString.Equals("ໍ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide1-12"));
        }
        if (nextString.Equals("ົ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide2-01"));
        }
        if (nextString.Equals("ໄ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide2-02"));
        }
        if (nextString.Equals("ຳ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide2-03"));
        }
        if (nextString.Equals("ພ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide2-04"));
        }
        if (nextString.Equals("ະ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide2-05"));
        }
        if (nextString.Equals("ິ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide2-06"));
        }
        if (nextString.Equals("ີ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide2-07"));
        }
        if (nextString.Equals("ຮ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide2-08"));
        }
        if (nextString.Equals("ນ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide2-09"));
        }
        if (nextString.Equals("ຍ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide2-10"));
        }
        if (nextString.Equals("ບ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide2-11"));
        }
        if (nextString.Equals("ລ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide2-12"));
        }

        if (nextString.Equals("ັ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide3-01"));
        }
        if (nextString.Equals("ຫ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide3-02"));
        }
        if (nextString.Equals("ກ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide3-03"));
        }
        if (nextString.Equals("ດ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide3-04"));
        }
        if (nextString.Equals("ເ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide3-05"));
        }
        if (nextString.Equals("້"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide3-06"));
        }
        if (nextString.Equals("່"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide3-07"));
        }
        if (nextString.Equals("າ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide3-08"));
        }
        if (nextString.Equals("ສ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide3-09"));
        }
        if (nextString.Equals("ວ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide3-10"));
        }
        if (nextString.Equals("ງ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide3-11"));
        }
        // The "/" character comes from the Backslash key in getValue's unshifted chain.
        if (nextString.Equals("/"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide3-12"));
        }
        if (nextString.Equals("ຜ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide4-01"));
        }
        if (nextString.Equals("ປ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide4-02"));
        }
        if (nextString.Equals("ແ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide4-03"));
        }
        if (nextString.Equals("ອ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide4-04"));
        }
        if (nextString.Equals("ຶ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide4-05"));
        }
        if (nextString.Equals("ື"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide4-06"));
        }
        // This guide is shared with one of the shift branches above; only the added shift guide
        // separates the two.
        if (nextString.Equals("ທ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide4-07"));
        }
        if (nextString.Equals("ມ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide4-08"));
        }
        if (nextString.Equals("ໃ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide4-09"));
        }
        if (nextString.Equals("ຝ"))
        {
            nextToTypeList.Add(GameObject.Find("KeyGuide4-10"));
        }

        return nextToTypeList;
    }

    /// <summary>
    /// キーボード操作から入力された文字を取得する。
    /// </summary>
    /// <returns></returns>
    private string getValue()
    {
        // Shift is read with GetKey, which is true while the key is held. The other keys use
        // GetKeyDown, which is true only on the frame the key goes down, so holding a key types it
        // once.
        isShift = Input.GetKey(KeyCode.RightShift) || Input.GetKey(KeyCode.LeftShift);

        // If Shift is held but the pressed key has no shifted entry, such as BackQuote, control
        // falls through to the unshifted chain and returns that key's plain character.
        if (isShift)
        {
            // Because of the else-if order, only the first matching key in a frame is returned;
            // other keys pressed in the same frame are dropped.
            if (Input.GetKeyDown(KeyCode.Alpha1))
            {
                return "1";
            }
            else if (Input.GetKeyDown(KeyCode.Alpha2))
            {
                return "2";
            }
            else if (Input.GetKeyDown(KeyCode.Alpha3))
            {
                return "3";
            }
            else if (Input.GetKeyDown(KeyCode.Alpha4))
            {
                return "4";
            }
            else if (Input.GetKeyDown(KeyCode.Alpha5))
            {
                return "໌";
            }
            else if (Input.GetKeyDown(KeyCode.Alpha6))
            {
                return "ຼ";
            }
            else if (Input.GetKeyDown(KeyCode.Alpha7))
            {
                return "5";
            }
            else if (Input.GetKeyDown(KeyCode.Alpha8))
            {
                return "6";
            }
            else if (Input.GetKeyDown(KeyCode.Alpha9))
            {
                return "7";
            }
            else if (Input.GetKeyDown(KeyCode.Alpha0))
            {
                return "8";
            }
            else if (Input.GetKeyDown(KeyCode.Minus))
            {
                return "9";
            }
            else if (Input.GetKeyDown(KeyCode.Equals))
            {
                // Equals and Quote give the same result here and in the unshifted chain. Several
                // shifted results are two characters long, so one press can move scoreText forward
                // by two.
                return "ໍ່";
            }
            else if (Input.GetKeyDown(KeyCode.Quote))
            {
                return "ໍ່";
            }
            else if (Input.GetKeyDown(KeyCode.Q))
            {
                return "ົ້";
            }
            else if (Input.GetKeyDown(KeyCode.W))
            {
                return "0";
            }
            else if (Input.GetKeyDown(KeyCode.E))
            {
                return "*";
            }
            else if (Input.GetKeyDown(KeyCode.R))
            {
                return "_";
            }
            else if (Input.GetKeyDown(KeyCode.T))
            {
                return "+";
            }
            else if (Input.GetKeyDown(KeyCode.Y))
            {
                return "ິ້";
            }
            else if (Input.GetKeyDown(KeyCode.U))
            {
                return "ີ້";
            }
            else if (Input.GetKeyDown(KeyCode.I))
            {
                return "ຣ";
            }
            else if (Input.GetKeyDown(KeyCode.O))
            {
                return "ໜ";
            }
            else if (Input.GetKeyDown(KeyCode.P))
            {
                return "ຽ";
            }
            else if (Input.GetKeyDown(KeyCode.At))
            {
                return "-";
            }
            else if (Input.GetKeyDown(KeyCode.LeftBracket))
            {
                // Returns the two-character string that getKeyGuide checks with StartsWith.
                return "ຫຼ";
            }
            else if (Input.GetKeyDown(KeyCode.A))
            {
                return "ັ້";
            }
            else if (Input.GetKeyDown(KeyCode.S))
            {
                return ";";
            }
            else if (Input.GetKeyDown(KeyCode.D))
            {
                return ".";
            }
            else if (Input.GetKeyDown(KeyCode.F))
            {
                return ",";
            }
            else if (Input.GetKeyDown(KeyCode.G))
            {
                return ":";
            }
            else if (Input.GetKeyDown(KeyCode.H))
            {
                return "໊";
            }
            else if (Input.GetKeyDown(KeyCode.J))
            {
                return "໋";
            }
            else if (Input.GetKeyDown(KeyCode.K))
            {
                return "!";
            }
            else if (Input.GetKeyDown(KeyCode.L))
            {
                return "?";
            }
            else if (Input.GetKeyDown(KeyCode.Semicolon))
            {
                return "%";
            }
            else if (Input.GetKeyDown(KeyCode.Colon))
            {
                return "=";
            }
            else if (Input.GetKeyDown(KeyCode.Backslash))
            {
                return "\\";
            }
            else if (Input.GetKeyDown(KeyCode.Z))
            {
                return "₭";
            }
            else if (Input.GetKeyDown(KeyCode.X))
            {
                return "(";
            }
            else if (Input.GetKeyDown(KeyCode.C))
            {
                return "ຯ";
            }
            else if (Input.GetKeyDown(KeyCode.V))
            {
                return "x";
            }
            else if (Input.GetKeyDown(KeyCode.B))
            {
                return "ຶ້";
            }
            else if (Input.GetKeyDown(KeyCode.N))
            {
                return "ື້";
            }
            else if (Input.GetKeyDown(KeyCode.M))
            {
                return "ໆ";
            }
            else if (Input.GetKeyDown(KeyCode.Comma))
            {
                return "ໝ";
            }
            else if (Input.GetKeyDown(KeyCode.Period))
            {
                return "$";
            }
            else if (Input.GetKeyDown(KeyCode.Slash))
            {
                return ")";
            }
        }

        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            return "ຢ";
        }
        else if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            return "ຟ";
        }
        else if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            return "ໂ";
        }
        else if (Input.GetKeyDown(KeyCode.Alpha4))
        {
            return "ຖ";
        }
        else if (Input.GetKeyDown(KeyCode.Alpha5))
        {
            return "ຸ";
        }
        else if (Input.GetKeyDown(KeyCode.Alpha6))
        {
            return "ູ";
        }
        else if (Input.GetKeyDown(KeyCode.Alpha7))
        {
            return "ຄ";
        }
        else if (Input.GetKeyDown(KeyCode.Alpha8))
        {
            return "ຕ";
        }
        else if (Input.GetKeyDown(KeyCode.Alpha9))
        {
            return "ຈ";
        }
        else if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            return "ຂ";
        }
        else if (Input.GetKeyDown(KeyCode.Minus))
        {
            return "ຊ";
        }
        else if (Input.GetKeyDown(KeyCode.Equals))
        {
            return "ໍ";
        }
        else if (Input.GetKeyDown(KeyCode.Quote))
        {
            return "ໍ";
        }
        else if (Input.GetKeyDown(KeyCode.Q))
        {
            return "ົ";
        }
        else if (Input.GetKeyDown(KeyCode.W))
        {
            return "ໄ";
        }
        else if (Input.GetKeyDown(KeyCode.E))
        {
            return "ຳ";
        }
        else if (Input.GetKeyDown(KeyCode.R))
        {
            return "ພ";
        }
        else if (Input.GetKeyDown(KeyCode.T))
        {
            return "ະ";
        }
        else if (Input.GetKeyDown(KeyCode.Y))
        {
            return "ິ";
        }
        else if (Input.GetKeyDown(KeyCode.U))
        {
            return "ີ";
        }
        else if (Input.GetKeyDown(KeyCode.I))
        {
            return "ຮ";
        }
        else if (Input.GetKeyDown(KeyCode.O))
        {
            return "ນ";
        }
        else if (Input.GetKeyDown(KeyCode.P))
        {
            return "ຍ";
        }
        else if (Input.GetKeyDown(KeyCode.BackQuote))
        {
            return "ບ";
        }
        else if (Input.GetKeyDown(KeyCode.LeftBracket))
        {
            return "ລ";
        }
        else if (Input.GetKeyDown(KeyCode.A))
        {
            return "ັ";
        }
        else if (Input.GetKeyDown(KeyCode.S))
        {
            return "ຫ";
        }
        else if (Input.GetKeyDown(KeyCode.D))
        {
            return "ກ";
        }
        else if (Input.GetKeyDown(KeyCode.F))
        {
            return "ດ";
        }
        else if (Input.GetKeyDown(KeyCode.G))
        {
            return "ເ";
        }
        else if (Input.GetKeyDown(KeyCode.H))
        {
            return "້";
        }
        else if (Input.GetKeyDown(KeyCode.J))
        {
            return "່";
        }
        else if (Input.GetKeyDown(KeyCode.K))
        {
            return "າ";
        }
        else if (Input.GetKeyDown(KeyCode.L))
        {
            return "ສ";
        }
        else if (Input.GetKeyDown(KeyCode.Semicolon))
        {
            return "ວ";
        }
        else if (Input.GetKeyDown(KeyCode.Colon))
        {
            return "ງ";
        }
        else if (Input.GetKeyDown(KeyCode.Backslash))
        {
            return "/";
        }
        else if (Input.GetKeyDown(KeyCode.Z))
        {
            return "ຜ";
        }
        else if (Input.GetKeyDown(KeyCode.X))
        {
            return "ປ";
        }
        else if (Input.GetKeyDown(KeyCode.C))
        {
            return "ແ";
        }
        else if (Input.GetKeyDown(KeyCode.V))
        {
            return "ອ";
        }
        else if (Input.GetKeyDown(KeyCode.B))
        {
            return "ຶ";
        }
        else if (Input.GetKeyDown(KeyCode.N))
        {
            return "ື";
        }
        else if (Input.GetKeyDown(KeyCode.M))
        {
            return "ທ";
        }
        else if (Input.GetKeyDown(KeyCode.Comma))
        {
            return "ມ";
        }
        else if (Input.GetKeyDown(KeyCode.Period))
        {
            return "ໃ";
        }
        else if (Input.GetKeyDown(KeyCode.Slash))
        {
            return "ຝ";
        }

        // An empty result means no mapped key went down this frame.
        return string.Empty;
    }

    /// <summary>
    /// Skips to the next word and blinks its guide while the game is played.
    /// </summary>
    public void onNextClick()
    {
        Next();
        if (state == GameState.PLAYING)
        {
            // Next has cleared scoreText, so this Substring starts at 0 and blinks the whole new
            // word. With an empty queue, Next does nothing, and the rest of the current word
            // blinks instead.
            blinkNext(goalText.text.Substring(scoreText.text.Length));
        }
    }

    void ShowMessage(string message)
    {
        // Looks up the object named "MessageManager" on every call. Its MessageScript clears the
        // text three seconds after the text appears or changes.
        GameObject go = GameObject.Find("MessageManager");
        MessageScript script = go.GetComponent<MessageScript>();
        script.message.text = message;
    }
}
