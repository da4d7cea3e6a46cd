// Does the engine's part that its scenes do: lays out each scene's objects in code,
// then plays the commands typed on standard input, one frame after each.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

class Program {
	static GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0) {
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	/// <summary>
	/// Starts the object inactive, so Find and the frame loop skip it and show leaves it out until
	/// a script activates it.
	/// </summary>
	static GameObject Hidden(string name) {
		var g = new GameObject(name);
		g.SetActive(false);
		return g;
	}

	static Text Label(string name) { return new GameObject(name).AddComponent<Text>(); }

	/// <summary>
	/// Tags the enemy "Enemy" and gives it a Rigidbody2D, so the frame loop moves it by its
	/// velocity and show prints its position.
	/// </summary>
	static GameObject Enemy(string name, float x, float y) {
		var g = Make(name, "Enemy", x, y);
		g.AddComponent<Rigidbody2D>();
		g.AddComponent<baddie>();
		return g;
	}

	static void Menu() {
		var m = new GameObject("music");
		m.AddComponent<AudioSource>();
		m.AddComponent<music>();
		var menu = new GameObject("Menu").AddComponent<menuScript>();
		menu.MainScreen = new GameObject("MainScreen");
		menu.ModeScreen = Hidden("ModeScreen");
		menu.gameObject.AddComponent<clicker>();
		menu.gameObject.AddComponent<AdNetworks>();
		var b = new GameObject("SoundBtn");
		b.AddComponent<Image>();
		var sb = b.AddComponent<SoundBtn>();
		sb.sound_on = new Sprite { name = "sound_on" };
		sb.sound_off = new Sprite { name = "sound_off" };
	}

	static void Game(bool hockey) {
		var c = new GameObject("Controller").AddComponent<Controller>();
		c.Endless_Hockey_mode = hockey;
		c.ScoreTxt = Label("Score");
		c.bestScoreTxt = Label("BestScore");
		c.pauseScreen = Hidden("PauseScreen");
		c.gameObject.AddComponent<TakeAndSendScreenshotFromScript>();
		Label("Title").gameObject.AddComponent<textChanger>();
		var sounds = new GameObject("sounds");
		sounds.AddComponent<AudioSource>();
		var s = sounds.AddComponent<soundScript>();
		s.hit = new AudioClip { name = "hit" };
		s.win = new AudioClip { name = "win" };
		s.endText = Hidden("EndText");
		var p = Make("Player", "Player", 0, -3);
		p.AddComponent<Rigidbody2D>();
		p.AddComponent<player>();
		var ball = Make("Ball", "Ball");
		ball.AddComponent<Rigidbody2D>();
		ball.AddComponent<SpriteRenderer>();
		ball.AddComponent<ballCollider>();
		Make("BallMask").AddComponent<maskScript>();
		Make("Goal1", "Untagged", 0, -5);
		Make("Goal2", "Untagged", 0, 5);
		// Three enemies at x = 2i - 4, that is -2, 0 and 2, all at y 3, numbered 1 to 3 through
		// myNumber.
		for (int i = 1; i <= 3; i++)
			Enemy("Enemy" + i, 2 * i - 4, 3).AddComponent<baddieKill>().myNumber = i;
		var sp = Make("spawner", "Untagged", 0, 4).AddComponent<spawner>();
		// The spawner's template enemy sits at the origin and is deactivated at once, so it takes
		// no part in play and is never printed.
		sp.baddie = Enemy("Enemy", 0, 0);
		sp.baddie.SetActive(false);
	}

	static void Main() {
		// List order gives the scene indexes, so Splash is 0, the one LoadLevel(0) picks below.
		Application.scenes.Add(("Splash", () => new GameObject("Splash").AddComponent<transScript>().levelname = "Menu"));
		Application.scenes.Add(("Menu", Menu));
		Application.scenes.Add(("Endless Hockey", () => Game(true)));
		Application.scenes.Add(("Endless Shootout", () => Game(false)));
		// LoadLevel only records the index; this Frame clears the old objects, lays out Splash and
		// wakes its scripts.
		Application.LoadLevel(0);
		Application.Frame();
		string line;
		while ((line = Console.ReadLine()) != null) {
			// At most four parts, so the last keeps its spaces: "click Menu newLevel Endless
			// Shootout" gives w[3] = "Endless Shootout".
			var w = line.Split(' ', 4);
			switch (w[0]) {
			case "click":
				// With no argument typed, w[3..] is empty and the method gets none; a string array
				// passes as the whole argument list.
				GameObject.Find(w[1]).SendMessage(w[2], w[3..]);
				break;
			case "axis":
				CrossPlatformInputManager.SetAxis(w[1], float.Parse(w[2]));
				break;
			case "hit":
				GameObject a = GameObject.Find(w[1]), b = GameObject.Find(w[2]);
				// Each side hears of the collision with the other as its gameObject.
				a.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b });
				b.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a });
				break;
			case "wait":
				// Seconds become frames of 0.02 s: wait 3 runs 150 frames, wait 2.9 runs 145, and
				// the frame after the switch adds one more.
				for (int n = (int)Math.Round(float.Parse(w[1]) / Time.fixedDeltaTime); n > 0; n--) Application.Frame();
				break;
			case "show":
				Console.WriteLine("== " + Application.loadedLevelName);
				foreach (var g in GameObject.all.Where(o => o.activeSelf)) {
					var t = g.GetComponent<Text>();
					var r = g.GetComponent<Rigidbody2D>();
					Console.WriteLine("  " + g.name + (t != null ? ": " + t.text : "") + (r != null ? $" at {g.transform.position.x:0.00},{g.transform.position.y:0.00}" : ""));
				}
				break;
			}
			// Every line, known command or not, advances one frame.
			Application.Frame();
		}
	}
}
