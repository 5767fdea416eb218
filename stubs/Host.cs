// Stand-in for the Unity engine's player loop: what the engine does to load a scene and run one
// frame, for the example and the tests that play the engine's part.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Host {
		public static void Load(IEnumerable<GameObject> scene) {
			foreach (GameObject o in scene) o.SendMessage("Awake");
			foreach (GameObject o in scene) o.SendMessage("Start");
		}

		// Runs one frame of dt seconds with the input set in Input and GUI.click: Update, the
		// coroutines, then OnGUI. A finger not lifted stays down, held still, in the next frame.
		public static void Frame(float dt, IEnumerable<GameObject> scene) {
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (GameObject o in scene) o.SendMessage("Update");
			foreach (GameObject o in scene)
				foreach (Component c in o.GetComponents())
					if (c is MonoBehaviour m) m.RunCoroutines();
			GUI.buttons.Clear();
			foreach (GameObject o in scene) o.SendMessage("OnGUI");
			Input.touches = Array.ConvertAll(Array.FindAll(Input.touches, t => t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled),
				t => new Touch { fingerId = t.fingerId, position = t.position, phase = TouchPhase.Stationary });
			Input.keysDown.Clear();
			Input.keysUp.Clear();
			GUI.click = null;
		}
	}
}
