/*
 * Checks the menu scripts' immediate-mode GUI by setting their button rectangles to known R(n)
 * slots, clicking them and reading back what the engine recorded: the level asked for, stored
 * PlayerPrefs and the labels or images drawn. Each screen builder assigns the rect fields and runs
 * one frame, so the GUI has been drawn before any click. Several fields share one slot when only
 * one of them is shown at a time, such as a mode button and the first level button of that mode.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	MainMenuGUI MainMenu()
	{
		var menu = Add<MainMenuGUI>("Menu");
		menu.gameObject.AddComponent<AudioSource>();
		menu.sound = new AudioClip();
		menu.NewGameR = R(0);
		// The music pair shares one rect and the sound pair another, so a click hits whichever of
		// the two the menu is showing.
		menu.MusicR = menu.MusicOffR = R(1);
		menu.SoundR = menu.SoundOffR = R(2);
		menu.EquipR = R(3);
		Engine.Frame(0.1f);
		return menu;
	}

	[Fact]
	public void MainMenuAsksForItsScenesAndFlipsMusic()
	{
		var music = Add<AudioSource>("GameMusic");
		var menu = MainMenu();

		Click(R(0));
		Assert.Equal("MissionSelect", Engine.LevelAsked);
		// The button plays one sound shot; with Sound set to 1 a second click must add none, so
		// the count stays at one.
		Assert.Single(menu.audio.oneShots);
		PlayerPrefs.SetInt("Sound", 1);
		Click(R(0));
		Assert.Single(menu.audio.oneShots);

		Click(R(1));
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.True(music.isPlaying);
		Click(R(1));
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.False(music.isPlaying);

		Click(R(3));
		Assert.Equal("Equip", Engine.LevelAsked);
		// Escape must store the loaded level index under "loaded" and ask for the Exit scene.
		Application.loadedLevel = 3;
		Engine.Press(KeyCode.Escape);
		Engine.Frame(0.1f);
		Assert.Equal(3, PlayerPrefs.GetInt("loaded"));
		Assert.Equal("Exit", Engine.LevelAsked);
	}

	[Fact]
	public void TurningTheSoundBackOnUnmutesTheMenu()
	{
		// With Sound at 1 the menu starts muted and shows "Sound Off"; each click on R(2) flips
		// the pref and the mute together.
		PlayerPrefs.SetInt("Sound", 1);
		var menu = MainMenu();
		Assert.NotNull(Drew("Sound Off"));
		Click(R(2));
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.False(menu.audio.mute);
		Click(R(2));
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.True(menu.audio.mute);
	}

	Campaign CampaignScreen()
	{
		Add<LoadingScreen>("LoadingScreen");
		var campaign = Add<Campaign>("Campaign");
		// R(0) starts the chosen mission, R(1) to R(5) select missions 1 to 5, and R(6) goes back.
		campaign.startMissionR = R(0);
		campaign.Miss1R = R(1);
		campaign.Miss2R = R(2);
		campaign.Miss3R = R(3);
		campaign.Miss4R = R(4);
		campaign.Miss5R = R(5);
		campaign.GoBackR = R(6);
		Engine.Frame(0.1f);
		return campaign;
	}

	[Fact]
	public void StartMissionAsksForTheMissionsLevel()
	{
		CampaignScreen();
		// Mission 2 has no unlock pref, so no Start Mission button is drawn; after mission 1 is
		// chosen, Start asks for levels1.
		Click(R(2));
		Engine.Frame(0.1f);
		Assert.Null(Drew("Start Mission"));
		Click(R(1));
		Click(R(0));
		Assert.Equal("levels1", Engine.LevelAsked);
	}

	[Fact]
	public void CampaignShowsLockedMissionsUntilTheirPrefIsSet()
	{
		var campaign = CampaignScreen();
		// A locked mission shows "Status: Locked" in red, the M3Locked image, no Start button and
		// no briefing label.
		Click(R(3));
		Engine.Frame(0.1f);
		Assert.Equal("Status: Locked", Drew("Status: Locked").Text);
		Assert.Equal(Color.red, campaign.MissionStat.normal.textColor);
		Assert.Equal("M3Locked", campaign.MissImage.normal.background.name);
		Assert.Null(Drew("Start Mission"));
		Assert.DoesNotContain(Engine.Drawn, d => d.Style == campaign.BriefLabel);

		// Mission 1 is always open, even after a locked mission was shown.
		Click(R(1));
		Engine.Frame(0.1f);
		Assert.NotNull(Drew("Status: Unlocked"));
		Assert.Equal(Color.green, campaign.MissionStat.normal.textColor);

		// A Mission05 pref of 1 unlocks mission 5 with its own image and briefing; starting it
		// asks for levels5, and the frame after that draws nothing.
		PlayerPrefs.SetInt("Mission05", 1);
		Click(R(5));
		Engine.Frame(0.1f);
		Assert.Equal("Mission05", campaign.MissImage.normal.background.name);
		Assert.Contains(Engine.Drawn, d => d.Style == campaign.BriefLabel && d.Text.Contains("last mission"));
		Click(R(0));
		Assert.Equal("levels5", Engine.LevelAsked);
		Engine.Frame(0.1f);
		Assert.Empty(Engine.Drawn);
	}

	[Fact]
	public void CampaignGoBackAsksForTheMainMenu()
	{
		CampaignScreen();
		Click(R(6));
		Assert.Equal("MainMenu", Engine.LevelAsked);
	}

	selection Selection()
	{
		var menu = Add<selection>("Selection");
		menu.gameObject.AddComponent<AudioSource>();
		// Each slot serves the mode buttons and both modes' level lists: R(0) is attckR and also
		// level 1 of either mode.
		menu.attckR = menu.Alevel1R = menu.Slevel1R = R(0);
		menu.suvivR = menu.Alevel2R = menu.Slevel2R = R(1);
		menu.manuR = menu.Alevel3R = menu.Slevel3R = R(2);
		menu.Alevel4R = menu.Slevel4R = R(3);
		menu.Alevel5R = menu.Slevel5R = R(4);
		menu.AbackR = menu.SbackR = R(5);
		Engine.Frame(0.1f);
		return menu;
	}

	[Fact]
	public void SelectionStoresTheModeAndAsksForItsLevels()
	{
		var menu = Selection();
		// Attack stores Mode 1, and once L2 is 1 its level 2 button asks for scene 3; survival
		// stores Mode 2 and its level 1 asks for 2, while manuR asks for 0.
		Click(R(0));
		Assert.Equal(1, PlayerPrefs.GetInt("Mode"));
		PlayerPrefs.SetInt("L2", 1);
		Click(R(1));
		Assert.Equal(3, Engine.LevelAsked);
		Click(R(5));
		Click(R(1));
		Assert.Equal(2, PlayerPrefs.GetInt("Mode"));
		Click(R(0));
		Assert.Equal(2, Engine.LevelAsked);
		Click(R(5));
		Click(R(2));
		Assert.Equal(0, Engine.LevelAsked);

		// MusicOn is read as the string "True" or "False" on each frame, and the AudioSource's
		// enabled flag must follow it.
		PlayerPrefs.SetString("MusicOn", "False");
		Engine.Frame(0.1f);
		Assert.False(menu.audio.enabled);
		PlayerPrefs.SetString("MusicOn", "True");
		Engine.Frame(0.1f);
		Assert.True(menu.audio.enabled);
	}

	[Fact]
	public void SelectionUnlocksEachLevelByItsModesKey()
	{
		var menu = Selection();
		var attackLocks = new[] { new Texture2D(), new Texture2D(), new Texture2D(), new Texture2D() };
		menu.AlockText1 = attackLocks[0]; menu.AlockText2 = attackLocks[1]; menu.AlockText3 = attackLocks[2]; menu.AlockText4 = attackLocks[3];
		var survivalLocks = new[] { new Texture2D(), new Texture2D(), new Texture2D(), new Texture2D() };
		menu.lockText1 = survivalLocks[0]; menu.lockText2 = survivalLocks[1]; menu.lockText3 = survivalLocks[2]; menu.lockText4 = survivalLocks[3];
		// Attack uses keys L2 to L5 and survival BL2 to BL5. Level n's button is R(n - 1) and asks
		// for scene n + 1, for example level 3 asks for 4, but only once its key holds 1; a value
		// of 2 or 0 leaves the lock drawn and the click unanswered.
		foreach (var (mode, prefix, locks) in new[] { (R(0), "L", attackLocks), (R(1), "BL", survivalLocks) })
		{
			Click(mode);
			for (int level = 2; level <= 5; level++)
			{
				PlayerPrefs.SetInt(prefix + level, level == 2 ? 2 : 0);
				Engine.Frame(0.1f);
				Assert.Contains(Engine.Drawn, d => d.Image == locks[level - 2]);
				Click(R(level - 1));
				Assert.NotEqual(level + 1, Engine.LevelAsked);

				PlayerPrefs.SetInt(prefix + level, 1);
				Engine.Frame(0.1f);
				Assert.DoesNotContain(Engine.Drawn, d => d.Image == locks[level - 2]);
				Click(R(level - 1));
				Assert.Equal(level + 1, Engine.LevelAsked);
			}
			Click(R(5));
		}
	}

	// Builds a level menu whose fields name the back, set and two level buttons and the two locks.
	void LevelMenu<T>(string set, string first, string second, string firstKey, int firstValue, string secondKey, int secondValue, int setLevel) where T : MonoBehaviour, new()
	{
		var menu = Add<T>("Levels");
		var lock2 = new Texture2D();
		var lock3 = new Texture2D();
		// Field names differ between these scripts, so they are set by reflection: back at R(0),
		// the set button at R(1), the two level buttons at R(2) and R(3).
		foreach (var (field, value) in new (string, object)[] { ("backR", R(0)), (set, R(1)), (first, R(2)), (second, R(3)), ("leveltex2", lock2), ("leveltex3", lock3) })
		{
			typeof(T).GetField(field).SetValue(menu, value);
		}
		Engine.Frame(0.1f);
		Assert.Contains(Engine.Drawn, d => d.Image == lock2);
		Assert.Contains(Engine.Drawn, d => d.Image == lock3);
		// With no keys set, both level buttons must ask for nothing; back asks for 14 and the set
		// button for setLevel.
		Click(R(2));
		Click(R(3));
		Assert.Null(Engine.LevelAsked);
		Click(R(0));
		Assert.Equal(14, Engine.LevelAsked);
		Click(R(1));
		Assert.Equal(setLevel, Engine.LevelAsked);

		// A key holding 1 unlocks only where 1 is the value looked for.
		PlayerPrefs.SetInt(secondKey, 1);
		PlayerPrefs.SetInt(firstKey, firstValue);
		Engine.Frame(0.1f);
		Assert.DoesNotContain(Engine.Drawn, d => d.Image == lock2);
		Assert.Contains(Engine.Drawn, d => d.Image == lock3);
		Click(R(2));
		Assert.Equal("Level2", Engine.LevelAsked);
		// Setting the second key to its own value, such as l2 = 2, removes the second lock;
		// LevelAsked is cleared so the click must set it afresh, and it also asks for "Level2".
		PlayerPrefs.SetInt(secondKey, secondValue);
		Engine.LevelAsked = null;
		Click(R(3));
		Assert.Equal("Level2", Engine.LevelAsked);
		Assert.DoesNotContain(Engine.Drawn, d => d.Image == lock3);
	}

	[Fact]
	public void JungleLevelsUnlockWithL1AndL2()
	{
		LevelMenu<junglelevel>("jungleR", "level1", "level2", "l1", 1, "l2", 2, 1);
	}

	[Fact]
	public void DesertLevelsUnlockWithL4AndL5()
	{
		LevelMenu<desertlevel>("desertR", "level2", "l3", "l4", 4, "l5", 5, 4);
	}

	[Fact]
	public void SnowLevelsUnlockWithL7AndL8()
	{
		LevelMenu<snowlevel>("snowR", "level2", "level3", "l7", 7, "l8", 8, 7);
	}

	[Fact]
	public void SceneChangeFollowsTheControlType()
	{
		// A default csSceneChange offers the mouse type and asks for MouseControl; the second one,
		// with Mouse set and KeyBoard cleared, asks for KeyBoardControl. The first is deactivated
		// so it no longer answers the same click at (0, 250, 200, 35).
		var keyboard = Add<csSceneChange>("Change");
		Engine.Frame(0.1f);
		Assert.NotNull(Drew("Change Mouse Type"));
		Click(new Rect(0, 250, 200, 35));
		Assert.Equal("MouseControl", Engine.LevelAsked);

		keyboard.gameObject.SetActive(false);
		var mouse = Add<csSceneChange>("Change");
		mouse.Mouse = true;
		mouse.KeyBoard = false;
		Engine.Frame(0.1f);
		Assert.NotNull(Drew("Change KeyBoard Type"));
		Click(new Rect(0, 250, 200, 35));
		Assert.Equal("KeyBoardControl", Engine.LevelAsked);
	}
}
