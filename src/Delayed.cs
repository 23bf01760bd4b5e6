/*
 * Schedules callbacks to run later on one scene object, after scaled seconds, unscaled real
 * seconds or a number of frames. Each scheduling call wraps the callback, its argument, the delay
 * and an owner string in a container. It records the container in the static list for its argument
 * type and starts a coroutine on the lazily created instance. The coroutine waits, invokes the
 * callback unless the container's stopped flag is set, and then unlists it. RemoveAll cancels by
 * setting stopped, and RunAll invokes early and sets stopped; both pick containers by callback, by
 * owner, or all at once.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class Delayed : MonoBehaviour
{
	/// <summary>
	/// The one component that runs every coroutine; it is created on first use by Instance and is
	/// not assigned anywhere else in the code shown.
	/// </summary>
	static Delayed instance;
	/// <summary>
	/// A container stays in its list until its own coroutine ends. RunAll and RemoveAll only
	/// set stopped, so containers that were run early or cancelled stay in the list until their
	/// coroutine ends.
	/// </summary>
	public static List<DelegateContainer> delegateContainers = new List<DelegateContainer>();
	/// <summary>
	/// One list per callback signature, kept under the same rule as delegateContainers; each
	/// RunDelegate overload unlists only from the list matching its container type, and the typed
	/// RemoveAll and RunAll overloads search only their own list.
	/// </summary>
	public static List<DelegateContainerInt> delegateContainersInt = new List<DelegateContainerInt>();
	public static List<DelegateContainerFloat> delegateContainersFloat = new List<DelegateContainerFloat>();
	public static List<DelegateContainerString> delegateContainersString = new List<DelegateContainerString>();
	public static List<DelegateContainerParam> delegateContainersParam = new List<DelegateContainerParam>();
	public static List<DelegateContainerGameObject> delegateContainersGameObject = new List<DelegateContainerGameObject>();
	public static List<DelegateContainerObject> delegateContainersObject = new List<DelegateContainerObject>();
	public static List<DelegateContainerCollider> delegateContainersCollider = new List<DelegateContainerCollider>();
	public static List<DelegateContainerBool> delegateContainersBool = new List<DelegateContainerBool>();
	public static List<DelegateContainerInt2> delegateContainersInt2 = new List<DelegateContainerInt2>();

	void OnDisable ()
	{
	}

	/// <summary>
	/// Stops the coroutines, then cancels and unlists the pending calls, so a later RunAll cannot
	/// invoke them after this object is gone.
	/// </summary>
	public void OnDestroy()
	{
		StopAllCoroutines();
		RemoveAll();
		// Clearing is needed here because the coroutines stopped above will never reach their own
		// Remove calls, so nothing else would ever empty these lists.
		delegateContainers.Clear();
		delegateContainersInt.Clear();
		delegateContainersFloat.Clear();
		delegateContainersString.Clear();
		delegateContainersParam.Clear();
		delegateContainersGameObject.Clear();
		delegateContainersObject.Clear();
		delegateContainersCollider.Clear();
		delegateContainersBool.Clear();
		delegateContainersInt2.Clear();
	}

	public void OnApplicationQuit()
	{
		// Only the coroutines are stopped here; unlike OnDestroy, the lists and the stopped flags
		// are left as they are.
		StopAllCoroutines();
	}

	public static Delayed Instance
	{
		get
		{
			// Unity's overloaded == also reports a destroyed component as null, so after the
			// object is destroyed the next use builds a fresh object and component.
			if (instance == null)
			{
				// A new object named Delayed carries the component; every scheduling call goes
				// through this getter, so the first one creates it.
				GameObject g = new GameObject("Delayed");
				instance = g.AddComponent<Delayed>();
			}
			return instance;
		}
	}

	/// <summary>
	/// Waits in scaled time through WaitForSeconds, so Time.timeScale stretches the wait: a delay
	/// of 1.5 at a timeScale of 0.5 takes about 3 real seconds, and a timeScale of 0 holds the call
	/// until time runs again. The owner string is only read later, to match RemoveAll(owner) and
	/// RunAll(owner).
	/// </summary>
	public static void Add(Action del, float delay, string owner)
	{
		// Outside play mode the call is dropped: nothing is listed, no object is created and the
		// callback never runs.
		if (!Application.isPlaying)
			return;

		DelegateContainer container = new DelegateContainer(del, delay, owner);
		// The container is listed before its coroutine starts, so the Remove at the end of
		// RunDelegate always has an entry to take out.
		delegateContainers.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}

	/// <summary>
	/// Same as Add, but the coroutine waits on Time.realtimeSinceStartup through
	/// WaitForRealSeconds, so setting Time.timeScale to 0 does not hold the call back.
	/// </summary>
	public static void Realtime(Action del, float delay, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainer container = new DelegateContainer(del, delay, owner);
		// The realtime flag is read once, when RunDelegate picks its way of waiting.
		container.realtime = true;
		delegateContainers.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}

	/// <summary>
	/// The typed overloads from here on repeat this Add and Realtime pair; the argument is stored
	/// in the container now and handed to the callback when it runs, so a value-type argument keeps
	/// the value it had when the call was scheduled.
	/// </summary>
	public static void Add(Action<int> del, int param, float delay, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainerInt container = new DelegateContainerInt(del, param, delay, owner);
		delegateContainersInt.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}

	public static void Realtime(Action<int> del, int param, float delay, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainerInt container = new DelegateContainerInt(del, param, delay, owner);
		container.realtime = true;
		delegateContainersInt.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}

	public static void Add(Action<float> del, float param, float delay, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainerFloat container = new DelegateContainerFloat(del, param, delay, owner);
		delegateContainersFloat.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}

	public static void Realtime(Action<float> del, float param, float delay, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainerFloat container = new DelegateContainerFloat(del, param, delay, owner);
		container.realtime = true;
		delegateContainersFloat.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}

	public static void Add(Action<string> del, string param, float delay, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainerString container = new DelegateContainerString(del, param, delay, owner);
		delegateContainersString.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}

	public static void Realtime(Action<string> del, string param, float delay, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainerString container = new DelegateContainerString(del, param, delay, owner);
		container.realtime = true;
		delegateContainersString.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}

	public static void Add(Action<DelegateParameters> del, DelegateParameters param, float delay, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainerParam container = new DelegateContainerParam(del, param, delay, owner);
		delegateContainersParam.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}

	public static void Realtime(Action<DelegateParameters> del, DelegateParameters param, float delay, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainerParam container = new DelegateContainerParam(del, param, delay, owner);
		container.realtime = true;
		delegateContainersParam.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}

	/// <summary>
	/// The container holds a reference to the GameObject; if it is destroyed before the wait ends
	/// the callback still runs, and Unity's == null then reports the argument as null.
	/// </summary>
	public static void Add(Action<GameObject> del, GameObject param, float delay, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainerGameObject container = new DelegateContainerGameObject(del, param, delay, owner);
		delegateContainersGameObject.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}

	public static void Realtime(Action<GameObject> del, GameObject param, float delay, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainerGameObject container = new DelegateContainerGameObject(del, param, delay, owner);
		container.realtime = true;
		delegateContainersGameObject.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}

	public static void Add(Action<UnityEngine.Object> del, UnityEngine.Object param, float delay, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainerObject container = new DelegateContainerObject(del, param, delay, owner);
		delegateContainersObject.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}

	public static void Realtime(Action<UnityEngine.Object> del, UnityEngine.Object param, float delay, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainerObject container = new DelegateContainerObject(del, param, delay, owner);
		container.realtime = true;
		delegateContainersObject.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}

	public static void Add(Action<Collider> del, Collider param, float delay, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainerCollider container = new DelegateContainerCollider(del, param, delay, owner);
		delegateContainersCollider.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}

	public static void Realtime(Action<Collider> del, Collider param, float delay, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainerCollider container = new DelegateContainerCollider(del, param, delay, owner);
		container.realtime = true;
		delegateContainersCollider.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}

	public static void Add(Action<bool> del, bool param, float delay, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainerBool container = new DelegateContainerBool(del, param, delay, owner);
		delegateContainersBool.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}
	
	public static void Realtime(Action<bool> del, bool param, float delay, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainerBool container = new DelegateContainerBool(del, param, delay, owner);
		container.realtime = true;
		delegateContainersBool.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}
	
	/// <summary>
	/// Both integers are stored now and passed to the callback in the order given here.
	/// </summary>
	public static void Add(Action<int, int> del, int param1, int param2, float delay, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainerInt2 container = new DelegateContainerInt2(del, param1, param2, delay, owner);
		delegateContainersInt2.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}
	
	public static void Realtime(Action<int, int> del, int param1, int param2, float delay, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainerInt2 container = new DelegateContainerInt2(del, param1, param2, delay, owner);
		container.realtime = true;
		delegateContainersInt2.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}

	/// <summary>
	/// Waits a number of frames instead of seconds; delay is set to 0 and not read on this path.
	/// With skip 2 the coroutine yields twice (frames 2, then 1, then 0) and invokes on its third
	/// step, two frames later. With skip 0 or below the loop never yields, so the callback runs
	/// inside this Skip call, before it returns.
	/// </summary>
	public static void Skip(Action del, int skip, string owner)
	{
		if (!Application.isPlaying)
			return;
		
		DelegateContainer container = new DelegateContainer(del, 0, owner);
		container.waitFrames = true;
		container.frames = skip;
		// Listing before StartCoroutine matters most here: with skip 0 the coroutine invokes and
		// removes the container during StartCoroutine, and adding it afterwards would leave it
		// listed for good.
		delegateContainers.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}
	
	/// <summary>
	/// The typed Skip overloads below differ only in the stored argument and the list they use.
	/// </summary>
	public static void Skip(Action<int> del, int param, int skip, string owner)
	{
		if (!Application.isPlaying)
			return;
		
		DelegateContainerInt container = new DelegateContainerInt(del, param, 0, owner);
		container.waitFrames = true;
		container.frames = skip;
		delegateContainersInt.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}
	
	public static void Skip(Action<float> del, float param, int skip, string owner)
	{
		if (!Application.isPlaying)
			return;
		
		DelegateContainerFloat container = new DelegateContainerFloat(del, param, 0, owner);
		container.waitFrames = true;
		container.frames = skip;
		delegateContainersFloat.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}
	
	public static void Skip(Action<string> del, string param, int skip, string owner)
	{
		if (!Application.isPlaying)
			return;
		
		DelegateContainerString container = new DelegateContainerString(del, param, 0, owner);
		container.waitFrames = true;
		container.frames = skip;
		delegateContainersString.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}
	
	public static void Skip(Action<DelegateParameters> del, DelegateParameters param, int skip, string owner)
	{
		if (!Application.isPlaying)
			return;
		
		DelegateContainerParam container = new DelegateContainerParam(del, param, 0, owner);
		container.waitFrames = true;
		container.frames = skip;
		delegateContainersParam.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}
	
	public static void Skip(Action<GameObject> del, GameObject param, int skip, string owner)
	{
		if (!Application.isPlaying)
			return;
		
		DelegateContainerGameObject container = new DelegateContainerGameObject(del, param, 0, owner);
		container.waitFrames = true;
		container.frames = skip;
		delegateContainersGameObject.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}
	
	public static void Skip(Action<UnityEngine.Object> del, UnityEngine.Object param, int skip, string owner)
	{
		if (!Application.isPlaying)
			return;
		
		DelegateContainerObject container = new DelegateContainerObject(del, param, 0, owner);
		container.waitFrames = true;
		container.frames = skip;
		delegateContainersObject.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}
	
	public static void Skip(Action<Collider> del, Collider param, int skip, string owner)
	{
		if (!Application.isPlaying)
			return;
		
		DelegateContainerCollider container = new DelegateContainerCollider(del, param, 0, owner);
		container.waitFrames = true;
		container.frames = skip;
		delegateContainersCollider.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}
	
	public static void Skip(Action<bool> del, bool param, int skip, string owner)
	{
		if (!Application.isPlaying)
			return;
		
		DelegateContainerBool container = new DelegateContainerBool(del, param, 0, owner);
		container.waitFrames = true;
		container.frames = skip;
		delegateContainersBool.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}
	
	public static void Skip(Action<int, int> del, int param1, int param2, int skip, string owner)
	{
		if (!Application.isPlaying)
			return;

		DelegateContainerInt2 container = new DelegateContainerInt2(del, param1, param2, 0, owner);
		container.waitFrames = true;
		container.frames = skip;
		delegateContainersInt2.Add(container);
		Instance.StartCoroutine("RunDelegate", container);
	}

	/// <summary>
	/// Picks one way of waiting: waitFrames is checked first, so a Skip container ignores realtime
	/// and delay; otherwise realtime chooses between scaled WaitForSeconds and the nested
	/// WaitForRealSeconds coroutine.
	/// </summary>
	IEnumerator RunDelegate(DelegateContainer container)
	{
		if (container.waitFrames)
		{
			// frames is counted down on the container itself, so while the wait lasts it holds the
			// number of frames still to go.
			while (container.frames > 0)
			{
				container.frames--;
				yield return null;
			}
		}
		else if (!container.realtime)
			yield return new WaitForSeconds(container.delay);
		else if (container.realtime)
			yield return StartCoroutine("WaitForRealSeconds", (container.delay));

		// stopped is set before the call so a RunAll made from inside the callback cannot run it a
		// second time. A container that was cancelled or run early is removed here too.
		if (!container.stopped)
		{
			container.stopped = true;
			// An exception from the callback ends the coroutine before the Remove below, leaving
			// the container listed with stopped already set.
			container.del.Invoke();
		}
		delegateContainers.Remove(container);
	}

	/// <summary>
	/// Same steps as the overload above, with the stored int passed to the callback.
	/// </summary>
	IEnumerator RunDelegate(DelegateContainerInt container)
	{
		if (container.waitFrames)
		{
			while (container.frames > 0)
			{
				container.frames--;
				yield return null;
			}
		}
		else if (!container.realtime)
			yield return new WaitForSeconds(container.delay);
		else if (container.realtime)
			yield return StartCoroutine("WaitForRealSeconds", container.delay);

		if (!container.stopped)
		{
			container.stopped = true;
			container.del.Invoke(container.param);
		}
		// Each overload must take the container out of the same list its scheduling call added it
		// to; the int list here.
		delegateContainersInt.Remove(container);
	}
	
	IEnumerator RunDelegate(DelegateContainerFloat container)
	{
		if (container.waitFrames)
		{
			while (container.frames > 0)
			{
				container.frames--;
				yield return null;
			}
		}
		else if (!container.realtime)
			yield return new WaitForSeconds(container.delay);
		else if (container.realtime)
			yield return StartCoroutine("WaitForRealSeconds", (container.delay));

		if (!container.stopped)
		{
			container.stopped = true;
			container.del.Invoke(container.param);
		}
		// A float container cancelled or run early is still taken out here, once its wait ends.
		delegateContainersFloat.Remove(container);
	}
	
	IEnumerator RunDelegate(DelegateContainerString container)
	{
		if (container.waitFrames)
		{
			while (container.frames > 0)
			{
				container.frames--;
				yield return null;
			}
		}
		else if (!container.realtime)
			yield return new WaitForSeconds(container.delay);
		else if (container.realtime)
			yield return StartCoroutine("WaitForRealSeconds", (container.delay));

		if (!container.stopped)
		{
			container.stopped = true;
			container.del.Invoke(container.param);
		}
		delegateContainersString.Remove(container);
	}
	
	IEnumerator RunDelegate(DelegateContainerParam container)
	{
		if (container.waitFrames)
		{
			while (container.frames > 0)
			{
				container.frames--;
				yield return null;
			}
		}
		else if (!container.realtime)
			yield return new WaitForSeconds(container.delay);
		else if (container.realtime)
			yield return StartCoroutine("WaitForRealSeconds", (container.delay));

		if (!container.stopped)
		{
			container.stopped = true;
			container.del.Invoke(container.param);
		}
		// The parameters object passed in at scheduling is the one the callback receives, not a
		// copy made here.
		delegateContainersParam.Remove(container);
	}
	
	IEnumerator RunDelegate(DelegateContainerGameObject container)
	{
		if (container.waitFrames)
		{
			while (container.frames > 0)
			{
				container.frames--;
				yield return null;
			}
		}
		else if (!container.realtime)
			yield return new WaitForSeconds(container.delay);
		else if (container.realtime)
			yield return StartCoroutine("WaitForRealSeconds", (container.delay));

		if (!container.stopped)
		{
			container.stopped = true;
			container.del.Invoke(container.param);
		}
		// Unlisting happens whether or not the callback ran, so a cancelled GameObject call leaves
		// no entry behind.
		delegateContainersGameObject.Remove(container);
	}
	
	IEnumerator RunDelegate(DelegateContainerObject container)
	{
		if (container.waitFrames)
		{
			while (container.frames > 0)
			{
				container.frames--;
				yield return null;
			}
		}
		else if (!container.realtime)
			yield return new WaitForSeconds(container.delay);
		else if (container.realtime)
			yield return StartCoroutine("WaitForRealSeconds", (container.delay));

		if (!container.stopped)
		{
			container.stopped = true;
			container.del.Invoke(container.param);
		}
		delegateContainersObject.Remove(container);
	}
	
	IEnumerator RunDelegate(DelegateContainerCollider container)
	{
		if (container.waitFrames)
		{
			while (container.frames > 0)
			{
				container.frames--;
				yield return null;
			}
		}
		else if (!container.realtime)
			yield return new WaitForSeconds(container.delay);
		else if (container.realtime)
			yield return StartCoroutine("WaitForRealSeconds", (container.delay));

		if (!container.stopped)
		{
			container.stopped = true;
			container.del.Invoke(container.param);
		}
		delegateContainersCollider.Remove(container);
	}
	
	IEnumerator RunDelegate(DelegateContainerBool container)
	{
		if (container.waitFrames)
		{
			while (container.frames > 0)
			{
				container.frames--;
				yield return null;
			}
		}
		else if (!container.realtime)
			yield return new WaitForSeconds(container.delay);
		else if (container.realtime)
			yield return StartCoroutine("WaitForRealSeconds", (container.delay));

		if (!container.stopped)
		{
			container.stopped = true;
			container.del.Invoke(container.param);
		}
		delegateContainersBool.Remove(container);
	}
	
	/// <summary>
	/// Pair version: both stored integers are passed, in the order they were given when the call
	/// was scheduled.
	/// </summary>
	IEnumerator RunDelegate(DelegateContainerInt2 container)
	{
		if (container.waitFrames)
		{
			while (container.frames > 0)
			{
				container.frames--;
				yield return null;
			}
		}
		else if (!container.realtime)
			yield return new WaitForSeconds(container.delay);
		else if (container.realtime)
			yield return StartCoroutine("WaitForRealSeconds", (container.delay));

		if (!container.stopped)
		{
			container.stopped = true;
			container.del.Invoke(container.param1, container.param2);
		}
		delegateContainersInt2.Remove(container);
	}


	/// <summary>
	/// Cancels without invoking anything: only stopped flags change, so the lists can be walked
	/// directly, with no copy. Each cancelled container stays listed until its wait ends; a Skip of
	/// 600 frames stays listed for 600 frames.
	/// </summary>
	public static void RemoveAll()
	{
		foreach (DelegateContainer c in delegateContainers)
			c.stopped = true;
		foreach (DelegateContainerInt c in delegateContainersInt)
			c.stopped = true;
		foreach (DelegateContainerFloat c in delegateContainersFloat)
			c.stopped = true;
		foreach (DelegateContainerString c in delegateContainersString)
			c.stopped = true;
		foreach (DelegateContainerParam c in delegateContainersParam)
			c.stopped = true;
		foreach (DelegateContainerGameObject c in delegateContainersGameObject)
			c.stopped = true;
		foreach (DelegateContainerObject c in delegateContainersObject)
			c.stopped = true;
		foreach (DelegateContainerCollider c in delegateContainersCollider)
			c.stopped = true;
		foreach (DelegateContainerBool c in delegateContainersBool)
			c.stopped = true;
		foreach (DelegateContainerInt2 c in delegateContainersInt2)
			c.stopped = true;
	}

	/// <summary>
	/// Matches by delegate equality: a delegate made again from the same method and target equals
	/// the stored one, so passing obj.Method cancels calls scheduled with obj.Method, while a
	/// separately written lambda does not match. Only the list of this exact signature is searched.
	/// </summary>
	public static void RemoveAll(System.Action method)
	{
		foreach (DelegateContainer c in delegateContainers)
			if (c.del == method) c.stopped = true;
	}

	public static void RemoveAll(System.Action<int> method)
	{
		foreach (DelegateContainerInt c in delegateContainersInt)
			if (c.del == method) c.stopped = true;
	}

	public static void RemoveAll(System.Action<float> method)
	{
		foreach (DelegateContainerFloat c in delegateContainersFloat)
			if (c.del == method) c.stopped = true;
	}

	public static void RemoveAll(System.Action<string> method)
	{
		foreach (DelegateContainerString c in delegateContainersString)
			if (c.del == method) c.stopped = true;
	}

	public static void RemoveAll(System.Action<DelegateParameters> method)
	{
		foreach (DelegateContainerParam c in delegateContainersParam)
			if (c.del == method) c.stopped = true;
	}

	public static void RemoveAll(System.Action<GameObject> method)
	{
		foreach (DelegateContainerGameObject c in delegateContainersGameObject)
			if (c.del == method) c.stopped = true;
	}

	public static void RemoveAll(System.Action<UnityEngine.Object> method)
	{
		foreach (DelegateContainerObject c in delegateContainersObject)
			if (c.del == method) c.stopped = true;
	}
	public static void RemoveAll(System.Action<Collider> method)
	{
		foreach (DelegateContainerCollider c in delegateContainersCollider)
			if (c.del == method) c.stopped = true;
	}

	public static void RemoveAll(System.Action<bool> method)
	{
		foreach (DelegateContainerBool c in delegateContainersBool)
			if (c.del == method) c.stopped = true;
	}

	public static void RemoveAll(System.Action<int, int> method)
	{
		foreach (DelegateContainerInt2 c in delegateContainersInt2)
			if (c.del == method) c.stopped = true;
	}

	/// <summary>
	/// Owner strings are compared by value across all ten lists; a null owner matches every
	/// container scheduled with a null owner.
	/// </summary>
	public static void RemoveAll(string owner)
	{
		foreach (DelegateContainer c in delegateContainers)
			if (c.owner == owner) c.stopped = true;
		foreach (DelegateContainerInt c in delegateContainersInt)
			if (c.owner == owner) c.stopped = true;
		foreach (DelegateContainerFloat c in delegateContainersFloat)
			if (c.owner == owner) c.stopped = true;
		foreach (DelegateContainerString c in delegateContainersString)
			if (c.owner == owner) c.stopped = true;
		foreach (DelegateContainerParam c in delegateContainersParam)
			if (c.owner == owner) c.stopped = true;
		foreach (DelegateContainerGameObject c in delegateContainersGameObject)
			if (c.owner == owner) c.stopped = true;
		foreach (DelegateContainerObject c in delegateContainersObject)
			if (c.owner == owner) c.stopped = true;
		foreach (DelegateContainerCollider c in delegateContainersCollider)
			if (c.owner == owner) c.stopped = true;
		foreach (DelegateContainerBool c in delegateContainersBool)
			if (c.owner == owner) c.stopped = true;
		foreach (DelegateContainerInt2 c in delegateContainersInt2)
			if (c.owner == owner) c.stopped = true;
	}

	/// <summary>
	/// Runs every pending call right away, type by type in list order. Each list is walked as a
	/// copy, so a call that a callback schedules is not run here but waits its own time.
	/// Containers stay listed until their coroutines end.
	/// </summary>
	public static void RunAll()
	{
		// Callbacks run synchronously on the caller's stack, not in a coroutine, each with the
		// argument it was scheduled with.
		foreach (DelegateContainer c in delegateContainers.ToArray())
			if (!c.stopped)
			{
				c.stopped = true;
				c.del.Invoke();
			}
		foreach (DelegateContainerInt c in delegateContainersInt.ToArray())
			if (!c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
		foreach (DelegateContainerFloat c in delegateContainersFloat.ToArray())
			if (!c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
		foreach (DelegateContainerString c in delegateContainersString.ToArray())
			if (!c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
		foreach (DelegateContainerParam c in delegateContainersParam.ToArray())
			if (!c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
		foreach (DelegateContainerGameObject c in delegateContainersGameObject.ToArray())
			if (!c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
		foreach (DelegateContainerObject c in delegateContainersObject.ToArray())
			if (!c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
		foreach (DelegateContainerCollider c in delegateContainersCollider.ToArray())
			if (!c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
		foreach (DelegateContainerBool c in delegateContainersBool.ToArray())
			if (!c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
		foreach (DelegateContainerInt2 c in delegateContainersInt2.ToArray())
			if (!c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param1, c.param2);
			}
	}

	/// <summary>
	/// Invokes only containers of this signature whose stored delegate equals method and that are
	/// not yet stopped; setting stopped first means each one runs at most once, here or in its
	/// coroutine.
	/// </summary>
	public static void RunAll(System.Action method)
	{
		// The copy matters when a callback schedules again: a Skip of 0 frames adds and removes
		// its container within the call, which would break a walk over the live list.
		foreach (DelegateContainer c in delegateContainers.ToArray())
			if (c.del == method && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke();
			}
	}

	public static void RunAll(System.Action<int> method)
	{
		foreach (DelegateContainerInt c in delegateContainersInt.ToArray())
			if (c.del == method && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
	}

	public static void RunAll(System.Action<float> method)
	{
		foreach (DelegateContainerFloat c in delegateContainersFloat.ToArray())
			if (c.del == method && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
	}

	public static void RunAll(System.Action<string> method)
	{
		foreach (DelegateContainerString c in delegateContainersString.ToArray())
			if (c.del == method && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
	}

	public static void RunAll(System.Action<DelegateParameters> method)
	{
		foreach (DelegateContainerParam c in delegateContainersParam.ToArray())
			if (c.del == method && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
	}

	public static void RunAll(System.Action<GameObject> method)
	{
		foreach (DelegateContainerGameObject c in delegateContainersGameObject.ToArray())
			if (c.del == method && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
	}

	public static void RunAll(System.Action<UnityEngine.Object> method)
	{
		foreach (DelegateContainerObject c in delegateContainersObject.ToArray())
			if (c.del == method && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
	}
	public static void RunAll(System.Action<Collider> method)
	{
		foreach (DelegateContainerCollider c in delegateContainersCollider.ToArray())
			if (c.del == method && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
	}

	public static void RunAll(System.Action<bool> method)
	{
		foreach (DelegateContainerBool c in delegateContainersBool.ToArray())
			if (c.del == method && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
	}

	public static void RunAll(System.Action<int, int> method)
	{
		foreach (DelegateContainerInt2 c in delegateContainersInt2.ToArray())
			if (c.del == method && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param1, c.param2);
			}
	}

	/// <summary>
	/// The lists are walked in a fixed order (no argument, int, float, string, parameters,
	/// GameObject, Object, Collider, bool, int pair), so the calls run in that order, not in the
	/// order they were scheduled. A bool call for an owner runs after that owner's int call, even
	/// if the bool call was scheduled first.
	/// </summary>
	public static void RunAll(string owner)
	{
		foreach (DelegateContainer c in delegateContainers.ToArray())
			if (c.owner == owner && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke();
			}
		foreach (DelegateContainerInt c in delegateContainersInt.ToArray())
			if (c.owner == owner && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
		foreach (DelegateContainerFloat c in delegateContainersFloat.ToArray())
			if (c.owner == owner && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
		foreach (DelegateContainerString c in delegateContainersString.ToArray())
			if (c.owner == owner && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
		foreach (DelegateContainerParam c in delegateContainersParam.ToArray())
			if (c.owner == owner && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
		foreach (DelegateContainerGameObject c in delegateContainersGameObject.ToArray())
			if (c.owner == owner && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
		foreach (DelegateContainerObject c in delegateContainersObject.ToArray())
			if (c.owner == owner && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
		foreach (DelegateContainerCollider c in delegateContainersCollider.ToArray())
			if (c.owner == owner && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
		foreach (DelegateContainerBool c in delegateContainersBool.ToArray())
			if (c.owner == owner && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param);
			}
		foreach (DelegateContainerInt2 c in delegateContainersInt2.ToArray())
			if (c.owner == owner && !c.stopped)
			{
				c.stopped = true;
				c.del.Invoke(c.param1, c.param2);
			}
	}
	
	/// <summary>
	/// The deadline is fixed once from realtimeSinceStartup and checked once per frame: with delay
	/// 2 started at 10.0 the deadline is 12.0, and the wait ends on the first frame at or after
	/// 12.0, whatever Time.timeScale is.
	/// </summary>
	IEnumerator WaitForRealSeconds(float delay)
	{
		float timer = Time.realtimeSinceStartup + delay;
		while (Time.realtimeSinceStartup < timer)
		{
			yield return null;
		}
	}
	
}
