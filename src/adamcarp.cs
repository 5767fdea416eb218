/*
 * Swaps a character for its dead version when an object named Player, kursun(Clone) or
 * kursuns(Clone) enters its trigger. Each of these names calls the ten score methods olsay through
 * olsay10. Start sets the living object active and the dead one inactive.
 */
using UnityEngine;

 public class adamcarp : MonoBehaviour {

	public GameObject adam;
	public GameObject ol;

	public void Start () {
	adam.SetActive(true);
	ol.SetActive(false);
	}
	
	public void Update () {
	}	 

	public 	void OnTriggerEnter (Collider coll) {

		// Names are compared exactly, so copies made with Instantiate are matched by the "(Clone)"
		// suffix Unity appends.
		if(coll.gameObject.name == "Player") {
		adam.SetActive(false);
		ol.SetActive(true);
		olsay.skorver();
		olsay2.skorver2();
		olsay3.skorver3();
		olsay4.skorver4();
		olsay5.skorver5();
		olsay6.skorver6();
		olsay7.skorver7();
		olsay8.skorver8();
		olsay9.skorver9();
		olsay10.skorver10();
		}



		if(coll.gameObject.name == "kursun(Clone)") {
		adam.SetActive(false);
		ol.SetActive(true);
		olsay.skorver();
		olsay2.skorver2();
		olsay3.skorver3();
		olsay4.skorver4();
		olsay5.skorver5();
		olsay6.skorver6();
		olsay7.skorver7();
		olsay8.skorver8();
		olsay9.skorver9();
		olsay10.skorver10();
		}

		if(coll.gameObject.name == "kursuns(Clone)") {
		adam.SetActive(false);
		ol.SetActive(true);
		olsay.skorver();
		olsay2.skorver2();
		olsay3.skorver3();
		olsay4.skorver4();
		olsay5.skorver5();
		olsay6.skorver6();
		olsay7.skorver7();
		olsay8.skorver8();
		olsay9.skorver9();
		olsay10.skorver10();
		}
	}
}
