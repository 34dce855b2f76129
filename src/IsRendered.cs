/*
 * Logs while the object is drawn by the camera tagged "MainCamera". OnWillRenderObject sets a flag
 * during rendering, and Update logs the flag and clears it, so each log reflects the previous
 * frame.
 */
using UnityEngine;

public class IsRendered : MonoBehaviour
{
    private const string MAIN_CAMERA_TAG_NAME = "MainCamera";
    private bool _isRendered;

    // Update is called once per frame
    void Update()
    {
        if(_isRendered)
        {
            Debug.Log("カメラに映ってるよ！");
        }

        _isRendered = false;

    }

    void OnWillRenderObject()
    {
        if (Camera.current.tag == MAIN_CAMERA_TAG_NAME)
        {
            _isRendered = true;
        }
    }
}
