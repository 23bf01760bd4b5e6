/*
 * Checks the Bounds and ColliderBounds extensions on Transform against small hierarchies whose
 * renderer and collider boxes are set directly. Every box has size 2, so each expected result
 * spans -1 to 1 in y and z, and only its x range varies.
 */
using UnityEngine;
using Xunit;

public class ExtensionsBoundsTests
{
	/// <summary>
	/// An object with a renderer and a collider, each with a box of size 2 centred at (x, 0, 0).
	/// </summary>
	static Transform Box(string name, Transform parent, float x, bool enabled = true)
	{
		GameObject g = new GameObject(name);
		Bounds box = new Bounds(new Vector3(x, 0, 0), new Vector3(2, 2, 2));
		MeshRenderer renderer = g.AddComponent<MeshRenderer>();
		renderer.bounds = box;
		renderer.enabled = enabled;
		Collider collider = g.AddComponent<Collider>();
		collider.bounds = box;
		collider.enabled = enabled;
		// A null parent leaves the object as a root.
		g.transform.SetParent(parent);
		return g.transform;
	}

	/// <summary>
	/// A root at (5, 0, 0) with its box at x 9 to 11, and one child with its box at x 13 to 15.
	/// </summary>
	static Transform Root(bool enabled = true)
	{
		Transform root = Box("root", null, 10, enabled);
		root.position = new Vector3(5, 0, 0);
		Box("child", root, 14);
		return root;
	}

	static void AssertBox(float minX, float maxX, Bounds box)
	{
		Assert.Equal(new Vector3(minX, -1, -1), box.min);
		Assert.Equal(new Vector3(maxX, 1, 1), box.max);
	}

	[Fact]
	public void BoundsByLayerHoldsThePositionAndLeavesTheLayerOut()
	{
		Transform root = Root();
		Box("layered", root, 20).gameObject.layer = 8;
		// The result starts as a zero-size box at the position, x 5, then takes in 9 to 11 and 13
		// to 15, which gives 5 to 15; the layer-8 box at 19 to 21 is left out.
		AssertBox(5, 15, root.Bounds(8));
	}

	[Fact]
	public void BoundsEnabledOnlyStartsFromTheFirstRenderer()
	{
		AssertBox(9, 15, Root().Bounds(true));
	}

	[Fact]
	public void ColliderBoundsCountsInactiveChildren()
	{
		Transform root = Root();
		Box("inactive", root, 30).gameObject.SetActive(false);
		// Colliders on the inactive child still count, so its box at 29 to 31 widens the result to
		// 31.
		AssertBox(9, 31, root.ColliderBounds(true));
	}

	[Fact]
	public void SkippedOrMissingRenderersGiveZeroBoxes()
	{
		Transform layered = Box("layered", null, 10);
		layered.gameObject.layer = 8;
		layered.position = new Vector3(5, 0, 0);
		Bounds skipped = layered.Bounds(8);
		Assert.Equal(new Vector3(5, 0, 0), skipped.center);
		Assert.Equal(Vector3.zero, skipped.size);

		Transform empty = new GameObject("empty").transform;
		empty.position = new Vector3(5, 0, 0);
		Bounds zero = new Bounds(Vector3.zero, Vector3.zero);
		// With no renderer or collider at all, each call gives the all-zero box rather than one at
		// the position.
		Assert.Equal(zero, empty.Bounds(0));
		Assert.Equal(zero, empty.Bounds(true));
		Assert.Equal(zero, empty.ColliderBounds(true));
	}

	[Fact]
	public void InactiveChildCountsOnlyWithoutEnabledOnly()
	{
		Transform root = Root();
		Box("inactive", root, 30).gameObject.SetActive(false);
		AssertBox(5, 15, root.Bounds(8));
		AssertBox(9, 15, root.Bounds(true));
		AssertBox(9, 31, root.Bounds(false));
	}

	[Fact]
	public void DisabledOnesAreLeftOutWithEnabledOnlyButTheFirstColliderCounts()
	{
		Transform root = Root();
		Box("disabled", root, 30, false);
		AssertBox(9, 15, root.Bounds(true));
		AssertBox(9, 31, root.Bounds(false));
		AssertBox(9, 15, root.ColliderBounds(true));
		AssertBox(9, 31, root.ColliderBounds(false));

		// The root's collider is disabled but still starts the box at 9, so enabledOnly leaves out
		// only the later ones.
		AssertBox(9, 15, Root(false).ColliderBounds(true));
	}
}
