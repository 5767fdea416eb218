/*
 * Drives the game's scripts through Host. A test builds objects, sets the scripts' fields and
 * calls Host.Load, then stages input in Input, GUI.click or Time and runs Host.Frame. It then
 * compares CarControl inputs, active flags, drawn button labels or static counts with expected
 * values. Input, GUI, Time, PlayerPrefs, Application and the score counters are static and outlive
 * a test, so runs are not parallel, and tests reset what they read or compare values before and
 * after. xUnit builds a new instance for each test, so each one gets a fresh car.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the engine's part through the stand-in: it builds the objects as a scene
// joins them, sends the engine's messages, gives a frame's input and reads the result.
public class OyunTests {
	// The car, its two rear lights and a button's two textures at screen rect (600, 20, 100, 100).
	GameObject araba;
	CarControl car;
	readonly GameObject arkaled1 = new GameObject("arkaled1"), arkaled2 = new GameObject("arkaled2");
	readonly GUITexture dugme = Doku(), basili = Doku();

	public OyunTests() {
		// A finger that is not lifted is carried into the next frame as Stationary, so a finger
		// left by an earlier test would still press a button at the start of this one.
		Input.touches = new Touch[0];
		YeniAraba();
	}

	static GUITexture Doku() {
		GUITexture t = new GameObject("doku").AddComponent<GUITexture>();
		t.screenRect = new Rect(600, 20, 100, 100);
		return t;
	}

	/// <summary>
	/// The default point (650, 70) is the middle of the button's rect.
	/// </summary>
	static void Dokun(TouchPhase faz, float x = 650, float y = 70) {
		Input.touches = new[] { new Touch { fingerId = 0, position = new Vector2(x, y), phase = faz } };
	}

	void Kare(float dt = 0.02f) => Host.Frame(dt, new[] { araba });

	// gear motor brake handbrake, the two lights, and whether the button and its pressed texture show.
	string Durum() => $"{car.gearInput} {car.motorInput} {car.brakeInput} {car.handbrakeInput} " +
		$"led {arkaled1.activeSelf} {arkaled2.activeSelf} doku {dugme.enabled} {basili.enabled}";

	// The wheel's centre in touch points: its side is Screen.width / 3.3, 10 px from the left, 5 from the bottom.
	static readonly Vector2 merkez = new Vector2(10 + Screen.width / 6.6f, 5 + Screen.width / 6.6f);

	[Fact]
	public void Direksiyon_TurnsWithTheFingerAndSpringsBack() {
		Direksiyon d = araba.AddComponent<Direksiyon>();
		Host.Load(new[] { araba });
		Dokun(TouchPhase.Began, merkez.x, merkez.y + 100);
		Kare();
		// Going from 100 above the centre to 100 to its right is a 90 degree turn; the 9 expected
		// is a tenth of it.
		Dokun(TouchPhase.Moved, merkez.x + 100, merkez.y);
		Kare();
		Assert.Equal(9, d.EgimiAl(), 3);
		Dokun(TouchPhase.Ended, merkez.x + 100, merkez.y);
		Kare();
		// The release frame takes nothing off; the 0.1 s frame after it takes off 2, the same rate
		// as the 4 per 0.2 s in the next test.
		Kare(0.1f);
		Assert.Equal(7, d.EgimiAl(), 3);
	}

	[Fact]
	public void Direksiyon_ClampsIgnoresTheCentreAndStopsAtZero() {
		Direksiyon d = araba.AddComponent<Direksiyon>();
		d.maksimumDonusAcisi = 60;
		Host.Load(new[] { araba });
		// (400, 400) lies outside the wheel, which spans x 10 to about 252 and y 5 to about 247,
		// so it turns nothing.
		Dokun(TouchPhase.Began, 400, 400);
		Kare();
		Assert.Equal(0, d.EgimiAl());
		Dokun(TouchPhase.Began, merkez.x, merkez.y + 100);
		Kare();
		Dokun(TouchPhase.Moved, merkez.x + 100, merkez.y);
		Kare();
		Assert.Equal(6, d.EgimiAl(), 3);
		// The finger lifts 5 points from the centre; the angle there is not taken, and the release
		// frame keeps the value at 6.
		Dokun(TouchPhase.Ended, merkez.x + 5, merkez.y - 5);
		Kare();
		Assert.Equal(6, d.EgimiAl(), 3);
		Kare(0.2f);
		Assert.Equal(2, d.EgimiAl(), 3);
		// Another 4 off would give -2; the value stops at 0 instead.
		Kare(0.2f);
		Assert.Equal(0, d.EgimiAl());
	}

	// Presses the button and lets it go, by the key where one is given, else by a touch on it
	// that ends in the phase birak at x; gives the state after each.
	string[] BasBirak(KeyCode? tus, TouchPhase birak = TouchPhase.Ended, float x = 650) {
		Host.Load(new[] { araba });
		if (tus == null) Dokun(TouchPhase.Stationary); else Input.keysDown.Add(tus.Value);
		Kare();
		string basinca = Durum();
		if (tus == null) Dokun(birak, x); else Input.keysUp.Add(tus.Value);
		Kare();
		return new[] { basinca, Durum() };
	}

	void YeniAraba() {
		araba = new GameObject("Player");
		car = araba.AddComponent<CarControl>();
	}

	[Fact]
	public void Gaz_WAndTouchDriveForward() {
		gaz g = araba.AddComponent<gaz>();
		g.gas = dugme; g.gas2 = basili; g.arkaled1 = arkaled1; g.arkaled2 = arkaled2;
		arkaled1.SetActive(true);
		// Pressed: gear 1 and motor 1, both lights off (arkaled1 goes off although it was set on
		// above), the button texture hidden and the pressed texture shown. Released: all inputs
		// are 0 and the textures swap back.
		string[] ileri = { "1 1 0 0 led False False doku False True", "0 0 0 0 led False False doku True False" };
		Assert.Equal(ileri, BasBirak(KeyCode.W));
		Assert.Equal(ileri, BasBirak(null));
		// The finger slid off the button and lifted there.
		Assert.Equal(ileri, BasBirak(null, TouchPhase.Ended, 100));
		// Another finger lifted elsewhere does not let go.
		Input.touches = new[] { new Touch { fingerId = 0, position = new Vector2(650, 70), phase = TouchPhase.Stationary },
			new Touch { fingerId = 1, position = new Vector2(100, 70), phase = TouchPhase.Ended } };
		Kare();
		Assert.Equal(ileri[0], Durum());
	}

	[Fact]
	public void GazAndGazled_OrderOfKeysAndTouchesAndABeganTouch() {
		gaz g = araba.AddComponent<gaz>();
		g.gas = dugme; g.gas2 = basili; g.arkaled1 = arkaled1; g.arkaled2 = arkaled2;
		GameObject araba2 = new GameObject("Player");
		CarControl car2 = araba2.AddComponent<CarControl>();
		gazled gl = araba2.AddComponent<gazled>();
		gl.gas = Doku(); gl.gas2 = Doku(); gl.arkaled1 = arkaled1; gl.arkaled2 = arkaled2;
		GameObject[] sahne = { araba, araba2 };
		Host.Load(sahne);
		// A Began touch on its own presses neither gaz nor gazled.
		Dokun(TouchPhase.Began);
		Host.Frame(0.02f, sahne);
		Assert.Equal(0, car.motorInput);
		Assert.Equal(0, car2.motorInput);
		// In one frame the finger lifts and W goes down. gaz ends the frame pressed, so the key
		// outweighs the lift, while gazled on the second car stays at 0.
		Dokun(TouchPhase.Ended);
		Input.keysDown.Add(KeyCode.W);
		Host.Frame(0.02f, sahne);
		Assert.Equal(1, car.motorInput);
		Assert.Equal(0, car2.motorInput);
	}

	[Fact]
	public void FrenAndFrenled_Reverse() {
		// Set so the strings show that fren leaves the handbrake at 1 in both states.
		car.handbrakeInput = 1;
		fren f = araba.AddComponent<fren>();
		f.fo = dugme; f.fren2 = basili; f.arkaled1 = arkaled1; f.arkaled2 = arkaled2;
		Assert.Equal(new[] { "-1 1 0 1 led False True doku False True", "0 0 0 1 led False False doku True False" }, BasBirak(KeyCode.S));
		YeniAraba();
		frenled fl = araba.AddComponent<frenled>();
		fl.fren = dugme; fl.fren2 = basili; fl.arkaled1 = arkaled1; fl.arkaled2 = arkaled2;
		string[] geri = { "-1 1 0 0 led False True doku False True", "0 0 0 0 led False False doku True False" };
		Assert.Equal(geri, BasBirak(null));
		Assert.Equal(geri, BasBirak(null, TouchPhase.Canceled));
	}

	[Fact]
	public void ElfrenAndElfrenled_Handbrake() {
		// Set so the pressed string shows that elfren zeroes the motor while it sets brake and
		// handbrake to 1 and turns arkaled1 on.
		car.motorInput = 1;
		elfren e = araba.AddComponent<elfren>();
		e.fn = dugme; e.elfren2 = basili; e.arkaled1 = arkaled1; e.arkaled2 = arkaled2;
		string[] elfrenli = { "0 0 1 1 led True False doku False True", "0 0 0 0 led False False doku True False" };
		Assert.Equal(elfrenli, BasBirak(KeyCode.Space));
		Assert.Equal(elfrenli, BasBirak(null, TouchPhase.Canceled, 100));
		YeniAraba();
		elfrenled el = araba.AddComponent<elfrenled>();
		el.elfren = dugme; el.elfren2 = basili; el.arkaled1 = arkaled1; el.arkaled2 = arkaled2;
		Assert.Equal(elfrenli, BasBirak(null));
		Assert.Equal(elfrenli, BasBirak(null, TouchPhase.Ended, 100));
	}

	// The menu object with MainMenu and the objects it names.
	static (MainMenu, GameObject[]) Menu(bool ismainmenu) {
		GameObject nesne = new GameObject("MainMenu");
		MainMenu m = nesne.AddComponent<MainMenu>();
		m.ismainmenu = ismainmenu;
		m.kamera1 = new GameObject("kamera1"); m.kamera2 = new GameObject("kamera2");
		m.parks = new GameObject("parks"); m.gorev = new GameObject("gorev");
		m.diger = new GameObject("diger"); m.menu = new GameObject("menu");
		return (m, new[] { nesne });
	}

	static List<string> Dugmeler() => GUI.buttons.ConvertAll(b => b.Key);

	/// <summary>
	/// Clicks the centre of the button with that label in the last frame's list. A label that was
	/// not drawn gives a default pair, and so a click at (0, 0).
	/// </summary>
	static void Tikla(string etiket) => GUI.click = GUI.buttons.Find(b => b.Key == etiket).Value.center;

	[Fact]
	public void MainMenu_ShowsButtonsAfterTwoSecondsAndTheyLoad() {
		(MainMenu m, GameObject[] sahne) = Menu(true);
		// Set to 0 to show that Load puts it back to 1; left at 0, Time.time would never advance.
		Time.timeScale = 0;
		Application.loadedLevelName = null;
		Host.Load(sahne);
		Assert.True(m.kamera1.activeSelf);
		Assert.False(m.kamera2.activeSelf || m.parks.activeSelf);
		Assert.Equal(1, Time.timeScale);
		// The 1.9 s frame draws no buttons; the 0.1 s frame that brings Time.time to 2 draws them.
		Host.Frame(1.9f, sahne);
		Assert.Empty(GUI.buttons);
		Host.Frame(0.1f, sahne);
		Tikla("Parketme");
		Host.Frame(0.02f, sahne);
		Assert.True(m.kamera2.activeSelf);
		Assert.False(m.kamera1.activeSelf || m.parks.activeSelf);
		Host.Frame(1.5f, sahne);
		Assert.True(m.parks.activeSelf);
		Assert.False(m.menu.activeSelf);
		Tikla("Araba Yakala");
		// The level does not load in the click frame, only after the following 1.5 s frame.
		Host.Frame(0.02f, sahne);
		Assert.Null(Application.loadedLevelName);
		Host.Frame(1.5f, sahne);
		Assert.Equal("car1", Application.loadedLevelName);
		m.StartCoroutine(m.ApLoad5());
		Host.Frame(1.5f, sahne);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MainMenu_OptionsAndVolumePanels() {
		(MainMenu _, GameObject[] sahne) = Menu(false);
		Host.Load(sahne);
		// A single 2 s frame reaches the 2-second mark; with ismainmenu false, only Geri and Ses
		// are drawn.
		Host.Frame(2, sahne);
		Assert.Equal(new[] { "Geri", "Ses" }, Dugmeler());
		// The buttons are drawn after the overlay, opaque while it fades.
		Assert.Equal(1, GUI.color.a);
		Tikla("Geri");
		Host.Frame(0.02f, sahne);
		Host.Frame(0.02f, sahne);
		Assert.Contains("Parketme", Dugmeler());

		(_, sahne) = Menu(false);
		Host.Load(sahne);
		Host.Frame(2, sahne);
		Tikla("Ses");
		Host.Frame(0.02f, sahne);
		Host.Frame(0.02f, sahne);
		Assert.Equal(new[] { "Geri" }, Dugmeler());
		// The click at x 275 is a quarter of the way along a 500-point run that starts at 150. The
		// stub slider maps that to 0 + 125 / 500 × (1 - 0) = 0.25.
		GUI.click = new Vector2(150 + 500 * 0.25f, 290);
		Host.Frame(0.02f, sahne);
		Assert.Equal(0.25f, AudioListener.volume, 3);
		Tikla("Geri");
		Host.Frame(0.02f, sahne);
		Host.Frame(0.02f, sahne);
		Assert.Contains("Parketme", Dugmeler());
	}

	[Fact]
	public void Para_LoadsShowsCountsAndSaves() {
		GameObject nesne = new GameObject("Para");
		GUIText yazi = nesne.AddComponent<GUIText>();
		nesne.AddComponent<Para>();
		Host.Load(new[] { nesne });
		Assert.Equal(0, Para.para);
		Para.Paraver();
		Para.Paraver();
		// Two Paraver calls and one Paragel leave 1, which the next frame writes into the text.
		Para.Paragel();
		Host.Frame(0.02f, new[] { nesne });
		Assert.Equal("1", yazi.text);
		nesne.SendMessage("OnDestroy");
		Assert.Equal(1, PlayerPrefs.GetInt("Para", 0));
		// Overwritten so that the next Load visibly reads the saved 1 back.
		Para.para = 5;
		Host.Load(new[] { nesne });
		Assert.Equal(1, Para.para);
	}

	[Fact]
	public void WayPoint_StartAndNextTarget() {
		WayPoint a = new GameObject("A").AddComponent<WayPoint>(), b = new GameObject("B").AddComponent<WayPoint>();
		a.isStart = true; a.next = b;
		b.transform.position = new Vector3(10, 0, 0);
		WayPoint.start = null;
		Host.Load(new[] { a.gameObject, b.gameObject });
		Assert.Same(a, WayPoint.start);
		// From 3 units away, a counts as reached and the target passes to b at 10; from 7 away,
		// the target is a itself at 0.
		Assert.Equal(10, a.CalculateTargetPosition(new Vector3(3, 0, 0)).x);
		Assert.Equal(0, a.CalculateTargetPosition(new Vector3(7, 0, 0)).x);
		// The last point, with no next, keeps itself as the target.
		Assert.Equal(10, b.CalculateTargetPosition(new Vector3(10, 0, 0)).x);
	}

	static int[] Skorlar() => new[] { olsay.skor, olsay2.skor, olsay3.skor, olsay4.skor, olsay5.skor,
		olsay6.skor, olsay7.skor, olsay8.skor, olsay9.skor, olsay10.skor };

	[Fact]
	public void Adamcarp_KnownNamesKnockDownAndScore() {
		GameObject yaya = new GameObject("yaya");
		adamcarp ac = yaya.AddComponent<adamcarp>();
		ac.adam = new GameObject("adam"); ac.ol = new GameObject("ol");
		Host.Load(new[] { yaya });
		Assert.True(ac.adam.activeSelf);
		Assert.False(ac.ol.activeSelf);
		int[] once = Skorlar();
		yaya.SendMessage("OnTriggerEnter", new GameObject("Araba").AddComponent<Collider>());
		Assert.Equal(once, Skorlar());
		Assert.True(ac.adam.activeSelf);
		foreach (string ad in new[] { "Player", "kursun(Clone)", "kursuns(Clone)" })
			yaya.SendMessage("OnTriggerEnter", new GameObject(ad).AddComponent<Collider>());
		// Each of the three known names adds one to every one of the ten counters.
		Assert.Equal(System.Array.ConvertAll(once, s => s + 3), Skorlar());
		Assert.False(ac.adam.activeSelf);
		Assert.True(ac.ol.activeSelf);
	}
}
