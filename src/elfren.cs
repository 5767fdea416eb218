/*
 * A handbrake button. A stationary touch over fn, or pressing Space, swaps fn for elfren2, zeroes
 * gear and motor, sets brake and handbrake to 1, and lights arkaled1. Release sets all four inputs
 * to 0 and turns both lights off. The CarControl is looked up on the same GameObject in Awake.
 */
using UnityEngine;

 public class elfren : MonoBehaviour {

	protected CarControl m_CarControl; // Reference to CarControl
	public GameObject arkaled1;
	public GameObject arkaled2;
	public GUITexture fn;
	public GUITexture elfren2;
	int parmak = -1; // The finger holding the button
	
	public void Awake()
	{
		elfren2.enabled = false;
		m_CarControl = GetComponent(typeof(CarControl)) as CarControl;
	}
	
	
	// Hız Kontrolü
	public void Update()
	{
		foreach(Touch touch in Input.touches){
			// Only a Stationary touch engages, so a finger that keeps moving never presses the
			// button; parmak records which finger did.
			if(touch.phase == TouchPhase.Stationary && fn.HitTest(touch.position))
			{
				parmak = touch.fingerId;
				fn.enabled = false;
				elfren2.enabled = true;
				m_CarControl.gearInput = 0;
				m_CarControl.motorInput = 0;
				m_CarControl.brakeInput = 1;
				m_CarControl.handbrakeInput = 1;
				arkaled1.SetActive(true);
				arkaled2.SetActive(false);}
			else if((touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) && (fn.HitTest(touch.position) || touch.fingerId == parmak))
			{
				// Release also fires when the holding finger ends anywhere, since it may have slid
				// off the button.
				parmak = -1;
				fn.enabled = true;
				elfren2.enabled = false;
				m_CarControl.gearInput = 0;
				m_CarControl.motorInput = 0;
				m_CarControl.brakeInput = 0;
				m_CarControl.handbrakeInput = 0;
				arkaled1.SetActive(false);
				arkaled2.SetActive(false);
			}
		}
				  
		// Keys are read after touches, so a Space press in the same frame overrides a touch
		// release.
		if(Input.GetKeyDown(KeyCode.Space))
		{
			fn.enabled = false;
			elfren2.enabled = true;
			m_CarControl.gearInput = 0;
			m_CarControl.motorInput = 0;
			m_CarControl.brakeInput = 1;
			m_CarControl.handbrakeInput = 1;
			arkaled1.SetActive(true);
			arkaled2.SetActive(false);}
		else if(Input.GetKeyUp(KeyCode.Space))
		{
			fn.enabled = true;
			elfren2.enabled = false;
			m_CarControl.gearInput = 0;
			m_CarControl.motorInput = 0;
			m_CarControl.brakeInput = 0;
			m_CarControl.handbrakeInput = 0;
			arkaled1.SetActive(false);
			arkaled2.SetActive(false);}
}


}
