/*
 * A reverse button. Pressing S, or a stationary touch on fren, shows fren2, sets gear -1, motor 1
 * and brake 0, and lights arkaled2. Release sets gear, motor and brake to 0 and turns both lights
 * off.
 */
using UnityEngine;

public class frenled : MonoBehaviour {
	
	protected CarControl Car;
	protected CarControl m_CarControl; // Reference to CarControl

	public GameObject arkaled1;
	public GameObject arkaled2;
	public GUITexture fren ;
	public GUITexture fren2;
	int parmak = -1; // The finger holding the button


	public void Awake()
	{
		fren2.enabled = false;
		m_CarControl = GetComponent(typeof(CarControl)) as CarControl;
	}
	
	
	// Hız Kontrolü
	public void Update()
	{
		if(Input.GetKeyDown(KeyCode.S))
		{
			fren.enabled = false;
			fren2.enabled = true;
			m_CarControl.brakeInput = 0;
			m_CarControl.motorInput = 1;
			// The negative gear is what sets this apart from the gas button, which uses gear 1
			// with the same motor value.
			m_CarControl.gearInput = -1;
			arkaled1.SetActive(false);
			arkaled2.SetActive(true);}
		
		else if(Input.GetKeyUp(KeyCode.S))
		{
			fren.enabled = true;
			fren2.enabled = false;
			// handbrakeInput is never written here, so a handbrake set by another button is left
			// as it is.
			m_CarControl.gearInput = 0;
			m_CarControl.motorInput = 0;
			m_CarControl.brakeInput = 0;
			arkaled1.SetActive(false);
			arkaled2.SetActive(false);}

		// Touches are read after the keys, so a touch result wins within the same frame.
		foreach(Touch touch in Input.touches){
			// Releasing needs a touch ended or cancelled over the button, or the finger that held it
			// lifted or cancelled anywhere.
			if(touch.phase == TouchPhase.Stationary && fren.HitTest(touch.position))
			{
				parmak = touch.fingerId;
				fren.enabled = false;
				fren2.enabled = true;
				m_CarControl.brakeInput = 0;
				m_CarControl.motorInput = 1;
				m_CarControl.gearInput = -1;
				arkaled1.SetActive(false);
				arkaled2.SetActive(true);}
			else if((touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) && (fren.HitTest(touch.position) || touch.fingerId == parmak))
			{
				parmak = -1;
				fren.enabled = true;
				fren2.enabled = false;
				m_CarControl.gearInput = 0;
				m_CarControl.motorInput = 0;
				m_CarControl.brakeInput = 0;
				arkaled1.SetActive(false);
				arkaled2.SetActive(false);
			}
		}
		
	}


}
