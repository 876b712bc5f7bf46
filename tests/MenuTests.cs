using System;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void J1_first_launch_writes_prefs_then_a_later_one_only_counts_up()
	{
		Run("scene MenuAwal", "frames 100");
		Assert.Equal("MenuAwal", Scene);
		Assert.Equal(new[] { 1, 1, 1, 1, 0, 99, 99 }, Array.ConvertAll(new[] { "Sebuah_Awal", "Sound", "CurentLevel", "Level_1_x", "Level_2_x", "Level_75_y", "Level_75_z" }, PlayerPrefs.GetInt));
		Run("frames 1");
		Assert.Equal("MenuUtamaInteraktif", Scene);

		PlayerPrefs.SetInt("Level_2_x", 1);
		Run("scene MenuAwal", "frames 1");
		Assert.Equal(2, PlayerPrefs.GetInt("Sebuah_Awal"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_2_x"));
	}

	[Fact]
	public void J2_main_menu_buttons()
	{
		PlayerPrefs.SetInt("Sound", 1);
		Run("scene MenuUtamaInteraktif", "frames 1");
		Assert.Equal("", Run("click 400 400"));
		Run("click 112 72");
		Assert.Equal((0, "SoundOff", true), (PlayerPrefs.GetInt("Sound"), Get<SpriteRenderer>("SoundButton").sprite.name, AudioListener.pause));
		Run("click 112 72");
		Assert.Equal((1, "SoundOn", false), (PlayerPrefs.GetInt("Sound"), Get<SpriteRenderer>("SoundButton").sprite.name, AudioListener.pause));
		Assert.Contains("OpenURL: https://www.facebook.com/GarleDexStudios", Run("click 208 72"));
		Assert.Contains("OpenURL: https://twitter.com/GarledexStudio", Run("click 592 72"));

		Run("click 400 312");
		Assert.Contains(Engine.Drawn, d => d.StartsWith("box (0, 0, 800, 480) Loading"));
		Assert.Contains("'MenuLevelInteraktif'", Run("frames 50"));

		Run("scene MenuUtamaInteraktif", "click 688 72");
		Assert.True(Engine.Quitted);
	}
}
