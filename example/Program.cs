// The host plays the engine's part: see the README's Start. The tests join the parts through it too.
using System;
using UnityEngine;

public static class Program {
	public static Menu2 StartMenu() {
		// Set before the menu starts; the tests give their tap points in this 1280 by 720 space.
		Screen.width = 1280;
		Screen.height = 720;
		var menuObject = new GameObject("Menu");
		// Two audio sources are added before Menu2, whose audio1 and audio2 are then checked for
		// playing.
		menuObject.AddComponent<AudioSource>();
		menuObject.AddComponent<AudioSource>();
		var menu = menuObject.AddComponent<Menu2>();
		// Each public GUIStyle field of Menu2 gets a style named after the field, so the stub's
		// Button lines show which button was drawn.
		foreach (var field in typeof(Menu2).GetFields())
			if (field.FieldType == typeof(GUIStyle))
				field.SetValue(menu, new GUIStyle { name = field.Name });
		// Start is called by hand because no engine loop calls it here.
		menu.Start();
		return menu;
	}

	// Scene 1's player.
	public static PlayerProperties StartPlayer() {
		var player = new GameObject("Player");
		var rotation = player.AddComponent<PlayerRotation>();
		var properties = player.AddComponent<PlayerProperties>();
		properties.SPlayerRotation = rotation;
		properties.GunTT = new GameObject("GunTT");
		properties.GunMachine = new GameObject("GunMachine");
		properties.RL = new GameObject("RL");
		properties.Start();
		return properties;
	}

	static void Main() {
		var menu = StartMenu();
		var line = "";
		do {
			// One console line makes one frame: "esc" presses Escape, two numbers such as "640
			// 370" tap at (640, 370), and anything else does neither.
			var point = line.Split(' ');
			Input.keyDown = line == "esc" ? KeyCode.Escape : KeyCode.None;
			Input.tap = point.Length == 2 && float.TryParse(point[0], out var x) && float.TryParse(point[1], out var y) ? (x, y) : null;
			menu.Update();
			menu.OnGUI();
			Console.WriteLine("music " + (menu.audio1.isPlaying ? "plays" : "stopped"));
		} while (!Application.quit && Application.loadedLevel != 1 && (line = Console.ReadLine()) != null);
		if (Application.quit)
			Console.WriteLine("quit");
		if (Application.loadedLevel == 1) {
			var properties = StartPlayer();
			properties.loadPlayerProperties();
			Console.WriteLine($"weapon {properties.SPlayerRotation.SelWeapon}, GunTT {properties.GunTT.activeSelf}, GunMachine {properties.GunMachine.activeSelf}, RL {properties.RL.activeSelf}, ammo {properties.playerAmmos}, health {properties.playerHealth}");
		}
	}
}
