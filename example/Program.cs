// Plays the Unity engine's part on the stand-in in stubs/: starts play, schedules calls with
// Delayed, steps frames of a quarter second and prints what ran on which frame; then builds a small
// hierarchy and prints the boxes that ExtensionsBounds gives for it.
using UnityEngine;

public static class Program
{
	static int frame;

	static void Ran(string what)
	{
		System.Console.WriteLine("frame " + frame + ": " + what);
	}

	static GameObject Box(string name, GameObject parent, float x, bool enabled)
	{
		GameObject g = new GameObject(name);
		Bounds box = new Bounds(new Vector3(x, 0, 0), new Vector3(2, 2, 2));
		MeshRenderer renderer = g.AddComponent<MeshRenderer>();
		renderer.bounds = box;
		renderer.enabled = enabled;
		Collider collider = g.AddComponent<Collider>();
		collider.bounds = box;
		collider.enabled = enabled;
		if (parent != null)
			g.transform.SetParent(parent.transform);
		return g;
	}

	public static void Main()
	{
		Engine.Play();
		Delayed.Add(n => Ran("Add after 1 s, with " + n), 42, 1, "example");
		Delayed.Add(s => Ran("Add after 0.5 s, with " + s + ": cancelled, never runs"), "hello", 0.5f, "cancelled");
		Delayed.Skip(() => Ran("Skip 2 frames"), 2, "example");
		Delayed.Skip(b => Ran("Skip 0 frames, with " + b), true, 0, "example");
		Delayed.Add((a, b) => Ran("Add after 2 s, with " + a + " and " + b + ", run early by RunAll"), 3, 4, 2, "early");
		Delayed.RemoveAll("cancelled");
		Delayed.RunAll("early");
		for (frame = 1; frame <= 8; frame++)
			Engine.Step(0.25f);

		Time.timeScale = 0;
		System.Console.WriteLine("after frame 8: Time.timeScale = 0");
		Delayed.Realtime(f => Ran("Realtime after 0.5 s, with " + f), 1.5f, 0.5f, "example");
		Delayed.Add(() => Ran("Add after 0.5 s at time scale 0: never runs"), 0.5f, "example");
		for (frame = 9; frame <= 12; frame++)
			Engine.Step(0.25f);
		Engine.Quit();

		// Boxes of size 2 at x 10 (the root, placed at x 5), 14, 20 (on layer 8), 30 (inactive)
		// and 40 (renderer and collider disabled).
		GameObject root = Box("root", null, 10, true);
		root.transform.position = new Vector3(5, 0, 0);
		Box("child", root, 14, true);
		Box("layered", root, 20, true).layer = 8;
		Box("inactive", root, 30, true).SetActive(false);
		Box("disabled", root, 40, false);
		System.Console.WriteLine("Bounds(ignoreLayer 8): " + root.transform.Bounds(8));
		System.Console.WriteLine("Bounds(enabledOnly true): " + root.transform.Bounds(true));
		System.Console.WriteLine("Bounds(enabledOnly false): " + root.transform.Bounds(false));
		System.Console.WriteLine("ColliderBounds(enabledOnly true): " + root.transform.ColliderBounds(true));
	}
}
