using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// Delayed keeps static lists and one static instance: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DelayedTests : System.IDisposable
{
	List<object> ran = new List<object>();

	/// <summary>
	/// Puts back what a test touched: the Delayed object (whose OnDestroy clears the lists), play
	/// mode and the time scale.
	/// </summary>
	public void Dispose()
	{
		UnityEngine.Object.Destroy(Delayed.Instance.gameObject);
		// Ends play so the next test starts outside it; OutsidePlayModeNothingIsScheduled depends
		// on that.
		Engine.Quit();
		Time.timeScale = 1;
	}

	[Fact]
	public void AddRunsEachKindOnceWithItsArgumentWhenItsDelayHasPassed()
	{
		Engine.Play();
		GameObject target = new GameObject("target");
		Collider collider = target.AddComponent<Collider>();
		DelegateParameters parameters = new DelegateParameters();
		Delayed.Add(() => ran.Add("none"), 1, "test");
		Delayed.Add(i => ran.Add(i), 7, 1, "test");
		Delayed.Add(f => ran.Add(f), 2.5f, 1, "test");
		Delayed.Add(s => ran.Add(s), "text", 1, "test");
		Delayed.Add(p => ran.Add(p), parameters, 1, "test");
		Delayed.Add((GameObject g) => ran.Add(g), target, 1, "test");
		Delayed.Add((UnityEngine.Object o) => ran.Add(o), target, 1, "test");
		Delayed.Add((Collider c) => ran.Add(c), collider, 1, "test");
		Delayed.Add(b => ran.Add(b), true, 1, "test");
		Delayed.Add((a, b) => ran.Add(a + "," + b), 3, 4, 1, "test");

		Engine.Step(0.5f);
		Assert.Empty(ran);
		// Two more frames put game time 1.5 past scheduling, beyond the 1 s delay; the test checks
		// that the calls ran by then, not on which frame they ran.
		Engine.Step(0.5f);
		Engine.Step(0.5f);
		Assert.Equal(new object[] { "none", 7, 2.5f, "text", parameters, target, target, collider, true, "3,4" }, ran);
	}

	[Fact]
	public void RealtimeRunsWhileTimeScaleIsZero()
	{
		Engine.Play();
		// With the scale at 0, each Step adds nothing to Time.time, so the scaled call never comes
		// due, while realtimeSinceStartup still moves.
		Time.timeScale = 0;
		Delayed.Realtime(() => ran.Add("real"), 1, "test");
		Delayed.Add(() => ran.Add("scaled"), 1, "test");

		Engine.Step(0.5f);
		Assert.Empty(ran);
		Engine.Step(0.5f);
		Engine.Step(0.5f);
		Assert.Equal(new object[] { "real" }, ran);
	}

	[Fact]
	public void SkipWaitsFramesAndZeroRunsInsideTheCall()
	{
		Engine.Play();
		Delayed.Skip(() => ran.Add("two"), 2, "test");
		Delayed.Skip(s => ran.Add(s), "zero", 0, "test");
		// The 0-frame call has already run inside Skip, before any Step.
		Assert.Equal(new object[] { "zero" }, ran);

		Engine.Step(0.5f);
		Assert.Single(ran);
		Engine.Step(0.5f);
		Engine.Step(0.5f);
		Assert.Equal(new object[] { "zero", "two" }, ran);
	}

	[Fact]
	public void RemoveAllCancelsByMethodOwnerOrEverything()
	{
		Engine.Play();
		System.Action first = () => ran.Add("first");
		Delayed.Add(first, 1, "a");
		Delayed.Add(() => ran.Add("second"), 1, "a");
		Delayed.Add(i => ran.Add(i), 3, 1, "b");
		// Matches by delegate, so only this instance is removed and the other call with owner "a"
		// still runs.
		Delayed.RemoveAll(first);
		Delayed.RemoveAll("b");
		Engine.Step(1);
		Assert.Equal(new object[] { "second" }, ran);

		Delayed.Add(() => ran.Add("fourth"), 1, "a");
		Delayed.Add(f => ran.Add(f), 4f, 1, "b");
		Delayed.RemoveAll();
		Engine.Step(1);
		Assert.Equal(new object[] { "second" }, ran);
		// The lists are empty afterwards, so cancelled calls do not linger in them.
		Assert.Empty(Delayed.delegateContainers);
		Assert.Empty(Delayed.delegateContainersFloat);
	}

	[Fact]
	public void RunAllRunsPendingCallsNowInTypeOrderAndOnlyOnce()
	{
		Engine.Play();
		System.Action second = () => ran.Add("second");
		Delayed.Add(i => ran.Add(i), 5, 1, "a");
		// Schedules a new call from inside a run; the later assertions show that RunAll() leaves
		// it alone and that a later frame runs it.
		Delayed.Add(() => { ran.Add("first"); Delayed.Add(() => ran.Add("again"), 1, "d"); }, 1, "a");
		Delayed.Add(second, 1, "b");
		Delayed.Add(() => ran.Add("third"), 1, "c");

		Delayed.RunAll(second);
		Delayed.RunAll("c");
		Assert.Equal(new object[] { "second", "third" }, ran);
		Delayed.RunAll();
		// "first" comes before 5 even though 5 was added earlier, because RunAll() runs the
		// no-argument calls before the int ones.
		Assert.Equal(new object[] { "second", "third", "first", 5 }, ran);
		Engine.Step(1);
		Assert.Equal(new object[] { "second", "third", "first", 5, "again" }, ran);
		Assert.Empty(Delayed.delegateContainersInt);
	}

	[Fact]
	public void OutsidePlayModeNothingIsScheduled()
	{
		Delayed.Add(() => ran.Add("add"), 0, "test");
		Delayed.Realtime(() => ran.Add("realtime"), 0, "test");
		Delayed.Skip(() => ran.Add("skip"), 0, "test");

		Assert.Empty(ran);
		Assert.Empty(Delayed.delegateContainers);
		// Read straight from the private field and held as UnityEngine.Object, so == is the
		// engine's operator, which also counts the instance destroyed by the last Dispose as null.
		UnityEngine.Object instance = (Delayed)typeof(Delayed).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		Assert.True(instance == null);
	}

	[Fact]
	public void InstanceIsRemadeAfterDestroyAndStopsItsCallsOnDestroyAndQuit()
	{
		Engine.Play();
		Delayed first = Delayed.Instance;
		Assert.Equal("Delayed", first.gameObject.name);
		Assert.Same(first, Delayed.Instance);
		Delayed.Add(() => ran.Add("destroyed"), 1, "test");
		// Once its instance is gone, the pending call is run neither by the next frame nor by
		// RunAll.
		UnityEngine.Object.Destroy(first.gameObject);
		Engine.Step(1);
		Delayed.RunAll();
		Assert.Empty(Delayed.delegateContainers);

		Delayed.Add(() => ran.Add("quit"), 1, "test");
		Assert.NotSame(first, Delayed.Instance);
		Engine.Quit();
		// After Quit, a frame past the delay still runs nothing.
		Engine.Step(1);
		Assert.Empty(ran);
	}
}
