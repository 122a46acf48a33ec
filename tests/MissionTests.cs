/*
 * Plays mission scenes built by Mission(level) and checks the shared HUD: score and target labels,
 * the countdown, ads, the pause, quit and game-over screens, and the briefings. The asserts read
 * Time.timeScale, what was drawn and the enabled flags of Score, Pause, Clock, Bar, Hit, Controls
 * and CameraAudio. Buttons are clicked at fixed slots: R(12) pauses, R(13) resumes, R(14)
 * restarts, R(15) leaves for the main menu, R(16) confirms quitting and R(17) cancels, R(18) and
 * R(19) give the game-over menu and restart, and R(10) and R(11) give the results menu and the
 * next mission.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : Scene
{
	[Fact]
	public void ScoreShowsTheResultsFiveSecondsAfterTheGoal()
	{
		Mission(1);
		Assert.NotNull(Drew("Score:0"));
		Assert.NotNull(Drew("Targets  0/11"));
		// Reaching the goal of 1100 with 11 targets updates the label at once, but the results
		// must appear only between 5 and 5.3 seconds later, stopping time, turning off the clock,
		// bar and controls and storing l1 = 1.
		Score.GameScore = 1100;
		Score.count = 11;
		Run(5f);
		Assert.NotNull(Drew("Targets  11/11"));
		Assert.False(Pause.enabled);
		Assert.Null(Drew("Your score is : 1100"));
		Run(0.3f);
		Assert.NotNull(Drew("Your score is : 1100"));
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Clock.enabled || Bar.enabled || Controls.enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("l1"));
		Run(1f);
		Assert.Equal(2, Ads.shown);
		Click(R(11));
		Assert.Equal("levels2", Engine.LevelAsked);
		Click(R(10));
		Assert.Equal("MainMenu", Engine.LevelAsked);
	}

	[Fact]
	public void EachLevelHasItsGoalTargetsFlagAndNextMission()
	{
		// For each level: the score goal, the targets suffix (null where no Targets label is
		// drawn), the unlock key and its value, and the scene the next button asks for. Level 14
		// stores no key, so the check reads "l6" and expects 0.
		var levels = new (int level, int goal, string targets, string key, int value, string next)[]
		{
			(1, 1100, "/11", "l1", 1, "levels2"), (2, 1300, "/13", "l2", 2, "levels3"), (3, 1400, "/14", "l3", 3, "levels4"),
			(4, 1500, "/15", "l4", 4, "levels5"), (5, 1600, "/16", "l5", 5, "LevelSelection"), (9, 1400, null, "m1", 1, "MissionBase2"),
			(10, 1500, null, "m2", 2, "MissionBase3"), (11, 1600, null, "m3", 3, "MissionBase4"), (12, 1700, null, "m4", 4, "MissionBase5"),
			(13, 1800, null, "m5", 5, "LevelSelection"), (14, 1500, null, null, 0, "LevelSelection"),
		};
		foreach (var l in levels)
		{
			Engine.Reset();
			Mission(l.level);
			Assert.Equal(l.targets != null, Engine.Drawn.Any(d => d.Text == "Targets  0" + l.targets));
			// 100 below the goal must not complete in six seconds; at the goal, completion must
			// come within 5.3.
			Score.GameScore = l.goal - 100;
			Run(6f);
			Assert.False(Score.compe, "level " + l.level);
			Score.GameScore = l.goal;
			Run(5.3f);
			Assert.True(Score.compe, "level " + l.level);
			Assert.Equal(l.key == null ? 0 : l.value, PlayerPrefs.GetInt(l.key ?? "l6"));
			Click(R(11));
			Assert.Equal(l.next, Engine.LevelAsked);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void TimeCountsDownAndRaisesGameOverPastZero()
	{
		// Level 1 starts at 160 seconds with one ad shown and more ads follow during play; once
		// the clock passes zero, end2.isOver is raised and the game-over score drawn, after which
		// the ad count stops rising.
		Mission(1);
		Assert.NotNull(Drew("Time: 160"));
		Assert.Equal(1, Ads.shown);
		Run(100f);
		Assert.NotNull(Drew("Time: 60"));
		Assert.True(Ads.shown > 1);
		Assert.False(end2.isOver);
		Run(61f);
		Assert.True(end2.isOver);
		Assert.NotNull(Drew(" Score: 0"));
		int shown = Ads.shown;
		Run(60f);
		Assert.Equal(shown, Ads.shown);
	}

	[Fact]
	public void EachLevelHasItsTimeLimit()
	{
		// Each level's limit is read from the Time label drawn on the first frame.
		foreach (var (level, limit) in new[] { (1, 160), (2, 220), (3, 300), (4, 250), (5, 340), (6, 300), (7, 400) })
		{
			Engine.Reset();
			Mission(level);
			Assert.NotNull(Drew("Time: " + limit));
		}
	}

	[Fact]
	public void GameOverFreezesPlayAndOffersMenuAndRestart()
	{
		Mission(3);
		Score.GameScore = 700;
		// After two frames with isOver set, the game-over screen must show the score, stop time
		// and turn off every HUD part; R(19), with isOver set again, reloads level 3 by index and
		// restores time scale 1.
		end2.isOver = true;
		Engine.Frame(0.1f);
		Engine.Frame(0.1f);
		Assert.NotNull(Drew(" Score: 700"));
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Pause.enabled || Clock.enabled || Score.enabled || Bar.enabled || Hit.enabled || Controls.enabled);
		Assert.Equal(2, Ads.shown);
		Click(R(18));
		Assert.Equal("MainMenu", Engine.LevelAsked);
		end2.isOver = true;
		Click(R(19));
		Assert.Equal(3, Engine.LevelAsked);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PauseFreezesPlayAndResumeUndoesIt()
	{
		Mission(1);
		// Pausing stops time, turns off the HUD, mutes the camera audio and shows an ad; resuming
		// undoes all of it. The menu button asks for "Mainmenu", and the second pause shows no
		// further ad.
		Click(R(12));
		Engine.Frame(0.1f);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Controls.enabled || Score.enabled || Bar.enabled || Clock.enabled || Hit.enabled);
		Assert.True(CameraAudio.mute);
		Assert.Equal(2, Ads.shown);
		Click(R(13));
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Controls.enabled && Score.enabled && Bar.enabled && Clock.enabled && Hit.enabled);
		Assert.False(CameraAudio.mute);
		Click(R(12));
		Click(R(15));
		Assert.Equal("Mainmenu", Engine.LevelAsked);
		Assert.Equal(2, Ads.shown);
	}

	[Fact]
	public void RestartAsksForTheLevelsOwnScene()
	{
		// Restart from the pause menu asks for each level's scene by name; levels 6 and 8 give
		// null, and then time stays at 0.
		var scenes = new[] { (1, "levels1"), (2, "levels2"), (3, "levels3"), (4, "levels4"), (5, "levels5"), (6, null), (8, null),
			(9, "MissionBase1"), (10, "MissionBase2"), (11, "MissionBase3"), (12, "MissionBase4"), (13, "MissionBase5"), (14, "KillToLive") };
		foreach (var (level, scene) in scenes)
		{
			Engine.Reset();
			Mission(level);
			Click(R(12));
			Click(R(14));
			Assert.Equal(scene, Engine.LevelAsked);
			Assert.Equal(scene == null ? 0f : 1f, Time.timeScale);
		}
	}

	[Fact]
	public void EscapeAsksBeforeQuitting()
	{
		Mission(2);
		// Escape opens the quit question and stops time; R(17) closes it and restores the HUD and
		// sound without quitting, and R(16) quits.
		Engine.Press(KeyCode.Escape);
		Engine.Frame(0.1f);
		Assert.NotNull(Drew("Are you sure you want to Quit ? "));
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Controls.enabled || Clock.enabled);
		Click(R(17));
		Engine.Frame(0.1f);
		Assert.Null(Drew("Are you sure you want to Quit ? "));
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Controls.enabled && Clock.enabled && Score.enabled && Bar.enabled && Hit.enabled);
		Assert.False(CameraAudio.mute);
		Assert.False(Engine.QuitAsked);
		Engine.Press(KeyCode.Escape);
		Engine.Frame(0.1f);
		Click(R(16));
		Assert.True(Engine.QuitAsked);

		// Scenes 9 to 14 hold no "Time" object.
		Engine.Reset();
		Mission(13);
		// Destroying the clock checks that escape and cancel still work on a level without it.
		Object.Destroy(Clock.gameObject);
		Engine.Press(KeyCode.Escape);
		Engine.Frame(0.1f);
		Assert.False(Bar.enabled);
		Assert.True(CameraAudio.mute);
		Click(R(17));
		Assert.True(Bar.enabled && Controls.enabled);
		Assert.False(CameraAudio.mute);
	}

	[Fact]
	public void BriefingFreezesTimeUntilItsButton()
	{
		Mission(9);
		var shipCamera = Obj("ShipCamera");
		var briefing = Add<leveldescription>("Briefing");
		briefing.okay = R(5);
		// The briefing stops time and hides the HUD until its okay button; then ShipCamera is
		// deactivated and time resumes.
		Engine.Frame(0.1f);
		Assert.Contains(Engine.Drawn, d => d.Text.StartsWith("Destroy the Space ship"));
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Pause.enabled || Bar.enabled || Controls.enabled || Score.enabled);
		Click(R(5));
		Engine.Frame(0.1f);
		Assert.False(shipCamera.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Pause.enabled && Bar.enabled && Controls.enabled && Score.enabled);
		Assert.DoesNotContain(Engine.Drawn, d => d.Text.StartsWith("Destroy"));
		// Pausing must now hide "Score:0", showing the pause button answers again after the
		// briefing.
		Click(R(12));
		Engine.Frame(0.1f);
		Assert.Null(Drew("Score:0"));
	}

	[Fact]
	public void TimedBriefingsCloseOnTheirButtonOrTimer()
	{
		Mission(8);
		var second = Add<leveldescription2>("Briefing2");
		var third = Add<leveldescription3>("Briefing3");
		third.okay = R(5);
		// The ship briefing stays about 30 seconds with the clock and score off, then the mission
		// text shows for about 10 more, after which the whole HUD comes on.
		Run(29.5f);
		Assert.False(Clock.enabled || Score.enabled);
		Assert.Contains(Engine.Drawn, d => d.Text.StartsWith("Enemies Ships"));
		Run(1f);
		Assert.DoesNotContain(Engine.Drawn, d => d.Text.StartsWith("Enemies Ships"));
		Assert.Contains(Engine.Drawn, d => d.Text.StartsWith("In this Mission"));
		Run(10f);
		Assert.DoesNotContain(Engine.Drawn, d => d.Text.StartsWith("In this Mission"));
		Assert.True(Pause.enabled && Bar.enabled && Controls.enabled && Score.enabled && Clock.enabled);
		Click(R(12));
		Engine.Frame(0.1f);
		Assert.Null(Drew("Score:0"));

		Engine.Reset();
		Mission(8);
		// Without the second briefing, the ship briefing must close at once on its okay button and
		// bring back the whole HUD.
		third = Add<leveldescription3>("Briefing3");
		third.okay = R(5);
		Engine.Frame(0.1f);
		Assert.Contains(Engine.Drawn, d => d.Text.StartsWith("Enemies Ships"));
		Click(R(5));
		Engine.Frame(0.1f);
		Assert.DoesNotContain(Engine.Drawn, d => d.Text.StartsWith("Enemies Ships"));
		Assert.True(Pause.enabled && Bar.enabled && Controls.enabled && Score.enabled && Clock.enabled);
		Click(R(12));
		Engine.Frame(0.1f);
		Assert.Null(Drew("Score:0"));
	}

	[Fact]
	public void ControlsStayOffUntilTheHelicopterArrives()
	{
		Mission(7);
		var heli = Obj("Mi24heli");
		var animation = heli.AddComponent<Animation>();
		var flight = heli.AddComponent<level7snow>();
		flight.point = Obj("point", x: 0, y: 0, z: 100);
		// The helicopter must stay at the origin for 2.5 seconds with the HUD off, then fly toward
		// point with its rotor animation playing; by 6 seconds it is hidden and the HUD is on.
		Run(2.5f);
		Assert.False(Controls.enabled || Score.enabled || Pause.enabled || Clock.enabled || Bar.enabled);
		Assert.Equal(Vector3.zero, heli.transform.position);
		Run(1.5f);
		Assert.True(animation.IsPlaying("Roatation+ Wheels"));
		Assert.True(heli.transform.position.z > 0);
		Assert.True(heli.activeSelf);
		Run(2f);
		Assert.True(Controls.enabled && Score.enabled && Pause.enabled && Clock.enabled && Bar.enabled);
		Assert.False(heli.activeSelf);
	}
}
