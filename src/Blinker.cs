using UnityEngine;

/// <summary>
/// Toggles this object's Renderer every interval seconds; removing the component does not restore
/// visibility, so the caller re-enables it.
/// </summary>
public class Blinker : MonoBehaviour {

    private float nextTime;
    public float interval = 0.5f;

	// Use this for initialization
	void Start () {
        nextTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
        if (Time.time > nextTime)
        {
            GetComponent<Renderer>().enabled = !GetComponent<Renderer>().enabled;
            nextTime += interval;
        }
    }
}
