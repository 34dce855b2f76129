using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Clears the shown message three seconds after it is set.
/// </summary>
public class MessageScript : MonoBehaviour {

    public Text message;
    private Coroutine coroutine;
    private string shown;
	
	// Update is called once per frame
	void Update () {

        // Starts one coroutine when text appears or changes; it clears the text three seconds later.
        if (message != null && !string.IsNullOrEmpty(message.text))
        {
            if (coroutine != null && !message.text.Equals(shown))
            {
                StopCoroutine(coroutine);
                coroutine = null;
            }
            if (coroutine == null)
            {
                shown = message.text;
                coroutine = StartCoroutine("ShowMessage");
            }
        }

        else if (coroutine != null)
        {
            StopCoroutine(coroutine);
            coroutine = null;
        }
    }

    IEnumerator ShowMessage()
    {
        yield return new WaitForSeconds(3);
        message.text = string.Empty;
        coroutine = null;
    }
}
