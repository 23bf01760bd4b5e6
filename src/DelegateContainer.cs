/*
 * Records of calls scheduled by Delayed. The base class holds what every call shares: a delay, an
 * owner string, three flags and a frame count. Each subclass adds one callback signature and the
 * argument the callback will get, or two arguments for the int pair. The tests read Delayed's
 * lists by callback kind, such as delegateContainers and delegateContainersInt. A container gets
 * only its delay and owner when it is built, and the scheduler sets the other base fields.
 */
using UnityEngine;
using System;

/// <summary>
/// What every scheduled call keeps, whatever its callback type. Delayed reads and sets these
/// fields; each container type below adds its callback and argument.
/// </summary>
public class DelegateContainerBase
{
	public float delay;
	/// <summary>
	/// The tests cancel and run calls by this string through RemoveAll and RunAll, and several
	/// calls can share one owner.
	/// </summary>
	public string owner;
	public bool realtime;
	public bool waitFrames;
	public int frames;
	public bool stopped;

	/// <summary>
	/// Protected, so only the subclasses can be built; realtime, waitFrames and stopped start false
	/// here, and frames starts at zero.
	/// </summary>
	protected DelegateContainerBase(float delay, string owner)
	{
		this.delay = delay;
		this.owner = owner;
	}
}

public class DelegateContainer : DelegateContainerBase
{
	public Action del;

	public DelegateContainer(Action del, float delay, string owner) : base(delay, owner)
	{
		this.del = del;
	}
}

public class DelegateContainerInt : DelegateContainerBase
{
	public Action<int> del;
	public int param;

	public DelegateContainerInt(Action<int> del, int param, float delay, string owner) : base(delay, owner)
	{
		this.del = del;
		this.param = param;
	}
}

public class DelegateContainerFloat : DelegateContainerBase
{
	public Action<float> del;
	public float param;

	public DelegateContainerFloat(Action<float> del, float param, float delay, string owner) : base(delay, owner)
	{
		this.del = del;
		this.param = param;
	}
}

public class DelegateContainerString : DelegateContainerBase
{
	public Action<string> del;
	public string param;

	public DelegateContainerString(Action<string> del, string param, float delay, string owner) : base(delay, owner)
	{
		this.del = del;
		this.param = param;
	}
}

public class DelegateContainerParam : DelegateContainerBase
{
	public Action<DelegateParameters> del;
	public DelegateParameters param;

	public DelegateContainerParam(Action<DelegateParameters> del, DelegateParameters param, float delay, string owner) : base(delay, owner)
	{
		this.del = del;
		this.param = param;
	}
}

public class DelegateContainerGameObject : DelegateContainerBase
{
	public Action<GameObject> del;
	public GameObject param;

	public DelegateContainerGameObject(Action<GameObject> del, GameObject param, float delay, string owner) : base(delay, owner)
	{
		this.del = del;
		this.param = param;
	}
}

public class DelegateContainerObject : DelegateContainerBase
{
	/// <summary>
	/// Written out in full because System is also imported, where a bare Object would clash with
	/// System.Object.
	/// </summary>
	public Action<UnityEngine.Object> del;
	public UnityEngine.Object param;

	public DelegateContainerObject(Action<UnityEngine.Object> del, UnityEngine.Object param, float delay, string owner) : base(delay, owner)
	{
		this.del = del;
		this.param = param;
	}
}

public class DelegateContainerCollider : DelegateContainerBase
{
	public Action<Collider> del;
	public Collider param;

	public DelegateContainerCollider(Action<Collider> del, Collider param, float delay, string owner) : base(delay, owner)
	{
		this.del = del;
		this.param = param;
	}
}

public class DelegateContainerBool : DelegateContainerBase
{
	public Action<bool> del;
	public bool param;

	public DelegateContainerBool(Action<bool> del, bool param, float delay, string owner) : base(delay, owner)
	{
		this.del = del;
		this.param = param;
	}
}

/// <summary>
/// The only container with two arguments, which go to the callback as param1 then param2; in the
/// tests, 3 and 4 give "3,4".
/// </summary>
public class DelegateContainerInt2 : DelegateContainerBase
{
	public Action<int, int> del;
	public int param1;
	public int param2;

	public DelegateContainerInt2(Action<int, int> del, int param1, int param2, float delay, string owner) : base(delay, owner)
	{
		this.del = del;
		this.param1 = param1;
		this.param2 = param2;
	}
}
