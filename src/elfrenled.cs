/*
 * The same handbrake button as elfren, with fields named elfren and elfren2. Here the Space key is
 * read before touches, so touch results decide the final state within a frame.
 */
using UnityEngine;

public class elfrenled : MonoBehaviour {

	protected CarControl m_CarControl; // Reference to CarControl
	public GameObject arkaled1;
	public GameObject arkaled2;
	public GUITexture elfren;
	public GUITexture elfren2;
	int parmak = -1; // The finger holding the button
	
	public void Awake()
	{
		elfren2.enabled = false;
		// A CarControl must be on the same GameObject; without one, m_CarControl is null.
		m_CarControl = GetComponent(typeof(CarControl)) as CarControl;
	}
	
	
	// Hız Kontrolü
	public void Update()
	{
		// Key-down and key-up are single-frame events, so holding Space writes the inputs only
		// once.
		if(Input.GetKeyDown(KeyCode.Space))
		{
			elfren.enabled = false;
			elfren2.enabled = true;
			m_CarControl.gearInput = 0;
			m_CarControl.motorInput = 0;
			m_CarControl.brakeInput = 1;
			m_CarControl.handbrakeInput = 1;
			arkaled1.SetActive(true);
			arkaled2.SetActive(false);}
		else if(Input.GetKeyUp(KeyCode.Space))
		{
			elfren.enabled = true;
			elfren2.enabled = false;
			m_CarControl.gearInput = 0;
			m_CarControl.motorInput = 0;
			m_CarControl.brakeInput = 0;
			m_CarControl.handbrakeInput = 0;
			arkaled1.SetActive(false);
			arkaled2.SetActive(false);}

		foreach(Touch touch in Input.touches){
			// Release happens when a touch ends or is cancelled over the button, or the finger that
			// held it ends or is cancelled anywhere.
			if(touch.phase == TouchPhase.Stationary && elfren.HitTest(touch.position))
			{
				// A touch that stays still engages again every frame, rewriting the same values
				// each time.
				parmak = touch.fingerId;
				elfren.enabled = false;
				elfren2.enabled = true;
				m_CarControl.gearInput = 0;
				m_CarControl.motorInput = 0;
				m_CarControl.brakeInput = 1;
				m_CarControl.handbrakeInput = 1;
				arkaled1.SetActive(true);
				arkaled2.SetActive(false);}
			else if((touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) && (elfren.HitTest(touch.position) || touch.fingerId == parmak))
			{
				parmak = -1;
				elfren.enabled = true;
				elfren2.enabled = false;
				m_CarControl.gearInput = 0;
				m_CarControl.motorInput = 0;
				m_CarControl.brakeInput = 0;
				m_CarControl.handbrakeInput = 0;
				arkaled1.SetActive(false);
				arkaled2.SetActive(false);
			}
		}
		
	}
}
