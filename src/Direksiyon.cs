/*
 * A touch steering wheel drawn with IMGUI. Update follows one finger that began inside the wheel
 * rectangle and turns changes in its angle from screen-up around the wheel center into a rotation
 * clamped to ±maksimumDonusAcisi. With no finger held, the rotation eases back toward zero. OnGUI
 * draws the texture at that rotation, and EgimiAl hands it out scaled down. Start must run first
 * to size and place the wheel.
 */
using UnityEngine;

public class Direksiyon : MonoBehaviour {
	float direksiyonEgim;
	bool direksiyonTutuluyor;
	public float maksimumDonusAcisi = 500;
	public float direksiyonEbat = 500;
	public Vector2 deltaPivot = Vector2.zero;
	public float direksiyonDuzelmeHizi = 200;
	public Texture2D direksiyonTexture;
	Rect direksiyonKonum;
	Vector2 direksiyonMerkez;
	float direksiyonEskiEgim;
	int parmakId = -1;
	
	void Start () {
		// The wheel is sized from the screen width; for example, 1280 pixels gives about 388.
		direksiyonEbat = Screen.width/3.3f;
		direksiyonTutuluyor = false;
		direksiyonKonum = new Rect(10,Screen.height-direksiyonEbat-5,direksiyonEbat,direksiyonEbat);
		// The rectangle uses GUI coordinates with y pointing down, while the center uses touch
		// coordinates with y pointing up. For example, at height 720 and size 388, y is 327 and
		// the center y is 720-327-194=199.
		direksiyonMerkez = new Vector2(direksiyonKonum.x + direksiyonKonum.width* 0.5f,Screen.height-direksiyonKonum.y - direksiyonKonum.height*0.5f);
		direksiyonEgim = 0;
		
	}
	
	public 	float EgimiAl()
	{
		// With the default limit of 500, the returned value ranges over ±50.
		return direksiyonEgim/10;
	}
	void OnGUI () {
		// Restoring the saved matrix keeps the rotation from affecting GUI drawn afterwards.
		Matrix4x4 matrixYedek = GUI.matrix;
		GUIUtility.RotateAroundPivot(direksiyonEgim, direksiyonKonum.center + deltaPivot);
		GUI.DrawTexture(direksiyonKonum, direksiyonTexture);
		GUI.matrix = matrixYedek;
	}

	
	void Update () {
		if(direksiyonTutuluyor)
		{
			Vector2 konum = new Vector2();
			foreach(Touch tempTouch in Input.touches)
			{
				if(tempTouch.fingerId == parmakId){
					konum = tempTouch.position;
					if ((tempTouch.phase == TouchPhase.Canceled) || (tempTouch.phase == TouchPhase.Ended))
						direksiyonTutuluyor = false;
				}
			}
			// Vector2.Angle is unsigned (0 to 180), so the finger's side of the center sets the
			// direction of the change.
			float egim = Vector2.Angle(Vector2.up, konum-direksiyonMerkez);
			// Within 20 pixels of the center the angle swings wildly, so no rotation is added,
			// though the previous angle is still updated below.
			if(Vector2.Distance(konum,direksiyonMerkez) > 20)
			{
				if(konum.x > direksiyonMerkez.x)
					direksiyonEgim += ((egim - direksiyonEskiEgim));
				else
					direksiyonEgim -= ((egim - direksiyonEskiEgim));
			}
			if(direksiyonEgim > maksimumDonusAcisi)
				direksiyonEgim = maksimumDonusAcisi;
			else if(direksiyonEgim < -maksimumDonusAcisi)
				direksiyonEgim = -maksimumDonusAcisi;
			direksiyonEskiEgim = egim;
		}

		else{
			foreach(Touch t in Input.touches)
				if(t.phase == TouchPhase.Began)
				if(direksiyonKonum.Contains(new Vector2(t.position.x,Screen.height-t.position.y)))
				{
					direksiyonTutuluyor = true;
					direksiyonEskiEgim = Vector2.Angle(Vector2.up, t.position - direksiyonMerkez);
					parmakId = t.fingerId;
				}

			if(!Mathf.Approximately(0,direksiyonEgim))
			{
				// For example, a speed of 200 at 0.02 seconds per frame removes 4 degrees; a
				// smaller remainder snaps to 0.
				float duzelmeMiktari = direksiyonDuzelmeHizi*Time.deltaTime;
				if(Mathf.Abs(duzelmeMiktari) > Mathf.Abs(direksiyonEgim))
					direksiyonEgim = 0;
				else if(direksiyonEgim > 0)
					direksiyonEgim -= duzelmeMiktari;
				else
					direksiyonEgim += duzelmeMiktari;
			}
			
			
		}

	}}
