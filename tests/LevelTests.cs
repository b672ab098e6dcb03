/*
 * Drives world 1 level 1 through touch controls, movement, sword kills and scoring, lives, pause,
 * death, level end and saved progress. Each test starts from an empty settings store through
 * GameTest. State is read back from components, GUI textures and texts, PlayerPrefs keys and the
 * captured console output, and frame counts set when each check runs. Engine.loadedLevel shows the
 * scene: 1 is the title menu, 11 is world 1 level 1 and 12 the level after it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 5-10: touch controls, hero movement, sword kills and score, health, pause, death and level end.
public class LevelTests : GameTest
{
	/// <summary>
	/// The buttons are still hidden 5 frames in and shown by frame 30, except guiJump. Holding
	/// right sets bdMove to 1 and scales the button to 0.17. Two frames after release it is back at
	/// 0.15 and bdMove is easing down, reaching 0 within ten more frames. Pausing hides the move
	/// and attack buttons.
	/// </summary>
	[Fact]
	public void ButtonsShowAfterTheIntroMoveTheHeroGrowWhilePressedAndHideWhilePaused()
	{
		Game.Start();
		Run("tap eng", "tap play_button", "tap dunya_1", "tap bolum_1", "frames 5");
		Assert.False(Get<GUITexture>("guiRight").enabled);
		Run("frames 25");
		Assert.True(Get<GUITexture>("guiRight").enabled);
		Assert.False(Get<GUITexture>("guiJump").enabled);
		Run("hold guiRight 10");
		var control = Get<hero_touch_control>("hero");
		Assert.Equal(1f, control.bdMove);
		Assert.Equal(0.17f, Find("guiRight").transform.localScale.x);
		Run("frames 2");
		Assert.Equal(0.15f, Find("guiRight").transform.localScale.x);
		Assert.InRange(control.bdMove, 0.01f, 0.99f);
		Run("frames 10");
		Assert.Equal(0f, control.bdMove);
		Run("tap pause");
		Assert.False(Get<GUITexture>("guiRight").enabled);
		Assert.False(Get<GUITexture>("Ztus").enabled);
	}

	/// <summary>
	/// Fifty frames of holding right move the hero 4.5 to 5.5 units, about 0.1 a frame, with the
	/// main camera 0.85 to 1 ahead. Turning left flips facingRigth and the x scale. An attack
	/// zeroes x velocity at once and keeps it zero while an attack animation plays, and running
	/// right works again afterwards.
	/// </summary>
	[Fact]
	public void HeroRunsTurnsStandsStillToAttackAndJumpsWhenAllowed()
	{
		ToLevel();
		float start = HeroX;
		Run("hold guiRight 50");
		Assert.InRange(HeroX - start, 4.5f, 5.5f);
		Assert.InRange(Find("Main Camera").transform.position.x - HeroX, 0.85f, 1f);
		Run("hold guiLeft 20");
		Assert.False(Get<hero_move>("hero").facingRigth);
		Assert.Equal(-1f, Find("hero").transform.localScale.x);
		Run("tap Ztus");
		Assert.Equal(0f, Get<Rigidbody2D>("hero").velocity.x);
		Run("frames 10");
		Assert.Matches("hero plays attack[12]", output.ToString());
		Assert.Equal(0f, Get<Rigidbody2D>("hero").velocity.x);
		Run("frames 15", "hold guiRight 10");
		Assert.True(Get<Rigidbody2D>("hero").velocity.x > 0);

		// The jump button starts hidden, so clearing ziplama_Gizli_mi and waiting a frame comes
		// before the tap. Five frames later the hero is above 1.1 and not grounded.
		Get<hero_touch_control>("hero").ziplama_Gizli_mi = false;
		Run("frames 1", "tap guiJump", "frames 5");
		Assert.True(Find("hero").transform.position.y > 1.1f);
		Assert.False(Get<hero_move>("hero").grounded);
	}

	// Each enemy adds one of its tag's points; whitewalker bleeds blue. Leaving to the menu adds the
	// score to the record that the title shows.
	[Fact]
	public void EachEnemyDiesByTheSwordAndScoresFromItsTable()
	{
		ToLevel();
		var sword = Get<hero_Sword_attack>("HeroSword");
		int before = 0;
		// Each entry pairs an enemy with its allowed gains. The score change since the previous
		// kill must be one of them, and the popup clone is named for it: a gain of 500 expects
		// P_500(Clone).
		foreach (var kill in new[] { ("Dusman1", new[] { 100, 200, 300 }), ("DusmanDev", new[] { 400, 500, 700 }), ("BuyukDusman", new[] { 1000, 1500, 2000 }), ("whitewalker", new[] { 1000, 1500, 2000 }) })
		{
			// Clearing output for each kill ties the created-object checks to this enemy alone.
			output.GetStringBuilder().Clear();
			Kill(kill.Item1);
			Assert.Null(Find(kill.Item1));
			Assert.Contains(sword.score_puan - before, kill.Item2);
			Assert.Contains("created " + (kill.Item1 == "whitewalker" ? "blood_blue" : "blood_red") + "(Clone)", output.ToString());
			Assert.Contains("created skull_red(Clone)", output.ToString());
			Assert.Contains("created P_" + (sword.score_puan - before) + "(Clone)", output.ToString());
			Assert.Equal("" + sword.score_puan, Get<GUIText>("Score_Text").text);
			before = sword.score_puan;
		}
		// Only the last kill's output is left, so the ice sound comes with whitewalker. Lives
		// still at 3 show that no enemy sword reached the hero.
		Assert.Contains("HeroSword plays ice", output.ToString());
		Assert.Equal(3, Get<Hero_Healt>("hero").hero_can);
		Run("tap pause", "tap menu");
		Assert.Equal(1, Engine.loadedLevel);
		Assert.Equal("" + before, Get<GUIText>("rekor_text").text);
	}

	// The popup lives 0.6 s.
	[Fact]
	public void PointsPopupPlaysItsSoundAndGoesAfterItsTime()
	{
		// One frame after the attack the popup is the only object whose name starts with P_. It
		// still exists 29 frames later and is gone one frame after that.
		ToLevel();
		WalkTo(Find("Dusman1").transform.position.x - 2.6f);
		Run("tap Ztus", "frames 1");
		var popup = Engine.objects.Single(o => o.name.StartsWith("P_"));
		Assert.Contains(popup.name + " plays flesh", output.ToString());
		Run("frames 29");
		Assert.True(popup);
		Run("frames 1");
		Assert.False(popup);
	}

	// Walking on without attacking: each EnemySword costs a life and its owner goes a moment later,
	// the Can gives one back, and at none the death overlay offers a restart.
	[Fact]
	public void EnemySwordsCostLivesTheCanGivesOneAndDeathOffersRestart()
	{
		// Reaching 21 meets Dusman1's sword: lives drop to 2, can3 hides and Dusman1 is gone. A
		// second sword by 30 leaves 1, and the Can near 33 gives back 2. By 41 two more swords
		// leave 0, which sets deathGame and shows the death menu. Restart reloads scene 11, and
		// after the intro frames lives are 3 again.
		ToLevel();
		var health = Get<Hero_Healt>("hero");
		WalkTo(21);
		Assert.Equal(2, health.hero_can);
		Assert.False(Get<GUITexture>("can3").enabled);
		Assert.True(Get<GUITexture>("can2").enabled);
		Assert.Null(Find("Dusman1"));
		WalkTo(30);
		Assert.Equal(1, health.hero_can);
		WalkTo(33);
		Assert.Equal(2, health.hero_can);
		Assert.Contains("hero plays can_alma", output.ToString());
		WalkTo(41);
		Assert.Equal(0, health.hero_can);
		Assert.False(Get<GUITexture>("can1").enabled);
		Assert.True(Get<pauseMenu>("pauseMenu").deathGame);
		Assert.Equal("You Are Dead!", Get<GUIText>("Youaredead").text);
		Assert.True(Get<GUITexture>("death_menu").enabled);
		Run("tap death_restart");
		Assert.Equal(11, Engine.loadedLevel);
		Run("frames 30");
		Assert.Equal(3, Get<Hero_Healt>("hero").hero_can);
	}

	// Two swords that strike on the same frame take the last life and one more: still death.
	[Fact]
	public void TwoSwordsAtOnceOnTheLastLifeKill()
	{
		ToLevel();
		// The two swords met on the way leave one life. Both moved enemies then strike on the same
		// frame, taking lives to -1, and death still follows below zero.
		Find("BuyukDusman").transform.position = Find("whitewalker").transform.position = new Vector3(30, 1, 0);
		WalkTo(30);
		Assert.Equal(-1, Get<Hero_Healt>("hero").hero_can);
		Assert.True(Get<pauseMenu>("pauseMenu").deathGame);
	}

	[Fact]
	public void EnemySwordRemovesItsOwnerAQuarterSecondLater()
	{
		// 195 frames of running reach Dusman1's sword. A life is lost while its owner still
		// exists, and 15 frames later the owner is destroyed.
		ToLevel();
		Run("hold guiRight 195");
		Assert.Equal(2, Get<Hero_Healt>("hero").hero_can);
		var enemy = Find("Dusman1");
		Assert.True(enemy);
		Run("frames 15");
		Assert.False(enemy);
	}

	// With every enemy killed the Can finds all three lives and leaves them at 3; GameEnd ends the
	// level and next saves the score and opens the next level.
	[Fact]
	public void LevelEndSavesScoreRaisesProgressAndOpensTheNextLevel()
	{
		// Killing the first three before they strike keeps lives at 3, and the Can still plays its
		// pickup. After the last kill, reaching 45 sets endGame, sets the overlay text to Next
		// Level and hides the pause button. End_play loads 12 and saves the score, progress and
		// current level.
		ToLevel();
		Kill("Dusman1");
		Kill("DusmanDev");
		Kill("BuyukDusman");
		Assert.Equal(3, Get<Hero_Healt>("hero").hero_can);
		Assert.Contains("hero plays can_alma", output.ToString());
		Kill("whitewalker");
		WalkTo(45);
		Assert.True(Get<pauseMenu>("pauseMenu").endGame);
		Assert.Equal("Next Level", Get<GUIText>("Youaredead").text);
		Assert.False(Get<GUITexture>("pause").enabled);
		int score = Get<hero_Sword_attack>("HeroSword").score_puan;
		Run("tap End_play");
		Assert.Equal(12, Engine.loadedLevel);
		Assert.Equal(score, PlayerPrefs.GetInt("kayitli_rekor"));
		Assert.Equal(12, PlayerPrefs.GetInt("o_ana_kadar_acik_olan_bolum"));
		Assert.Equal(12, PlayerPrefs.GetInt("suankiBolum"));
	}

	// 19 is followed by 21; a replayed level keeps the progress already saved.
	[Fact]
	public void NextLevelStepsOverTwentyAndNeverLowersProgress()
	{
		// A set ilk_sefer_mi and progress 25 skip the language screen and open every world 1
		// level. bolum_9 is level 19. Setting EndGame directly and waiting a frame shows the end
		// overlay. End_play opens 21, and progress stays 25 because it is already above 21.
		PlayerPrefs.SetInt("ilk_sefer_mi", 1);
		PlayerPrefs.SetInt("o_ana_kadar_acik_olan_bolum", 25);
		Game.Start();
		Run("tap play_button", "tap dunya_1", "tap bolum_9", "frames 30");
		Get<Hero_Healt>("hero").EndGame = true;
		Run("frames 1", "tap End_play");
		Assert.Equal(21, Engine.loadedLevel);
		Assert.Equal(25, PlayerPrefs.GetInt("o_ana_kadar_acik_olan_bolum"));
		Assert.Equal(21, PlayerPrefs.GetInt("suankiBolum"));
	}

	[Fact]
	public void PauseMutesResumesAndQuits()
	{
		// Muting stores music 0, mutes the pauseMenu source and swaps the button texture. Play
		// resumes after 12 frames with the controls back, and Escape while paused also resumes.
		// Toggling music again stores 1 before cikis quits.
		ToLevel();
		Run("tap pause");
		Assert.True(Get<GUITexture>("play").enabled);
		Run("tap music");
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.True(Get<AudioSource>("pauseMenu").mute);
		Assert.Equal("music_off", Get<GUITexture>("music").texture.name);
		Run("tap play", "frames 12");
		Assert.False(Get<GUITexture>("play").enabled);
		Assert.True(Get<GUITexture>("guiRight").enabled);
		Run("tap pause", "frames 12", "key Escape", "frames 12");
		Assert.False(Get<pauseMenu>("pauseMenu").pauseIsGame);
		Assert.False(Get<GUITexture>("play").enabled);
		Assert.True(Get<GUITexture>("pause").enabled);
		Run("tap pause", "tap music", "tap cikis");
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.True(Engine.quit);
	}
}
