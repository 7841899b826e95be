// Does the host's part that Unity's scenes and player do: builds the levels in code, taps and drags as
// a player would, and runs frames.
using UnityEngine;

public static class Program {

	public static void Main () {
		// The array index is the level number: LoadLevel(0) builds the menu and LoadLevel(1) the
		// game.
		Application.levels = new System.Action[] { Menu, Game };
		Screen.width = 640;
		Application.LoadLevel(0);
		GameObject.Find("start").SendMessage("OnMouseDown");
		for (int round = 1; round <= 7; round++)
		{
			// Looked up each round, since every level load clears the scene and Game builds a new
			// one.
			GameObject touch = GameObject.Find("touch");
			// Bursts of drags, longer each round; a minute of game time at the most.
			for (int frame = 0, burst = 10 + 5 * round; GameObject.Find("player") != null && frame < 3000; frame++)
			{
				// Each 50-frame cycle drags for burst frames, releases once at frame burst, then
				// idles; round 1 drags 15 frames, round 7 drags 45.
				if (frame % 50 < burst)
					touch.SendMessage("OnMouseDrag");
				else if (frame % 50 == burst)
					touch.SendMessage("OnMouseUp");
				Scene.Frame();
			}
			// Objects made in the last frame are only started on the next one.
			Scene.Frame();
			GUIText score = GameObject.Find("score").GetComponent<GUIText>();
			System.Console.WriteLine("round " + round + ": " + score.text + ", " + GameObject.Find("best").GetComponent<GUIText>().text
				+ ", font size " + score.fontSize + ", music " + (GameObject.Find("music").GetComponent<AudioSource>().isPlaying ? "playing" : "silent")
				+ ", ad: " + (GameObject.Find("banner") != null ? "banner" : GameObject.Find("full screen ad") != null ? "full screen ad" : "none"));
			// Game gives the game over prefab a start component, so this tap takes the same path
			// as the menu's start.
			GameObject.Find("game over").SendMessage("OnMouseDown");
		}
	}

	// Level 0: the menu, a tap on start loads the game.
	public static void Menu () {
		new GameObject("start").AddComponent<start>();
	}

	// Level 1: the game.
	public static void Game () {
		GameObject player = new GameObject("player");
		player.transform.position = new Vector3(0, 1, 0);
		player.AddComponent<Collider>();
		grawitacja gravity = player.AddComponent<grawitacja>();
		gravity.prefab = Prefab("game over");
		gravity.prefab.AddComponent<start>();
		gravity.prefab1 = Prefab("ads");
		count ads = gravity.prefab1.AddComponent<count>();
		ads.prefabBanner = Prefab("banner");
		ads.prefabFull = Prefab("full screen ad");
		new GameObject("touch").AddComponent<DragJump>().target = player;
		GameObject spawner = new GameObject("factory");
		spawner.transform.position = new Vector3(6, 1, 0);
		factory f = spawner.AddComponent<factory>();
		f.prefab = Mover("point", "Punkt");
		f.enemy1 = Mover("enemy1", "enemy");
		f.enemy2 = Mover("enemy2", "enemy");
		f.enemy3 = Mover("enemy3", "enemy");
		Text("score").AddComponent<punkt>();
		Text("best").AddComponent<bestScore>();
		GameObject music = new GameObject("music");
		music.AddComponent<AudioSource>();
		music.AddComponent<plSong>().music = new AudioClip();
	}

	// A prefab stays out of the scene until it is instantiated.
	static GameObject Prefab (string name) {
		GameObject prefab = new GameObject(name);
		// Otherwise Find would return the prefab itself and each frame would start and update its
		// components.
		Scene.objects.Remove(prefab);
		return prefab;
	}

	static GameObject Mover (string name, string tag) {
		GameObject prefab = Prefab(name);
		prefab.tag = tag;
		prefab.AddComponent<Collider>();
		prefab.AddComponent<EnemyMover>().speedenemy = -1.5f;
		return prefab;
	}

	static GameObject Text (string name) {
		GameObject text = new GameObject(name);
		text.AddComponent<GUIText>().fontSize = 16;
		text.AddComponent<fontSkala>();
		return text;
	}
}
