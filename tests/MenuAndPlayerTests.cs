/*
 * Drives Menu2 and PlayerProperties through the host's setup and checks drawn output, audio state,
 * saved prefs and static engine flags. Each test clears or sets PlayerPrefs first, because saved
 * values decide how the menu and player start. Frame feeds one key and one tap, runs Update then
 * OnGUI, and returns the console text, so a tap is checked against the button rects the stub GUI
 * prints.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the engine's state is static, so these tests must not run in parallel.
public class MenuAndPlayerTests {
	static Menu2 StartMenu(string soundOn) {
		// Clears prefs in memory only, so a sound choice saved by one test does not leak into the
		// next.
		PlayerPrefs.DeleteAll();
		if (soundOn != null)
			PlayerPrefs.SetString("SoundOn", soundOn);
		return Program.StartMenu();
	}

	// One frame; returns what was drawn.
	static string Frame(Menu2 menu, KeyCode key = KeyCode.None, float x = -1, float y = -1) {
		var screen = new StringWriter();
		// Output is swapped to a fresh writer each frame, so the returned text holds only this
		// frame's lines.
		Console.SetOut(screen);
		Input.keyDown = key;
		Input.tap = (x, y);
		menu.Update();
		menu.OnGUI();
		return screen.ToString();
	}

	[Theory]
	[InlineData(null, true, "True")]
	[InlineData("False", false, "False")]
	[InlineData("yes", true, "True")]
	public void MenuStartPlaysOrKeepsSoundAsSaved(string saved, bool plays, string after) {
		var menu = StartMenu(saved);
		Assert.Equal((plays, plays, after), (menu.audio1.isPlaying, menu.audio2.isPlaying, PlayerPrefs.GetString("SoundOn")));
	}

	[Fact]
	public void SoundButtonSwapsAndSavesTheChoice() {
		var menu = StartMenu(null);
		// The button drawn names the state before the tap, so the first frame shows texSoundOn and
		// then turns sound off.
		Assert.Contains("button texSoundOn", Frame(menu, x: 1100, y: 250));
		Assert.Equal((false, false, "False"), (menu.audio1.isPlaying, menu.audio2.isPlaying, PlayerPrefs.GetString("SoundOn")));
		Assert.Contains("button texSoundOff", Frame(menu, x: 1100, y: 250));
		Assert.Equal((true, true, "True"), (menu.audio1.isPlaying, menu.audio2.isPlaying, PlayerPrefs.GetString("SoundOn")));
	}

	[Fact]
	public void PlayButtonStartsTheIndicatorAndLoadsLevelOne() {
		Frame(StartMenu(null), x: 640, y: 370);
		Assert.Equal((AndroidActivityIndicatorStyle.Large, true, 1, true), (Handheld.style, Handheld.indicatorStarted, Application.loadedLevel, Menu2.isPlay));
	}

	[Theory]
	[InlineData(600, 500, "apps/developer?id=RenreVel Studios")]
	[InlineData(100, 250, "apps/details?id=com.renrevel.Commando")]
	public void MoreAppsAndShareShowAnAdThenOpenTheirPage(float x, float y, string opened) {
		var menu = StartMenu(null);
		// The ad count is static and never reset, so the check is against its value before the
		// frame.
		int ads = AdsManager.adsAsked;
		Assert.Contains(opened, Frame(menu, x: x, y: y));
		Assert.Equal(ads + 1, AdsManager.adsAsked);
	}

	[Fact]
	public void EscapeOpensTheQuitDialogWhoseButtonsCloseOrQuit() {
		var menu = StartMenu(null);
		var dialog = Frame(menu, KeyCode.Escape);
		// While the quit dialog is open the mission button is not drawn.
		Assert.DoesNotContain("missionBtn", dialog);
		Assert.Contains("button texNo", dialog);
		// This tap lands on the No button and closes the dialog without quitting; the tap at (450,
		// 440) below lands on the quit button.
		Frame(menu, x: 800, y: 440);
		Assert.False(Menu2.isQuit);
		Frame(menu, KeyCode.Escape);
		Frame(menu, x: 450, y: 440);
		Assert.True(Application.quit);
		// Escape while the dialog is closed opens it again, and escape now hides the mission
		// button once more.
		Assert.Contains("missionBtn", Frame(menu, KeyCode.Escape));
	}

	[Fact]
	public void AboutButtonOpensTheAboutScreenAndEscapeClosesIt() {
		var menu = StartMenu(null);
		// The tap opens the about screen, which is drawn from the next frame on.
		Frame(menu, x: 600, y: 600);
		var about = Frame(menu);
		Assert.DoesNotContain("missionBtn", about);
		Assert.Contains("texture about", about);
		Assert.Equal((64, 34), (menu.aboutHeading.fontSize, menu.aboutStyle.fontSize));
		Assert.Contains("missionBtn", Frame(menu, KeyCode.Escape));
	}

	[Fact]
	public void LoadMyResourcesLoadsTheTitleAndQuitDialogArt() {
		var menu = StartMenu(null);
		Assert.Contains("texture texTitle", Frame(menu));
		Assert.Contains("texture texQuit", Frame(menu, KeyCode.Escape));
		// These names come from Resources paths, so exit.png and no-selector.png must sit under
		// Resources beside the build or Load gives null.
		Assert.Equal(("exit", "no-selector"), (menu.texQuit.normal.background.name, menu.texNo.hover.background.name));
	}

	[Fact]
	public void PlayerStartsWithDefaultsAndResetRestoresThem() {
		var properties = Program.StartPlayer();
		var started = (properties.playerAmmos, properties.playerArmorPower, properties.playerGernadesHave, properties.playerHealth);
		properties.playerAmmos = properties.playerArmorPower = properties.playerGernadesHave = 5;
		properties.playerHealth = 10;
		properties.resetPlayerProperties();
		// Defaults are 30 ammo, no armor, no grenades and health 1000.
		Assert.Equal((30, 0, 0, 1000f), started);
		Assert.Equal(started, (properties.playerAmmos, properties.playerArmorPower, properties.playerGernadesHave, properties.playerHealth));
	}

	[Theory]
	[InlineData(1, 1, true, false, 1)]
	[InlineData(2, 2, false, true, 2)]
	[InlineData(0, 1, true, false, 1)]
	public void LoadPlayerPropertiesChoosesTheSavedGun(int saved, int weapon, bool gunTT, bool gunMachine, int savedAfter) {
		PlayerPrefs.DeleteAll();
		if (saved != 0)
			PlayerPrefs.SetInt("SelectedGun", saved);
		var properties = Program.StartPlayer();
		properties.loadPlayerProperties();
		Assert.Equal((weapon, gunTT, gunMachine, savedAfter), (properties.SPlayerRotation.SelWeapon, properties.GunTT.activeSelf, properties.GunMachine.activeSelf, PlayerPrefs.GetInt("SelectedGun")));
	}

	[Fact]
	public void SavePlayerPropertiesPrintsItsName() {
		var output = new StringWriter();
		Console.SetOut(output);
		Program.StartPlayer().savePlayerProperties();
		Assert.Equal("savePlayerProperties", output.ToString().Trim());
	}
}
