using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Clears the shown message three seconds after it is set.
/// </summary>
public class MessageScript : MonoBehaviour {

    public Text message;
    private Coroutine coroutine;
	
	// Update is called once per frame
	void Update () {

        // Starts a new coroutine every frame while text is present; the first to finish clears it.
        if (message != null && !string.IsNullOrEmpty(message.text))
        {
            coroutine = StartCoroutine("ShowMessage");
        }

        else if (coroutine != null)
        {
            StopCoroutine(coroutine);
        }
    }

    IEnumerator ShowMessage()
    {
        yield return new WaitForSeconds(3);
        message.text = string.Empty;
    }
}
