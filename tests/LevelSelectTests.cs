/*
 * Runs the level-select menus and the paged menus through clicks and drags in screen pixels,
 * checking the digits shown, locked buttons, scroll limits and which scene loads. The constructor
 * writes its prefs before any scene loads, so each menu reads them on its first frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Prefs: levels 1-3 unlocked, level 1's best time 01:07.
public class LevelSelectTests : GameTest
{
	public LevelSelectTests()
	{
		for (int i = 1; i < 76; i++)
		{
			PlayerPrefs.SetInt("Level_" + i + "_x", i <= 3 ? 1 : 0);
			// Level 1 gets 1 and 7, shown as timer digits 0 1 0 7. The 99 stored for every other
			// level comes out as four dashes, Num_10.
			PlayerPrefs.SetInt("Level_" + i + "_y", i == 1 ? 1 : 99);
			PlayerPrefs.SetInt("Level_" + i + "_z", i == 1 ? 7 : 99);
		}
		PlayerPrefs.SetInt("CurentLevel", 1);
	}

	/// <summary>
	/// Each named child of the button is one digit place, and its sprite name is read.
	/// </summary>
	static string Digits(object button, params string[] children) =>
		string.Join(" ", children.Select(c => ((GameObject)button).transform.Find(c).gameObject.GetComponent<SpriteRenderer>().sprite.name));

	/// <summary>
	/// Number is the three places of the level's number, and Time is the four places of the timer.
	/// </summary>
	const string Number = "Angka_1_1 Angka_2_1 Angka_2_2", Time = "Angka_3_1 Angka_3_2 Angka_3_3 Angka_3_4";

	[Fact]
	public void Zigzag_select_shows_progress_scrolls_within_its_ends_and_loads_a_level()
	{
		Run("scene MenuLevelInteraktif", "frames 1");
		var menu = Get<MenuLevelInteraktif>("MenuLevelInteraktif");
		// Level 1 fills its first place and blanks the other two with Num_11.
		Assert.Equal("Num_1 Num_11 Num_11 Num_0 Num_1 Num_0 Num_7", Digits(menu.TobolArray[0], (Number + " " + Time).Split(' ')));
		Assert.Equal("Num_2 Num_10 Num_10 Num_10 Num_10", Digits(menu.TobolArray[1], ("Angka_1_1 " + Time).Split(' ')));
		Assert.Equal("TombolLock(Clone)", ((GameObject)menu.TobolArray[3]).name);
		// The scrollbar's value of -99.0 is the row's x at level 1.
		Assert.Contains(Engine.Drawn, d => d.StartsWith("scrollbar") && d.Contains("\"-99.0\""));

		// After a leftward drag the row glides on for 100 frames, ending at least 1 left of where
		// it was released but never past -383.
		Run("drag 700 300 100 300 30");
		float released = menu.transform.position.x;
		Run("frames 100");
		Assert.InRange(menu.transform.position.x, -383, released - 1);
		for (int i = 0; i < 30; i++)
			Run("drag 700 300 100 300 30");
		Assert.Equal(-383, menu.transform.position.x);
		for (int i = 0; i < 30; i++)
			Run("drag 100 300 700 300 30");
		Assert.Equal(-99, menu.transform.position.x);

		// Build index 2 is Level2, since index 0 is MenuAwal.
		Run("click 304 192", "frames 50");
		Assert.Equal(2, Engine.LoadedLevel);
		PlayerPrefs.SetInt("CurentLevel", 5);
		Run("scene MenuLevelInteraktif", "frames 1");
		// With CurentLevel 5 the row opens at -99 - 4 x (5 - 1) = -115.
		Assert.Equal(-115, Get<Transform>("MenuLevelInteraktif").position.x);
		// 400, 40 is the home button.
		Run("click 400 40", "frames 50");
		Assert.Equal("MenuUtamaInteraktif", Scene);
	}

	[Fact]
	public void Zigzag_select_stays_on_a_locked_level_and_on_a_press_that_turns_into_a_drag()
	{
		PlayerPrefs.SetInt("CurentLevel", 10);
		// Level 10 is locked, so the click only prints a message and the scene stays.
		Assert.Contains("tidak main,main Level=10", Run("scene MenuLevelInteraktif", "click 112 192", "frames 50"));
		Assert.Equal("MenuLevelInteraktif", Scene);
		PlayerPrefs.SetInt("CurentLevel", 1);
		// The press moves 36 pixels before release, so it counts as a drag, not a click on level
		// 2.
		Run("scene MenuLevelInteraktif", "drag 304 192 340 192 30", "frames 50");
		Assert.Equal("MenuLevelInteraktif", Scene);
	}

	[Fact]
	public void Column_select_shows_progress_scrolls_within_its_ends_and_loads_a_level()
	{
		Run("scene MenuLevelInteraktif2", "frames 1");
		var menu = Get<MenuLevelInteraktif2>("MenuLevelInteraktif2");
		Assert.Equal("Num_1 Num_11 Num_11 Num_0 Num_1 Num_0 Num_7", Digits(menu.TobolArray[0], (Number + " " + Time).Split(' ')));
		Assert.Equal("TombolLock(Clone)", ((GameObject)menu.TobolArray[3]).name);
		Assert.Equal(32, menu.transform.position.y);
		for (int i = 0; i < 40; i++)
			Run("drag 500 20 500 470 20");
		// 397 = 32 + 5 x 73, level 74's place in the column.
		Assert.Equal(397, menu.transform.position.y);
		for (int i = 0; i < 40; i++)
			Run("drag 500 470 500 20 20");
		Assert.Equal(32, menu.transform.position.y);
		Run("click 208 96", "frames 50");
		Assert.Equal(2, Engine.LoadedLevel);

		PlayerPrefs.SetInt("CurentLevel", 10);
		Assert.Contains("tidak main,main Level=10", Run("scene MenuLevelInteraktif2", "click 208 336", "frames 50"));
		Run("click 400 40", "frames 50");
		Assert.Equal("MenuUtamaInteraktif", Scene);
	}

	[Fact]
	public void Map_select_shows_progress_drags_within_its_ends_and_loads_a_level()
	{
		PlayerPrefs.SetInt("CurentLevel", 3);
		Run("scene MenuLevelFix", "frames 1");
		// With CurentLevel 3 the sprites on Level1 to Level3 are off and Level4's is on.
		Assert.Equal(new[] { false, false, false, true }, Enumerable.Range(1, 4).Select(i => Get<SpriteRenderer>("Level" + i).enabled));
		Assert.Equal(Get<Transform>("Level3").position, Get<Transform>("Avatar").position);
		Assert.Equal(Get<Transform>("Level1").position, Get<Transform>("Bendera(Clone)").position);
		// The map's timer has only the four time places and no level number.
		Assert.Equal("Num_0 Num_1 Num_0 Num_7", Digits(GameObject.Find("BestTimer(Clone)"), "a_1", "a_2", "a_3", "a_4"));

		Run("click 198 192", "frames 50");
		Assert.Equal(2, Engine.LoadedLevel);
		Run("scene MenuLevelFix", "drag 600 240 130 240 20");
		// After the drag, Level10's place on screen is worked out from its world position, so the
		// click does not rest on a fixed pixel.
		var at = Camera.main.WorldToScreenPoint(Get<Transform>("Level10").position);
		Assert.Contains("tidak main,main Level=10", Run($"click {at.x} {at.y}", "frames 50"));
		for (int i = 0; i < 20; i++)
			Run("drag 700 240 100 240 20");
		// -116.5 and 14 are the map's drag limits.
		Assert.Equal(-116.5f, Get<Transform>("Menu").position.x);
		for (int i = 0; i < 20; i++)
			Run("drag 100 240 700 240 20");
		Assert.Equal(14, Get<Transform>("Menu").position.x);
		Run("click 400 40", "frames 50");
		// From the map, home leads to MenuUtamaFix, not the interactive main menu.
		Assert.Equal("MenuUtamaFix", Scene);
	}

	[Fact]
	public void Paged_grid_drags_between_its_ends_and_prints_a_tap()
	{
		Run("scene MenuLevel", "frames 1");
		var menu = Get<MenuLevel>("MenuLevel");
		Assert.Equal(75, menu.TobolArray.Count);
		Assert.Contains(Engine.Drawn, d => d.Contains("PanahKanan"));
		Assert.DoesNotContain(Engine.Drawn, d => d.Contains("PanahKiri"));
		Assert.Contains("Pergi Ke:", Run("click 272 373"));
		for (int i = 0; i < 8; i++)
			Run("drag 700 100 100 100 20");
		// Eight leftward drags reach the second set of default places, and the right arrow is then
		// no longer drawn. Eight back restore the first set.
		Assert.Equal(((Vector3)menu.TobolArrayPosisiDeafult2[0]).x, ((GameObject)menu.TobolArray[0]).transform.position.x);
		Assert.DoesNotContain(Engine.Drawn, d => d.Contains("PanahKanan"));
		for (int i = 0; i < 8; i++)
			Run("drag 100 100 700 100 20");
		Assert.Equal(((Vector3)menu.TobolArrayPosisiDeafult[0]).x, ((GameObject)menu.TobolArray[0]).transform.position.x);
	}

	[Fact]
	public void Gui_pages_turn_by_arrow_and_swipe_and_go_home()
	{
		// The click on the right arrow at 759, 287 turns to page 2, then a leftward swipe prints
		// Tambah and moves to page 3.
		Run("scene MenuLevel1", "click 759 287");
		Assert.Equal("Tambah\n", Run("drag 600 300 150 300 5"));
		Assert.Equal(3, Get<MenuLevel1>("MenuLevel1").MenuLevel);
		Run("click 46 287");
		Assert.Equal(2, Get<MenuLevel1>("MenuLevel1").MenuLevel);
		// On page 2 the button at 264, 287 prints 7.
		Assert.Equal("7\n", Run("click 264 287"));
		// 396, 27 is home, which loads the Menu scene.
		Run("click 396 27");
		Assert.Equal("Menu", Scene);
	}
}
