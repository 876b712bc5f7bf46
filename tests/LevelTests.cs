/*
 * Level tests drive a game scene through GameTest: Play loads a level (level 1 unless a number is
 * given) and returns its log, Run feeds scripted input such as key, touch, swipe, click, put and
 * frames and returns what was logged, and the assertions read live state through P<T>,
 * Get<T>(name), Body(name), Engine.Drawn, Time, AudioSource and PlayerPrefs. When a test calls
 * Play a second time the level starts over, but PlayerPrefs written earlier in that test are still
 * there, so prefs set before Play act as saved progress.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Level 1 as the example builds it; `put` carries the bike where the physics would.
public class LevelTests : GameTest
{
	[Fact]
	public void Up_turns_the_rear_wheel_by_facing_down_stops_left_right_turn_the_body()
	{
		Play();
		Run("key UpArrow 10");
		Assert.True(Body("roda_belakang").angularVelocity < 0);
		Run("key DownArrow");
		Assert.Equal(0, Body("roda_belakang").angularVelocity);
		// After Z the bike faces the other way, so UpArrow drives roda_depan and the sign of the
		// spin flips to positive.
		Run("key Z", "key UpArrow 10");
		Assert.True(Body("roda_depan").angularVelocity > 0);
		Run("key LeftArrow 5");
		Assert.True(Body("body_motor").angularVelocity > 0);
	}

	[Fact]
	public void Touch_buttons_act_and_show_pressed_a_tap_fires_a_swipe_turns()
	{
		Play();
		// The touch lands inside the box only once y is flipped against the 480-pixel screen: 480
		// - 67 = 413, which lies in 361..465, and 733 lies in 681..785.
		Run("touch 733 67 10");
		Assert.True(Body("roda_belakang").angularVelocity < 0);
		Assert.Contains("box (681, 361, 104, 104) customGuiStyle2 at 733 67", Engine.Drawn);
		// One frame after the touch ends, the button goes back from customGuiStyle2 to
		// customGuiStyle1.
		Run("frames 1");
		Assert.Contains("box (681, 361, 104, 104) customGuiStyle1 at 733 67", Engine.Drawn);
		Run("touch 400 250");
		Assert.True(P<Jaring>().jaring);
		// The second tap has to take the net in before the swipe, because a turn is refused while
		// jaring is set; the swipe then clears hadapkanan, which starts out true.
		Run("touch 400 250", "swipe 300 250 500 250");
		Assert.False(P<Jaring>().jaring);
		Assert.False(P<Motor>().hadapkanan);
	}

	[Fact]
	public void Turning_around_swaps_rider_wheels_and_bike_sprites()
	{
		Play();
		Assert.Contains("Sound: Balik", Run("key Z"));
		Assert.Equal((false, false, true), (P<Motor>().hadapkanan, Get<SpriteRenderer>("badan").enabled, Get<SpriteRenderer>("badan2").enabled));
		Assert.Equal((false, true), (Get<PolygonCollider2D>("kepala").enabled, Get<PolygonCollider2D>("kepala2").enabled));
		// ban_belakang now points at roda_depan, so the driven wheel follows the direction the
		// bike faces.
		Assert.Equal("roda_depan", P<MotorSpeed>().ban_belakang.name);
		Assert.Equal((true, false), (P<Motor>().bodymotor0001.GetComponent<SpriteRenderer>().enabled, P<Motor>().bodymotor0002.GetComponent<SpriteRenderer>().enabled));
		Run("key Z");
		Assert.Equal((true, true, false), (P<Motor>().hadapkanan, Get<SpriteRenderer>("badan").enabled, Get<SpriteRenderer>("badan2").enabled));
	}

	[Fact]
	public void Net_anchors_at_a_wall_within_reach_and_drops_on_space()
	{
		Play();
		// From the start position a wall is in reach, so the net is type 1 and uses up one net,
		// taking ModalJumlahJaring from 99999 to 99998.
		Assert.Contains("jaring keluar1_kanan\nSound: Jaring", Run("key Space"));
		var jaring = P<Jaring>();
		Assert.Equal((1, 28, 99998), (jaring.jenisjaring, jaring.balls.Count, jaring.ModalJumlahJaring));
		Assert.Equal(Get<Rigidbody2D>("Wall"), ((GameObject)jaring.balls[0]).GetComponent<DistanceJoint2D>().connectedBody);
		Assert.Equal(new Vector3(6, 1.16f, 0).ToString(), jaring.posisitancap.ToString());
		// The line has two more points than there are balls, and balls[i] sits at index i + 1, so
		// one point comes before the balls and one after them.
		Assert.Equal(30, Get<LineRenderer>("Linerender").positions.Length);
		Assert.Equal(((GameObject)jaring.balls[5]).transform.position, Get<LineRenderer>("Linerender").positions[6]);

		// Equal runs of UpArrow and DownArrow here leave the length at 28.
		Run("key UpArrow 20", "key DownArrow 20");
		Assert.Equal(28, jaring.balls.Count);
		// Once the bike is moved to (0, 3), 16 UpArrow frames take off one ball, 28 to 27.
		Run("put player1 0 3", "frames 1", "key RightArrow");
		Assert.True(Body("body_motor").velocity.x > 0);
		Run("key UpArrow 16");
		Assert.Equal(27, jaring.balls.Count);
		Run("key Space");
		Assert.Equal((false, 0), (jaring.jaring, jaring.balls.Count));
	}

	[Fact]
	public void Net_out_of_reach_is_a_free_rope_gone_half_a_second_later()
	{
		Play();
		Assert.Contains("jaring keluar2_kiri", Run("key Z", "key Space"));
		var jaring = P<Jaring>();
		Assert.Equal((2, 39), (jaring.jenisjaring, jaring.balls.Count));
		// The free rope lasts 22 frames and is gone by the 25th.
		Run("frames 22");
		Assert.Equal(39, jaring.balls.Count);
		Run("frames 3");
		Assert.Equal((false, 0), (jaring.jaring, jaring.balls.Count));
		// Z works again, because a turn is refused only while the net is out.
		Assert.Contains("Sound: Balik", Run("key Z"));

		Play();
		Assert.Contains("jaring keluar2_kanan", Run("put player1 0 50", "frames 1", "key Space"));
		Assert.Equal((2, 39), (P<Jaring>().jenisjaring, P<Jaring>().balls.Count));
	}

	[Fact]
	public void Rope_length_stays_within_3_and_38_balls_and_shortening_below_the_anchor_lifts_the_rider()
	{
		Play();
		// Four hundred UpArrow frames stop at 3 balls and six hundred DownArrow frames stop at 38,
		// one fewer than the 39-ball free rope.
		Run("key Space", "put player1 0 3", "frames 1", "key UpArrow 400");
		Assert.Equal(3, P<Jaring>().balls.Count);
		Run("key DownArrow 600");
		Assert.Equal(38, P<Jaring>().balls.Count);
		Assert.Equal(0, Body("badan").velocity.y);

		// The net is re-anchored from height 8 and the bike is moved below it to y = 1, so
		// shortening sets an upward speed of exactly 3 on every listed part.
		Run("key Space", "put player1 0 8", "key Space", "put player1 0 1", "frames 1", "key UpArrow 16");
		Assert.All(new[] { "badan", "body_motor", "kepala", "roda_depan", "tangan2" }, part => Assert.Equal(3, Body(part).velocity.y));
	}

	[Fact]
	public void Crash_counts_100_steps_then_offers_retry_and_menu()
	{
		Assert.Contains("Ad would show (Start2)", Play());
		// Pushing kepala into the ground crashes the bike, which frees the tangan hinge but leaves
		// xxxdepan on; a pasak crash turns the bike joints off instead.
		var output = Run("put kepala 0 -0.5", "frames 1");
		Assert.Contains("Sound: Tabrak\nAd would show (showcuk)", output);
		Assert.False(Get<HingeJoint2D>("tangan").enabled);
		Assert.True(Get<HingeJoint2D>("xxxdepan").enabled);
		Run("frames 100");
		Assert.Equal((true, 0f, true), (P<GameOver>().bb, Time.timeScale, Get<AudioSource>("Main Camera").mute));
		Assert.Contains(Engine.Drawn, d => d.StartsWith("button (302, 320, 80, 80) Retry"));
		// The click hits Retry only with y flipped: 480 - 120 = 360, inside 320..400, and 342 lies
		// inside 302..382.
		Run("click 342 120");
		Assert.False(P<GameOver>().bb);
		Run("frames 1", "put kepala 0 -0.5", "frames 101", "click 448 120");
		Assert.Equal("MenuUtamaInteraktif", Scene);
	}

	[Fact]
	public void A_part_on_a_pasak_crashes_and_drops_the_bike_joints()
	{
		Play();
		Run("put player1 29 0", "frames 1");
		// A pasak sets TimeGameOver straight to 100 instead of counting up to it.
		Assert.Equal(100, P<GameOver>().TimeGameOver);
		Assert.False(Get<HingeJoint2D>("xxxdepan").enabled);
		Assert.False(Get<HingeJoint2D>("xxxbelakang").enabled);
	}

	[Fact]
	public void Finish_counts_100_steps_then_saves_and_offers_next()
	{
		// Stored times of 99 are beaten by the run, so the 0 and 4 that follow overwrite them.
		PlayerPrefs.SetInt("Level_1_y", 99);
		PlayerPrefs.SetInt("Level_1_z", 99);
		Play();
		Assert.Contains("Sound: Menang", Run("frames 100", "put player1 40 0", "frames 101"));
		Assert.Null(GameObject.Find("Finish"));
		Assert.Equal((true, 0f), (P<GameOver>().Menang, Time.timeScale));
		Run("frames 1");
		// Finishing unlocks Level_2_x.
		Assert.Equal((1, 0, 4), (PlayerPrefs.GetInt("Level_2_x"), PlayerPrefs.GetInt("Level_1_y"), PlayerPrefs.GetInt("Level_1_z")));
		Assert.True(P<MenuGame>().RecordMuncul);
		Assert.Contains(Engine.Drawn, d => d.StartsWith("box (456, 240, 80, 80) NumGuiStyle4"));
		// The Next button loads build index 2.
		Run("click 395 120");
		Assert.Equal(2, Engine.LoadedLevel);
	}

	[Fact]
	public void Best_time_is_kept_only_when_faster()
	{
		PlayerPrefs.SetInt("Level_1_y", 0);
		PlayerPrefs.SetInt("Level_1_z", 1);
		Play();
		Run("frames 100", "put player1 40 0", "frames 103");
		// A stored 0:01 is faster than the run, so it stays and no record is shown.
		Assert.Equal((0, 1, false), (PlayerPrefs.GetInt("Level_1_y"), PlayerPrefs.GetInt("Level_1_z"), P<MenuGame>().RecordMuncul));

		Play(2);
		Run("frames 100", "put player1 40 0", "frames 103");
		// Level 2 has no preset in this test, and its result is written as 0 and 4 with
		// RecordMuncul set.
		Assert.Equal((0, 4, true), (PlayerPrefs.GetInt("Level_2_y"), PlayerPrefs.GetInt("Level_2_z"), P<MenuGame>().RecordMuncul));
	}

	[Fact]
	public void A_crash_and_a_win_each_lock_the_other_out()
	{
		Play();
		// After a crash the finish is ignored, and after a win a crash is ignored; Z stays dead
		// once the level is won.
		Run("put kepala 0 -0.5", "frames 101", "put player1 40 0", "frames 101");
		Assert.Equal((true, false), (P<GameOver>().bb, P<GameOver>().Menang));
		Play();
		Run("put player1 40 0", "frames 101", "put kepala 40 -0.5", "frames 101");
		Assert.Equal((false, true), (P<GameOver>().bb, P<GameOver>().Menang));
		Assert.DoesNotContain("Sound: Balik", Run("key Z"));
	}

	[Fact]
	public void No_net_while_paused_or_after_a_crash_and_no_turn_while_the_net_is_out()
	{
		Play();
		Run("key Space");
		Assert.DoesNotContain("Sound: Balik", Run("key Z"));
		Assert.True(P<Motor>().hadapkanan);
		// Pausing with the net in blocks Space from firing a new one.
		Run("key Space", "click 750 440", "key Space");
		Assert.False(P<Jaring>().jaring);
		Play();
		// After a crash Space neither fires a net nor uses one up.
		Run("put kepala 0 -0.5", "frames 101", "key Space");
		Assert.Equal((false, 99999), (P<Jaring>().jaring, P<Jaring>().ModalJumlahJaring));
	}

	[Fact]
	public void Pause_stops_time_and_offers_resume_restart_and_menu()
	{
		PlayerPrefs.SetInt("Sound", 0);
		Play();
		Run("click 750 440", "frames 1");
		Assert.Equal((true, 0f, true), (P<MenuGame>().pause, Time.timeScale, Get<AudioSource>("Main Camera").mute));
		// While paused, fixed steps add nothing to the timer.
		Run("frames 50");
		Assert.Equal(0, P<MenuGame>().Waktumain_detik);
		Run("click 315 240", "frames 1");
		// Resuming sets timeScale back to 1, while AudioListener.pause follows the Sound pref of
		// 0.
		Assert.Equal((false, 1f, true), (P<MenuGame>().pause, Time.timeScale, AudioListener.pause));
		// While paused, 395 240 reloads the level and 475 240 goes back to the main menu.
		Assert.Contains("Scene loaded: 1 Level1", Run("click 750 440", "click 395 240"));
		Run("click 750 440", "click 475 240");
		Assert.Equal("MenuUtamaInteraktif", Scene);
	}

	[Fact]
	public void Timer_counts_fixed_steps_as_mm_ss_digit_boxes()
	{
		Play();
		Run("frames 3049");
		Assert.Equal((1, 1), (P<MenuGame>().Waktumain_menit, P<MenuGame>().Waktumain_detik));
		// Only the 40x40 boxes at y 20 are timer digits; splitting "box (x, 20, 40, 40) Style" on
		// spaces puts the style name at index 5.
		var digits = Engine.Drawn.Where(d => d.StartsWith("box (") && d.Contains("NumGuiStyle") && d.Contains(", 20, 40, 40)")).Select(d => d.Split(' ')[5]);
		// The minute pair 0 1 and the second pair 0 1 are separated by NumGuiStyle10.
		Assert.Equal("NumGuiStyle0 NumGuiStyle1 NumGuiStyle10 NumGuiStyle0 NumGuiStyle1", string.Join(" ", digits));
	}

	[Fact]
	public void Tutorial_shows_its_pages_once_then_reloads()
	{
		Run("scene 3", "frames 1");
		Assert.Contains("box (0, 0, 800, 480) customGuiStyle03 at 400 240", Engine.Drawn);
		// A click and then UpArrow turn the page from customGuiStyle03 to customGuiStyle01, and a
		// third input reloads Level3.
		Run("click 400 240", "key UpArrow");
		Assert.Contains("box (0, 0, 800, 480) customGuiStyle01 at 400 240", Engine.Drawn);
		Assert.Contains("Scene loaded: 3 Level3", Run("click 400 240"));
		Run("frames 1");
		// Once shown, the tutorial sets Muncul to -5 so it is skipped on reload; clearing
		// Tutorial_3 shows it again.
		Assert.Equal(-5, Get<TutorialPlay>("Tutorial").Muncul);
		PlayerPrefs.SetInt("Tutorial_3", 0);
		Run("scene 3", "frames 1");
		// Keys turn the pages too, and three of them reach the reload.
		Assert.Contains("Scene loaded: 3 Level3", Run("key UpArrow", "key Space", "key Z"));
	}

	[Fact]
	public void Camera_follows_the_bike_within_its_bounds_and_the_engine_sound_follows_up()
	{
		Play();
		Run("put player1 12 1", "frames 1");
		// The camera takes the bike's x but sits at y 3.9 for a bike at y 1, and the Background
		// follows its x.
		Assert.Equal((12f, 3.9f), (Get<Transform>("Main Camera").position.x, Get<Transform>("Main Camera").position.y));
		Assert.Equal(12, Get<Transform>("Background").position.x);
		Run("put player1 150 1", "frames 1");
		// With the bike at 150 the camera still stops at x 12.
		Assert.Equal(12, Get<Transform>("Main Camera").position.x);
		var engine = Get<AudioSource>("Main Camera");
		// Sixty UpArrow frames raise pitch to about 1.5 and volume to 1, and sixty idle frames
		// bring them back to 1 and 0.5.
		Run("key UpArrow 60");
		Assert.Equal(1.5f, engine.pitch, 0.02f);
		Assert.Equal(1f, engine.volume, 0.02f);
		Run("frames 60");
		Assert.Equal(1f, engine.pitch, 0.02f);
		Assert.Equal(0.5f, engine.volume, 0.02f);
	}
}
