/*
 * Plays levels and the interactive main menu frame by frame and checks each level object by what
 * it leaves behind: objects counted by name, body velocities, transforms, printed sounds and drawn
 * GUI lines. A frame is 1/50 s, so frame counts in the asserts are times, and 50 frames are one
 * second.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class LevelObjectTests : GameTest
{
	/// <summary>
	/// Prefabs and destroyed objects are taken out of Engine.Objects, so clones that have vanished
	/// count as zero.
	/// </summary>
	static int Count(string name) => Engine.Objects.Count(o => o.name == name);

	[Fact]
	public void Cannon_fires_Jumlah_bullets_every_WaktuMuncrat_and_a_resting_bullet_goes()
	{
		Play();
		// Play has already run one frame, so the first shot comes between frames 101 and 102,
		// about 2 s in.
		Assert.DoesNotContain("Sound: Muncrat", Run("frames 99"));
		Assert.Contains("Sound: Muncrat", Run("frames 2"));
		var velocity = GameObject.Find("Peluru(Clone)").rigidbody2D.velocity;
		Assert.Equal(0, velocity.x, 3);
		Assert.Equal(1, velocity.y, 3);
		// A bullet put at 0, -0.5 must last 21 frames and be gone on the 22nd, which pins when a
		// resting bullet is removed.
		Run("put Peluru(Clone) 0 -0.5", "frames 21");
		Assert.Equal(1, Count("Peluru(Clone)"));
		Run("frames 1");
		Assert.Equal(0, Count("Peluru(Clone)"));

		// By frame 101 the cannon has fired as many bullets as the level's number, 2 or 3.
		foreach (int level in new[] { 2, 3 })
		{
			Play(level);
			Run("frames 101");
			Assert.Equal(level, Count("Peluru(Clone)"));
		}
	}

	[Fact]
	public void Block_touched_by_the_player_breaks_into_8_pieces_that_vanish()
	{
		Play();
		// The player put at 50, 2.5 touches the block, and the break and its sound come on the
		// 32nd frame, not before.
		Assert.DoesNotContain("Sound: Hancur", Run("put player1 50 2.5", "frames 31"));
		Assert.Contains("Sound: Hancur", Run("frames 1"));
		Assert.Null(GameObject.Find("Unstable"));
		Assert.Equal(8, Count("Pecahan(Clone)"));
		Run("frames 51");
		Assert.Equal(0, Count("Pecahan(Clone)"));
	}

	[Fact]
	public void Block_breaks_under_the_anchored_rope_which_goes_free_and_by_its_sensor_seeing_the_player()
	{
		Play();
		// Space fires the net while the block sits at 3, 1.16, and the first ball must be jointed
		// to the block's body.
		Run("put Unstable 3 1.16", "frames 1", "key Space");
		Assert.Equal(Get<Rigidbody2D>("Unstable"), ((GameObject)P<Jaring>().balls[0]).GetComponent<DistanceJoint2D>().connectedBody);
		Assert.Contains("Sound: Hancur", Run("frames 30"));
		Run("frames 1");
		Assert.Equal((false, 0), (P<Jaring>().jaring, P<Jaring>().balls.Count));

		Play();
		// At 50, 0 the player is not touching the block, so only the sensor seeing it breaks the
		// block, on frame 31.
		Run("put player1 50 0", "frames 30");
		Assert.NotNull(GameObject.Find("Unstable"));
		Assert.Contains("Sound: Hancur", Run("frames 1"));
	}

	[Fact]
	public void Boost_pad_pushes_every_part_within_jarak_with_its_sound_once_a_pass()
	{
		Play();
		// The bike stays still with the pad at x -4.1 but is pushed with it at -3.9, so the jarak
		// limit lies between the two.
		Run("put Akselerasi -4.1 1", "frames 5");
		Assert.Equal(0, Body("body_motor").velocity.x);
		var output = Run("put Akselerasi -3.9 1", "frames 5");
		Assert.Single(Regex.Matches(output, "Sound: Akselerasi"));
		Assert.All(new[] { "body_motor", "badan", "roda_belakang", "kepala2", "xxxdepan" }, part => Assert.True(Body(part).velocity.x > 0));
		Run("frames 20");
		var x = Get<Transform>("body_motor").position.x;
		// After 20 frames the bike has moved on, and a pad put 3.9 behind its new x starts a new
		// pass, which sounds again.
		Assert.Contains("Sound: Akselerasi", Run($"put Akselerasi {x - 3.9f} 1", "frames 1"));
	}

	[Fact]
	public void Spinner_turns_at_its_speed_and_platform_goes_back_and_forth()
	{
		Play();
		float turned = Get<Transform>("Rotasi").eulerAngles.z;
		Run("frames 50");
		// 50 frames are 1 s, so a 90 degree turn means a speed of 90 degrees a second.
		Assert.Equal(90, Get<Transform>("Rotasi").eulerAngles.z - turned, 1);
		var platform = Get<Rigidbody2D>("Platform");
		Assert.True(platform.velocity.x > 0 && platform.velocity.y > 0);
		Run("frames 200");
		Assert.True(platform.velocity.x < 0 && platform.velocity.y < 0);
		Assert.InRange(platform.transform.position.x, 70, 74.1f);
		Run("frames 250");
		Assert.True(platform.velocity.x > 0);

		// With TempatTujuan moved to 74, 2, the platform is heading back 250 frames in, within x
		// 70..74.1.
		Run("scene 1", "put TempatTujuan 74 2", "frames 250");
		platform = Get<Rigidbody2D>("Platform");
		Assert.True(platform.velocity.x < 0);
		Assert.InRange(platform.transform.position.x, 70, 74.1f);
	}

	[Fact]
	public void Blink_pulses_alpha_polyrender_outlines_its_path_and_the_cloud_drifts_back()
	{
		Play();
		// The alpha is sampled over 40 frames (0.8 s), and within them it must dip below 0.2 and
		// rise above 0.95.
		var alphas = Enumerable.Range(0, 40).Select(_ => { Run("frames 1"); return Get<SpriteRenderer>("Blink").color.a; }).ToList();
		Assert.True(alphas.Min() < 0.2f && alphas.Max() > 0.95f);
		Assert.Equal(new[] { new Vector3(89, 2, 0), new Vector3(91, 2, 0), new Vector3(90, 3.5f, 0), new Vector3(89, 2, 0) }, Get<LineRenderer>("PolyRender").positions);
		// Path 1's points (2,0), (3,0) and (3,1), offset by 90, 2, give 92,2, 93,2 and 93,3. They
		// follow the first path's closed four points and are closed back to 92,2.
		Get<PolygonCollider2D>("PolyRender").SetPath(1, new[] { new Vector2(2, 0), new Vector2(3, 0), new Vector2(3, 1) });
		Run("frames 1");
		Assert.Equal(new[] { new Vector3(89, 2, 0), new Vector3(92, 2, 0), new Vector3(93, 2, 0), new Vector3(93, 3, 0), new Vector3(92, 2, 0) }, Get<LineRenderer>("PolyRender").positions.Skip(3));

		// Just past x -82 the cloud's speed turns negative, and just past -104 it turns positive.
		Run("scene MenuUtamaInteraktif", "put Awan -81.99 4", "frames 3");
		Assert.True(Get<AnimasiAwan>("Awan").kecepatan < 0);
		Run("put Awan -104.01 4", "frames 3");
		Assert.True(Get<AnimasiAwan>("Awan").kecepatan > 0);
	}

	[Fact]
	public void Menu_demo_fires_the_net_after_5_steps_and_swings_left_every_50()
	{
		// The net is out on the sixth frame, as the right-hand one, type 1.
		Run("scene MenuUtamaInteraktif", "frames 5");
		Assert.False(P<Jaring>().jaring);
		Assert.Contains("jaring keluar1_kanan", Run("frames 1"));
		Assert.Equal(1, P<Jaring>().jenisjaring);
		// Frames 7 to 49 leave the bike still, and the 50th pushes it left while the camera stays
		// where MenuCamera put it.
		Run("frames 43");
		Assert.Equal(0, Body("body_motor").velocity.x);
		Run("frames 1");
		Assert.True(Body("body_motor").velocity.x < 0);
		Assert.Equal(new Vector3(-93, 0, -10), Get<Transform>("Main Camera").position);
	}
}
