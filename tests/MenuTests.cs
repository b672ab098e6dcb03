/*
 * Covers the screens before play: the first start and its saved defaults, language choice and the
 * texts it stores, the title record, and how saved progress opens worlds and levels. Scene 2 is
 * the language screen and 1 the title menu. A chosen level loads as a number with the world in the
 * tens and the level in the units, so world 2 level 3 is 23.
 */
using UnityEngine;
using Xunit;

// Jobs 1-4: boot, language, title screen, world and level choice.
public class MenuTests : GameTest
{
	/// <summary>
	/// A first start stores ilk_sefer_mi 1, progress 11, music on and language 0, then loads the
	/// language screen. A second start with those values goes straight to the title menu.
	/// </summary>
	[Fact]
	public void FirstStartSavesDefaultsAndOpensLanguageLaterStartOpensMenu()
	{
		Game.Start();
		Assert.Equal(2, Engine.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("ilk_sefer_mi"));
		Assert.Equal(11, PlayerPrefs.GetInt("o_ana_kadar_acik_olan_bolum"));
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.Contains("saved dil=0", output.ToString());
		Game.Start();
		Assert.Equal(1, Engine.loadedLevel);
	}

	/// <summary>
	/// Before any choice the English texts are already stored and the back button is hidden.
	/// Tapping tur stores the Turkish texts and opens the title showing them. From ayarlar the
	/// language screen shows the back button, which returns without changing the texts. Escape
	/// there loads scene 0.
	/// </summary>
	[Fact]
	public void LanguageTapSavesItsTextsAndBackKeepsThem()
	{
		Game.Start();
		Assert.Equal("PLAY", PlayerPrefs.GetString("play"));
		Assert.False(Get<GUITexture>("backButton").enabled);
		Run("tap tur");
		Assert.Contains("selectLanguage plays click1", output.ToString());
		Assert.Equal(1, Engine.loadedLevel);
		Assert.Equal("Geberdin!", PlayerPrefs.GetString("youAreDead"));
		Assert.Equal("Pij Jon", Get<GUIText>("main_name").text);
		Assert.Equal("OYNA", Get<GUIText>("play_text").text);
		Assert.Equal("Sikor", Get<GUIText>("rekor_text").text);

		Run("tap ayarlar");
		Assert.Equal(2, Engine.loadedLevel);
		Assert.True(Get<GUITexture>("backButton").enabled);
		Run("tap backButton");
		Assert.Equal(1, Engine.loadedLevel);
		Assert.Equal("OYNA", Get<GUIText>("play_text").text);
		Run("tap ayarlar");
		output.GetStringBuilder().Clear();
		Run("key Escape");
		Assert.StartsWith("loaded scene 0", output.ToString());
	}

	[Fact]
	public void TitleShowsTheSavedRecordAndEscapeQuits()
	{
		// A set ilk_sefer_mi skips the language screen, so the title shows the stored record at
		// once.
		PlayerPrefs.SetInt("ilk_sefer_mi", 1);
		PlayerPrefs.SetInt("kayitli_rekor", 1500);
		Game.Start();
		Assert.Equal("1500", Get<GUIText>("rekor_text").text);
		Run("key Escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LockedWorldsAndLevelsDoNotOpenAnOpenLevelLoads()
	{
		// With the default progress of 11, only world 1 opens: dunya_2 shows the locked texture
		// and tapping it shows no levels. Inside world 1 only level 1 opens, and tapping the
		// locked bolum_2 leaves scene 1 loaded. Each geri tap goes back one screen, and level 1
		// loads 11 and stores it as suankiBolum.
		Game.Start();
		Run("tap eng", "tap play_button");
		Assert.True(Get<GUITexture>("dunya_1").enabled);
		Assert.Equal("dunya_KT", Get<GUITexture>("dunya_2").texture.name);
		Run("tap dunya_2");
		Assert.False(Get<GUITexture>("bolum_1").enabled);
		Run("tap dunya_1");
		Assert.True(Get<GUITexture>("bolum_1").enabled);
		Assert.Equal("bolum_KT", Get<GUITexture>("bolum_2").texture.name);
		Run("tap bolum_2");
		Assert.Equal(1, Engine.loadedLevel);
		Run("tap geri");
		Assert.True(Get<GUITexture>("dunya_1").enabled);
		Run("tap geri");
		Assert.True(Get<GUITexture>("play_button").enabled);
		Run("tap play_button", "tap dunya_1", "tap bolum_1");
		Assert.Equal(11, PlayerPrefs.GetInt("suankiBolum"));
		Assert.Equal(11, Engine.loadedLevel);
	}

	// Progress 23: worlds 1 and 2 open, and levels 1 to 3 of world 2.
	[Fact]
	public void ProgressOpensWorldsByItsTensAndLevelsByItsUnits()
	{
		PlayerPrefs.SetInt("ilk_sefer_mi", 1);
		PlayerPrefs.SetInt("o_ana_kadar_acik_olan_bolum", 23);
		Game.Start();
		Run("tap play_button");
		// World 3 keeps the locked texture and tapping it shows no levels. In world 2, level 3
		// opens and loads scene 23.
		Assert.Equal("dunya_2T", Get<GUITexture>("dunya_2").texture.name);
		Assert.Equal("dunya_KT", Get<GUITexture>("dunya_3").texture.name);
		Run("tap dunya_3");
		Assert.False(Get<GUITexture>("bolum_1").enabled);
		Run("tap dunya_2");
		Assert.Equal("bolum_3T", Get<GUITexture>("bolum_3").texture.name);
		Assert.Equal("bolum_KT", Get<GUITexture>("bolum_4").texture.name);
		Run("tap bolum_3");
		Assert.Equal(23, Engine.loadedLevel);
		Assert.Equal(23, PlayerPrefs.GetInt("suankiBolum"));

		// 30, the start of world 3, opens all three.
		PlayerPrefs.SetInt("o_ana_kadar_acik_olan_bolum", 30);
		// Game.Start runs again so the menu reads the changed progress.
		Game.Start();
		Run("tap play_button");
		Assert.Equal("dunya_3T", Get<GUITexture>("dunya_3").texture.name);
		Run("tap dunya_1");
		Assert.True(Get<GUITexture>("bolum_1").enabled);
	}
}
