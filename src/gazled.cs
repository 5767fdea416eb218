using UnityEngine;

 /// <summary>
 /// Forward control like gaz, with the keyboard read before touches.
 /// </summary>
 public class gazled : MonoBehaviour {

	protected CarControl m_CarControl; // Reference to CarControl
	public GUITexture gas;
	public GUITexture gas2;
	int parmak = -1; // The finger holding the button
	public GameObject arkaled1;
	public GameObject arkaled2;

	public void Awake()
	{
		gas2.enabled = false;
		m_CarControl = GetComponent(typeof(CarControl)) as CarControl;
	}
	
	
	// Hız Kontrolü
	public void Update()
	{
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

		// Touches come last, so one over the button overrides a W edge in the same frame.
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
				// Release needs a touch ended or cancelled over the button, or the holding finger anywhere;
				// both rear lights stay off in either state.
				parmak = -1;
				gas.enabled = true;
				gas2.enabled = false;
				m_CarControl.gearInput = 0;
				m_CarControl.motorInput = 0;
				m_CarControl.brakeInput = 0;
				arkaled1.SetActive(false);
				arkaled2.SetActive(false);}}

	}


}
