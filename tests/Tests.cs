/*
 * xUnit tests that rebuild the scene with Program.BuildScene and drive it with Engine.Step. They
 * check the spawned clones, the gem's path and removal, the shatter fragments, the printed sound
 * lines and the button sprite. All tests share the static scene, fields and FB login flag, which
 * is why each one rebuilds first.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;
using static UnityEngine.Engine;

public class Tests {

	[Fact]
	public void SpawnFillsEachSpotOnce() {
		// Twenty rebuilds repeat the checks over several runs, since the asserted count may lie
		// anywhere from 3 to 6.
		for (int run = 0; run < 20; run++) {
			BuildScene();
			int before = scene.Count;
			Step(1);
			// The GameObject constructor appends to the scene list, so objects made during the
			// step follow the earlier ones in creation order, matching the spot order they are
			// compared with.
			var clones = scene.Skip(before);
			Assert.Equal(spawn.positionSpots.Select(s => s.position), clones.Select(c => c.transform.position));
			Assert.InRange(spawn.spawnCounter, 3, 6);
			Assert.Equal(spawn.spawnCounter, clones.Count(c => c.name == "gem0"));
		}
	}

	[Fact]
	public void MoveTowardsPointGoesOncePastBothAxes() {
		BuildScene();
		var move = gem.GetComponent<MoveTowardsPoint>();
		move.target = new Vector3(-3, -2, 0);
		Step(1);
		move.target = new Vector3(-0.5f, -9, 0);
		Step(1);
		Assert.Equal("-0.6,-0.4", gem.transform.position.ToString());
		Assert.Contains(gem, scene);
		move.target = new Vector3(-9, -0.1f, 0);
		Step(1);
		Assert.Contains(gem, scene);
		move.target = new Vector3(-0.5f, -0.5f, 0);
		Step(1);
		Assert.DoesNotContain(gem, scene);
	}

	[Fact]
	public void ShatterMakesFragmentsForHalfASecond() {
		for (int run = 0; run < 20; run++) {
			BuildScene();
			UnityEngine.Object.Destroy(gem);
			Step(1);
			// Only the fragment templates were given a Rigidbody2D, and copies keep their
			// components, so this picks out exactly the fragments.
			var fragments = scene.FindAll(g => g.rigidbody2D != null);
			Assert.Equal(new[] { "fragment0", "fragment1" }, fragments.Select(f => f.name));
			foreach (GameObject f in fragments) {
				// The gem's last position stays readable after removal and serves as the origin
				// for each fragment's offset and force bounds.
				var offset = f.transform.position - gem.transform.position;
				var force = f.rigidbody2D.force;
				Assert.True(Math.Abs(offset.x) <= 1 && Math.Abs(offset.y) <= 1 && Math.Abs(force.x) <= 200 && force.y >= -100 && force.y <= 200);
			}
			Step(0.5f);
			Assert.DoesNotContain(scene, g => g.rigidbody2D != null);
		}
	}

	[Fact]
	public void SoundControllerPlaysEachClipWhereItIs() {
		BuildScene();
		sounds.transform.position = new Vector3(1, 2, 0);
		var output = new System.IO.StringWriter();
		Console.SetOut(output);
		sounds.LoseSound(); sounds.GemSound(); sounds.DirtSound();
		Assert.Equal("play lose at 1,2\nplay gem at 1,2\nplay dirt at 1,2\n", output.ToString());
	}

	[Fact]
	public void LoginShareSwitchFollowsTheLoginState() {
		BuildScene();
		var button = loginShare.loginShareButton.GetComponent<SpriteRenderer>();
		// The button must still be blank after a 1.5 s frame and show "login" after one more 0.1 s
		// frame.
		Step(1.5f);
		Assert.Null(button.sprite);
		Step(0.1f);
		Assert.Equal("login", button.sprite.name);
		FB.IsLoggedIn = true;
		Step(1.6f);
		// The login flag is static and shared, so it is cleared before the assertion; a failure
		// here then cannot leave later tests logged in.
		FB.IsLoggedIn = false;
		Assert.Equal("share", button.sprite.name);
	}
}
