// The start: does the engine's part for the game's scripts. Builds the scene, sends Awake and
// Start, then runs one frame for each line of standard input and prints the state after it:
//   down W|S|Space, up W|S|Space     a key going down or up
//   touch FINGER PHASE X Y          a touch in screen points (phase: Began, Moved, Stationary, Ended, Canceled)
//   click X Y                       a click at a GUI point
//   wait SECONDS                    a frame of that many seconds
//   enter NAME                      an object of that name enters the pedestrian's trigger
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

GameObject Nesne(string ad) => new GameObject(ad);
GUITexture Doku(string ad, float x, float y) {
	GUITexture t = Nesne(ad).AddComponent<GUITexture>();
	t.screenRect = new Rect(x, y, 100, 100);
	return t;
}

GameObject menuNesne = Nesne("MainMenu");
MainMenu menu = menuNesne.AddComponent<MainMenu>();
menu.kamera1 = Nesne("kamera1"); menu.kamera2 = Nesne("kamera2"); menu.parks = Nesne("parks");
menu.gorev = Nesne("gorev"); menu.diger = Nesne("diger"); menu.menu = Nesne("menu");
menu.reklam = new Texture2D { name = "reklam" };

GameObject araba = Nesne("Player");
CarControl car = araba.AddComponent<CarControl>();
GameObject arkaled1 = Nesne("arkaled1"), arkaled2 = Nesne("arkaled2");
gaz g = araba.AddComponent<gaz>();
g.gas = Doku("gas", 680, 20); g.gas2 = Doku("gas2", 680, 20); g.arkaled1 = arkaled1; g.arkaled2 = arkaled2;
fren f = araba.AddComponent<fren>();
f.fo = Doku("fo", 570, 20); f.fren2 = Doku("fren2", 570, 20); f.arkaled1 = arkaled1; f.arkaled2 = arkaled2;
elfren e = araba.AddComponent<elfren>();
e.fn = Doku("fn", 680, 130); e.elfren2 = Doku("elfren2", 680, 130); e.arkaled1 = arkaled1; e.arkaled2 = arkaled2;
Direksiyon direksiyon = araba.AddComponent<Direksiyon>();
direksiyon.direksiyonTexture = new Texture2D { name = "direksiyon" };

GameObject yaya = Nesne("yaya");
adamcarp ac = yaya.AddComponent<adamcarp>();
ac.adam = Nesne("adam"); ac.ol = Nesne("ol");

GameObject para = Nesne("Para");
GUIText paraYazi = para.AddComponent<GUIText>();
para.AddComponent<Para>();

GameObject[] sahne = { menuNesne, araba, yaya, para };
GameObject[] gorunen = { menu.kamera1, menu.kamera2, menu.parks, menu.gorev, menu.diger, menu.menu, arkaled1, arkaled2, ac.adam, ac.ol };
Host.Load(sahne);
Console.WriteLine($"screen {Screen.width}x{Screen.height}; wheel {Screen.width / 3.3f:0.#} px at the bottom left; gas (680, 20), reverse (570, 20), handbrake (680, 130), 100 px each");

string line;
while ((line = Console.ReadLine()) != null) {
	string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (w.Length == 0) continue;
	float Sayi(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
	float dt = 0.02f;
	try {
		switch (w[0]) {
			case "down": Input.keysDown.Add(Enum.Parse<KeyCode>(w[1])); break;
			case "up": Input.keysUp.Add(Enum.Parse<KeyCode>(w[1])); break;
			case "touch":
				Touch t = new Touch { fingerId = int.Parse(w[1]), phase = Enum.Parse<TouchPhase>(w[2]), position = new Vector2(Sayi(3), Sayi(4)) };
				Input.touches = Input.touches.Where(o => o.fingerId != t.fingerId).Append(t).ToArray();
				break;
			case "click": GUI.click = new Vector2(Sayi(1), Sayi(2)); break;
			case "wait": dt = Sayi(1); break;
			case "enter": yaya.SendMessage("OnTriggerEnter", Nesne(w[1]).AddComponent<Collider>()); break;
			default: throw new FormatException($"unknown word '{w[0]}'");
		}
	} catch (Exception ex) when (ex is FormatException || ex is IndexOutOfRangeException || ex is ArgumentException) {
		Console.WriteLine($"? {line}: {ex.Message}");
		continue;
	}
	Host.Frame(dt, sahne);
	Console.WriteLine($"> {line}");
	Console.WriteLine($"  car gear={car.gearInput} motor={car.motorInput} brake={car.brakeInput} handbrake={car.handbrakeInput}; EgimiAl={direksiyon.EgimiAl():0.##}");
	Console.WriteLine($"  buttons: {string.Join(", ", GUI.buttons.Select(b => $"\"{b.Key}\" {b.Value}"))}");
	Console.WriteLine($"  on: {string.Join(" ", gorunen.Where(o => o.activeSelf).Select(o => o.name))}; level={Application.loadedLevelName ?? "-"} quit={Application.quitRequested} url={Application.openedURL ?? "-"}");
	Console.WriteLine($"  skor: {olsay.skor} {olsay2.skor} {olsay3.skor} {olsay4.skor} {olsay5.skor} {olsay6.skor} {olsay7.skor} {olsay8.skor} {olsay9.skor} {olsay10.skor}; para={paraYazi.text}");
}
foreach (GameObject o in sahne) o.SendMessage("OnDestroy");
Console.WriteLine($"saved Para={PlayerPrefs.GetInt("Para", 0)}");
