/*
 * A gas button. A stationary touch on gas, or pressing W, shows gas2 and sets gear 1, motor 1 and
 * brake 0; release sets all three back to 0. Both rear lights stay off in either state. Touches
 * are read before the W key.
 */
using UnityEngine;

 public class gaz : MonoBehaviour {

	protected CarControl m_CarControl; // Reference to CarControl
	public GUITexture gas;
	public GUITexture gas2;
	int parmak = -1; // The finger holding the button
	public GameObject arkaled1;
	public GameObject arkaled2;

	public void Awake()
	{
		// gas2 starts hidden so only the idle sprite shows until a press.
		gas2.enabled = false;
		m_CarControl = GetComponent(typeof(CarControl)) as CarControl;
	}
	
	
	// Hız Kontrolü
	public void Update()
	{
		foreach(Touch touch in Input.touches){
			if(touch.phase == TouchPhase.Stationary && gas.HitTest(touch.position))
			{
				parmak = touch.fingerId;
				gas.enabled = false;
				gas2.enabled = true;
				m_CarControl.gearInput = 1;
				m_CarControl.motorInput = 1;
				m_CarControl.brakeInput = 0;
				arkaled1.SetActive(false);
				arkaled2.SetActive(false);}
			else if((touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) && (gas.HitTest(touch.position) || touch.fingerId == parmak))
			{
				// -1 means no finger holds the button, so a later ended touch can release it only
				// by being over the button.
				parmak = -1;
				gas.enabled = true;
				gas2.enabled = false;
				m_CarControl.gearInput = 0;
				m_CarControl.motorInput = 0;
				m_CarControl.brakeInput = 0;
				arkaled1.SetActive(false);
				arkaled2.SetActive(false);
			}
		}

		// Because W is read after touches, a key press or release in the same frame overrides the
		// touch result.
		if(Input.GetKeyDown(KeyCode.W))
		{
			gas.enabled = false;
			gas2.enabled = true;
			m_CarControl.gearInput = 1;
			m_CarControl.motorInput = 1;
			m_CarControl.brakeInput = 0;
			arkaled1.SetActive(false);
			arkaled2.SetActive(false);}
		else if(Input.GetKeyUp(KeyCode.W))
		{
			gas.enabled = true;
			gas2.enabled = false;
			m_CarControl.gearInput = 0;
			m_CarControl.motorInput = 0;
			m_CarControl.brakeInput = 0;
			arkaled1.SetActive(false);
			arkaled2.SetActive(false);}

	}


}
