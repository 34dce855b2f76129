/*
 * Quits the application when its ButtonPush method is called.
 */
using UnityEngine;

public class ExitButtonHandler : MonoBehaviour {

    public void ButtonPush()
    {
        Application.Quit();
    }
}
