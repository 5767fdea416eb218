using UnityEngine;

 /// <summary>
 /// Reverse button: holding fo or S selects gear -1 with full motor and lights arkaled2.
 /// </summary>
 public class fren : MonoBehaviour {

	protected CarControl Car;
	protected CarControl m_CarControl;

	public GUITexture fo;
	public GUITexture fren2;
	int parmak = -1; // The finger holding the button
	public GameObject arkaled1;
	public GameObject arkaled2;
		
	public void Awake()
	{
		fren2.enabled = false;
		m_CarControl = GetComponent(typeof(CarControl)) as CarControl;
	}
	
	
	// Hız Kontrolü
	public void Update()
	{
		foreach(Touch touch in Input.touches){
			// Only Stationary touches engage; a touch ended over the button, or the holding finger ended
			// or cancelled anywhere, resets gear, motor and brake to 0 and turns both lights off.
			if(touch.phase == TouchPhase.Stationary && fo.HitTest(touch.position))
			{
				parmak = touch.fingerId;
				fo.enabled = false;
				fren2.enabled = true;
				arkaled1.SetActive(false);
				arkaled2.SetActive(true);
				m_CarControl.brakeInput = 0;
				m_CarControl.motorInput = 1;
				m_CarControl.gearInput = -1;}
			else if((touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) && (fo.HitTest(touch.position) || touch.fingerId == parmak))
			{
				parmak = -1;
				fo.enabled = true;
				fren2.enabled = false;
				arkaled1.SetActive(false);
				arkaled2.SetActive(false);
				m_CarControl.gearInput = 0;
				m_CarControl.motorInput = 0;
				m_CarControl.brakeInput = 0;
			}
		}

		// Checked after the touches, so an S edge this frame overrides them.
		if(Input.GetKeyDown(KeyCode.S))
		{
			fo.enabled = false;
			fren2.enabled = true;
			arkaled1.SetActive(false);
			arkaled2.SetActive(true);
			m_CarControl.brakeInput = 0;
			m_CarControl.motorInput = 1;
			m_CarControl.gearInput = -1;}
		else if(Input.GetKeyUp(KeyCode.S))
		{
			fo.enabled = true;
			fren2.enabled = false;
			arkaled1.SetActive(false);
			arkaled2.SetActive(false);
			m_CarControl.gearInput = 0;
			m_CarControl.motorInput = 0;
			m_CarControl.brakeInput = 0;
		}

}


}
