using UnityEngine;

/// <summary>
/// Empty component; it holds no score and does nothing.
/// </summary>
public class Score : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
