/*
 * Menu tests load scenes by name and check prefs, the scene reached, drawn boxes and audio state
 * after scripted clicks and frames. MenuTests covers first launch and the interactive main menu,
 * and OlderMenuTests covers the older menus, the instruction strip, credits, the menu ad counter
 * and the background sound.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void First_launch_writes_prefs_then_a_later_one_only_counts_up()
	{
		// On first launch the scene waits 100 frames, writes the default prefs, and moves on after
		// one more frame.
		Run("scene MenuAwal", "frames 100");
		Assert.Equal("MenuAwal", Scene);
		Assert.Equal(new[] { 1, 1, 1, 1, 0, 99, 99 }, Array.ConvertAll(new[] { "Sebuah_Awal", "Sound", "CurentLevel", "Level_1_x", "Level_2_x", "Level_75_y", "Level_75_z" }, PlayerPrefs.GetInt));
		Run("frames 1");
		Assert.Equal("MenuUtamaInteraktif", Scene);

		// A later launch only raises Sebuah_Awal and leaves level progress as it is.
		PlayerPrefs.SetInt("Level_2_x", 1);
		Run("scene MenuAwal", "frames 1");
		Assert.Equal(2, PlayerPrefs.GetInt("Sebuah_Awal"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_2_x"));
	}

	[Fact]
	public void Main_menu_buttons()
	{
		PlayerPrefs.SetInt("Sound", 1);
		Run("scene MenuUtamaInteraktif", "frames 1");
		// A click on empty space logs nothing.
		Assert.Equal("", Run("click 400 400"));
		// The button at 112 72 flips the Sound pref, the sprite and AudioListener.pause together.
		Run("click 112 72");
		Assert.Equal((0, "SoundOff", true), (PlayerPrefs.GetInt("Sound"), Get<SpriteRenderer>("SoundButton").sprite.name, AudioListener.pause));
		Run("click 112 72");
		Assert.Equal((1, "SoundOn", false), (PlayerPrefs.GetInt("Sound"), Get<SpriteRenderer>("SoundButton").sprite.name, AudioListener.pause));
		Assert.Contains("OpenURL: https://www.facebook.com/GarleDexStudios", Run("click 208 72"));
		Assert.Contains("OpenURL: https://twitter.com/GarledexStudio", Run("click 592 72"));

		// Play shows a Loading box, and 50 frames later the level menu is loaded.
		Run("click 400 312");
		Assert.Contains(Engine.Drawn, d => d.StartsWith("box (0, 0, 800, 480) Loading"));
		Run("frames 50");
		Assert.Equal("MenuLevelInteraktif", Scene);

		Run("scene MenuUtamaInteraktif", "click 688 72");
		Assert.True(Engine.Quitted);
	}
}

public class OlderMenuTests : GameTest
{
	[Fact]
	public void Older_main_menu_sound_play_instructions_quit()
	{
		PlayerPrefs.SetInt("Sound", 1);
		Run("scene MenuUtamaFix", "click 112 72");
		Assert.Equal((0, "SoundOff"), (PlayerPrefs.GetInt("Sound"), Get<SpriteRenderer>("SoundButton").sprite.name));
		Run("click 400 216", "frames 50");
		Assert.Equal("MenuIntruksiFix", Scene);
		Run("scene MenuUtamaFix", "click 400 312", "frames 50");
		Assert.Equal("MenuLevelFix", Scene);
		Run("scene MenuUtamaFix", "click 688 72");
		Assert.True(Engine.Quitted);
	}

	[Fact]
	public void Oldest_main_menu_opens_the_gui_pages()
	{
		Run("scene Menu", "click 400 222");
		Assert.Equal("MenuLevel1", Scene);
	}

	[Fact]
	public void Instruction_strip_drags_within_its_ends_and_goes_back()
	{
		Run("scene MenuIntruksiFix");
		// Four long drags each way stop at x -39 and x 6.
		for (int i = 0; i < 4; i++)
			Run("drag 700 240 100 240 30");
		Assert.Equal(-39, Get<Transform>("Menu").position.x);
		for (int i = 0; i < 4; i++)
			Run("drag 100 240 700 240 30");
		Assert.Equal(6, Get<Transform>("Menu").position.x);
		// Back shows Loading and reaches the interactive main menu after 50 frames.
		Run("click 400 40");
		Assert.Contains(Engine.Drawn, d => d.StartsWith("box (0, 0, 800, 480) Loading"));
		Run("frames 50");
		Assert.Equal("MenuUtamaInteraktif", Scene);
	}

	[Fact]
	public void Credits_go_back_on_a_tap()
	{
		Run("scene MenuCredit", "click 100 100");
		Assert.Equal("MenuUtamaInteraktif", Scene);
	}

	[Fact]
	public void Menu_ads_send_Start3_on_a_three()
	{
		// The scene is reloaded until an "Iklan tayang=" line shows up, at most 300 times, and the
		// first such line must carry 3 along with the Start3 ad.
		string output = "";
		for (int i = 0; i < 300 && !output.Contains("Iklan tayang="); i++)
			output = Run("scene MenuUtamaFix", "frames 1");
		Assert.Contains("Iklan tayang=3\nAd would show (Start3)", output);
	}

	[Fact]
	public void Background_sound_follows_the_camera_and_the_sound_pref()
	{
		PlayerPrefs.SetInt("Sound", 0);
		// SoundBG takes the camera's x and y but keeps z at -5, and the Sound pref alone decides
		// AudioListener.pause.
		Run("scene MenuCredit", "put Main Camera 3 2", "frames 1");
		Assert.True(AudioListener.pause);
		Assert.Equal(new Vector3(3, 2, -5), Get<Transform>("SoundBG").position);
		PlayerPrefs.SetInt("Sound", 1);
		Run("scene MenuCredit", "frames 1");
		Assert.False(AudioListener.pause);
	}
}
