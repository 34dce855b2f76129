using UnityEngine;

/// <summary>
/// Empty MonoBehaviour with no effect when attached.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
