/*
 * Helpers the tests share: start empties the host's static state, builds the game as the example
 * does and runs one frame so Start has run, and run wraps frames in key presses. The tests run one
 * at a time because they all share that static state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the example does: one object holding GameManager, then frames of 1/60 s.
static class Game {
	public static GameManager start() {
		Host.clear();
		var manager = new GameObject();
		manager.AddComponent("GameManager");
		run(1);
		return (GameManager)manager.GetComponent(typeof(GameManager));
	}

	/// <summary>
	/// A key given here is down only in the first frame, and up in the next frame stepped after the
	/// run.
	/// </summary>
	public static void run(int frames, params string[] keys) {
		foreach (var key in keys) Input.press(key);
		for (var i = 0; i < frames; i++) Host.step(1 / 60f);
		foreach (var key in keys) Input.release(key);
	}

	public static T[] all<T>() => Host.objects.Select(o => o.GetComponent(typeof(T))).OfType<T>().ToArray();

	public static GameObject find(string name) => Host.objects.First(o => o.name == name);

	public static void near(Vector3 expected, Vector3 actual, int precision = 2) {
		Assert.Equal(expected.x, actual.x, precision);
		Assert.Equal(expected.y, actual.y, precision);
		Assert.Equal(expected.z, actual.z, precision);
	}
}
