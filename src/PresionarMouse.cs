using UnityEngine;

/// <summary>
/// The class name differs from the file name; Unity needs them to match to attach it as a
/// component.
/// </summary>
public class PresionarMouse : MonoBehaviour {



	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}
}
