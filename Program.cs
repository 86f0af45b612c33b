using System;
using UnityEngine;
using static UnityEngine.Engine;

public class Program {

	public static Spawn spawn;
	public static GameObject gem;
	public static SoundController sounds;
	public static LoginShareSwitch loginShare;

	/// <summary>
	/// The GameObject constructor adds itself to the scene. Removing it here keeps this template
	/// out of Step, so its components never get Start or Update and Show never lists it, though it
	/// can still be passed to Instantiate.
	/// </summary>
	static Transform Prefab(string name) {
		GameObject prefab = new GameObject(name);
		scene.Remove(prefab);
		return prefab.transform;
	}

	public static void BuildScene() {
		// Tests call BuildScene many times in one process, so objects from an earlier build must
		// go first.
		scene.Clear();
		spawn = new GameObject("game").AddComponent<Spawn>();
		spawn.positionSpots = new Transform[9];
		// Spot i sits at column i % 3 and row i / 3; for example, i = 5 gives (2,1). The
		// parenthesised assignment stores the transform and sets its position in one expression.
		for (int i = 0; i < 9; i++) (spawn.positionSpots[i] = new GameObject("spot").transform).position = new Vector3(i % 3, i / 3, 0);
		spawn.gems = new[] { Prefab("gem0"), Prefab("gem1") };
		spawn.dirt = new[] { Prefab("dirt") };
		spawn.difficultyCounter = 1;

		gem = new GameObject("gem");
		gem.AddComponent<Value>().value = 10;
		MoveTowardsPoint move = gem.AddComponent<MoveTowardsPoint>();
		move.target = new Vector3(3, 2, 0);
		move.speed = 10;
		gem.AddComponent<Shatter>().shatterFragments = new[] { Prefab("fragment0"), Prefab("fragment1") };
		foreach (Transform f in gem.GetComponent<Shatter>().shatterFragments) f.gameObject.AddComponent<Rigidbody2D>();

		sounds = spawn.gameObject.AddComponent<SoundController>();
		sounds.loseSound = new AudioClip { name = "lose" };
		sounds.gemSound = new AudioClip { name = "gem" };
		sounds.dirtSound = new AudioClip { name = "dirt" };

		loginShare = spawn.gameObject.AddComponent<LoginShareSwitch>();
		// Only the transform is kept; the SpriteRenderer, whose sprite starts null, is reached
		// later through GetComponent.
		loginShare.loginShareButton = new GameObject("button").AddComponent<SpriteRenderer>().transform;
		loginShare.login = new Sprite { name = "login" };
		loginShare.share = new Sprite { name = "share" };
	}

	/// <summary>
	/// Lists every object still in the scene except the nine spots, with positions in Vector3's
	/// "x,y" form.
	/// </summary>
	static void Show(string when) => Console.WriteLine(when + ": " + string.Join(", ", scene.FindAll(g => g.name != "spot").ConvertAll(g => g.name + " at " + g.transform.position)));

	static void Main() {
		BuildScene();
		sounds.LoseSound(); sounds.GemSound(); sounds.DirtSound();
		Step(0.1f);
		Show("first frame");
		while (scene.Contains(gem)) Step(0.1f);
		// The gem's transform and components stay readable after Step drops it from the scene
		// list.
		Show("gem destroyed at " + gem.transform.position);
		Step(0.5f);
		Show("0.5 s later");
		Console.WriteLine("value " + gem.GetComponent<Value>().value + ", button shows " + loginShare.loginShareButton.GetComponent<SpriteRenderer>().sprite.name);
	}
}
