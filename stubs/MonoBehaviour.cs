// Stand-in for the Unity engine, which cannot be had here: behaviours and their coroutines, which
// the Engine class steps once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		List<Coroutine> coroutines = new List<Coroutine>();

		/// <summary>
		/// Calls the instance method of that name whose one parameter takes the value's type, and
		/// runs the coroutine that it returns at once, up to its first yield.
		/// </summary>
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, AnyInstance, null, new[] { value.GetType() }, null);
			Coroutine coroutine = new Coroutine((IEnumerator)method.Invoke(this, new[] { value }));
			coroutines.Add(coroutine);
			coroutine.Resume();
			return coroutine;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine coroutine in coroutines)
				coroutine.done = true;
			coroutines.Clear();
		}

		/// <summary>
		/// One frame: each coroutine that was running before it goes on if what it waits for is
		/// over. Those started during the frame wait for the next one.
		/// </summary>
		internal void Step()
		{
			foreach (Coroutine coroutine in coroutines.ToArray())
				coroutine.Step();
			coroutines.RemoveAll(c => c.done);
		}

		/// <summary>
		/// Calls the message method of that name, if this behaviour has one.
		/// </summary>
		internal void Send(string message)
		{
			GetType().GetMethod(message, AnyInstance, null, Type.EmptyTypes, null)?.Invoke(this, null);
		}
	}

	/// <summary>
	/// A running coroutine. A coroutine that yields it goes on as soon as it has ended.
	/// </summary>
	public sealed class Coroutine
	{
		readonly IEnumerator routine;
		object wait;
		Coroutine waiter;
		internal bool done;

		internal Coroutine(IEnumerator routine)
		{
			this.routine = routine;
		}

		/// <summary>
		/// Runs up to the next yield that has to wait; at the end, the coroutine that yielded this
		/// one goes on.
		/// </summary>
		internal void Resume()
		{
			while (!done && routine.MoveNext())
			{
				wait = routine.Current;
				Coroutine inner = wait as Coroutine;
				if (inner == null || !inner.done)
				{
					if (inner != null)
						inner.waiter = this;
					return;
				}
			}
			done = true;
			if (waiter != null)
				waiter.Resume();
		}

		/// <summary>
		/// null waits one frame, WaitForSeconds until its game time has passed, a Coroutine until
		/// it ends.
		/// </summary>
		internal void Step()
		{
			WaitForSeconds seconds = wait as WaitForSeconds;
			if (!done && !(wait is Coroutine) && (seconds == null || Time.time >= seconds.until))
				Resume();
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float until;

		public WaitForSeconds(float seconds)
		{
			until = Time.time + seconds;
		}
	}
}
