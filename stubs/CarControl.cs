// Stand-in for the vehicle controller of an outside vehicle-physics package: it holds the inputs
// that the game's buttons set; the physics is not rebuilt.
using UnityEngine;

public class CarControl : MonoBehaviour {
	public float gearInput;
	public float motorInput;
	public float brakeInput;
	public float handbrakeInput;
}
