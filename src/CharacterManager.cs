/*
 * Moves the object named "charactor" with 2D physics forces when other scripts ask, and tracks
 * whether this object's renderer is on screen. Jump and JumpHigh only set a state. The next Update
 * sees that state and starts the matching coroutine, which pushes the body up and then down and
 * sets the state back to NORMAL. Calling either method again first stops the running coroutine, so
 * the new jump replaces it. Unity's visibility callbacks flip isShown, and the game loop reads it
 * to decide game over.
 */
using System;
using UnityEngine;
using System.Collections;

public class CharacterManager : MonoBehaviour {

    private enum CharacterState
    {
        NORMAL,
        JUMP,
        JUMP_HIGH,
        INVISIBLE
    }

    /// <summary>
    /// Starts as NORMAL, the enum's first member and default value, so nothing runs until Jump or
    /// JumpHigh is called.
    /// </summary>
    private CharacterState state;
    private Coroutine routine;
    /// <summary>
    /// Starts true so the game does not end before the first visibility callback arrives.
    /// </summary>
    private bool _isShown = true;

    public bool isShown
    {
        get { return _isShown; }
    }

    /// <summary>
    /// Finds the body by name on every call, so each force goes to whichever object named
    /// "charactor" exists at that moment.
    /// </summary>
    private GameObject getCharactor()
    {
        return GameObject.Find("charactor");
    }

    public void Jump()
    {
        StopRoutine();
        state = CharacterState.JUMP;
    }

    public void JumpHigh()
    {
        StopRoutine();
        state = CharacterState.JUMP_HIGH;
    }

    /// <summary>
    /// Stops the running jump, if any; a new jump replaces the one still running.
    /// </summary>
    private void StopRoutine()
    {
        if (routine != null)
        {
            StopCoroutine(routine);
            routine = null;
        }
    }

    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
        // State stays JUMP until the coroutine resets it after one second; the routine is started
        // once in that time.
        if (state.Equals(CharacterState.JUMP))
        {
            if (routine == null)
            {
                routine = StartCoroutine("JumpRoutine");
            }
        }
        else if (state.Equals(CharacterState.JUMP_HIGH))
        {
            if (routine == null)
            {
                routine = StartCoroutine("JumpHighRoutine");
            }
        }
        else
        {
            // Runs once a coroutine has set NORMAL and clears its leftover handle, so a later jump
            // can start a new coroutine.
            StopRoutine();
        }
    }

    void OnBecameInvisible()
    {
        Debug.Log("見えない。");
        _isShown = false;
    }

    void OnBecameVisible()
    {
        Debug.Log("出てるよ！");
        _isShown = true;
    }

    IEnumerator JumpRoutine()
    {
        getCharactor().GetComponent<Rigidbody2D>().AddForce(Vector2.up * 20);
        yield return new WaitForSeconds(0.5f);
        getCharactor().GetComponent<Rigidbody2D>().AddForce(Vector2.down * 20);
        yield return new WaitForSeconds(0.5f);
        state = CharacterState.NORMAL;
    }

    /// <summary>
    /// Does two up-and-down cycles with force 30 instead of one cycle with force 20, so it takes
    /// two seconds before the state returns to NORMAL.
    /// </summary>
    IEnumerator JumpHighRoutine()
    {
        getCharactor().GetComponent<Rigidbody2D>().AddForce(Vector2.up * 30);
        yield return new WaitForSeconds(0.5f);
        getCharactor().GetComponent<Rigidbody2D>().AddForce(Vector2.down * 30);
        yield return new WaitForSeconds(0.5f);
        getCharactor().GetComponent<Rigidbody2D>().AddForce(Vector2.up * 30);
        yield return new WaitForSeconds(0.5f);
        getCharactor().GetComponent<Rigidbody2D>().AddForce(Vector2.down * 30);
        yield return new WaitForSeconds(0.5f);
        state = CharacterState.NORMAL;
    }

    public void wrong()
    {
        // Pushes right with a force of 10 * 20 = 200; GameManger calls this once for each rejected
        // key press.
        getCharactor().GetComponent<Rigidbody2D>().AddForce((Vector2.right) * 10 * 20);
    }
}
