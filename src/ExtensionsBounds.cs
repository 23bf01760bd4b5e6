/*
 * Builds world-space boxes enclosing the mesh renderers or colliders under a transform, itself
 * included; with none found, a zero-size box at the world origin.
 */
using UnityEngine;

public static class ExtensionsBounds
{
	public static Bounds Bounds(this Transform obj, int ignoreLayer)
	{
		Bounds result;
		MeshRenderer[] renders = obj.GetComponentsInChildren<MeshRenderer>(false);
		if (renders.Length > 0)
		{
			// The zero-size seed at the transform's position keeps that point inside the result,
			// even when every renderer sits on ignoreLayer.
			result = new Bounds(obj.transform.position, Vector3.zero);
			foreach (MeshRenderer render in renders)
				if (render.gameObject.layer != ignoreLayer)
					result.Encapsulate(render.bounds);
			return result;
		}
		else
			return new Bounds(Vector3.zero, Vector3.zero);
	}

	public static Bounds Bounds(this Transform obj, bool enabledOnly)
	{
		Bounds result;
		// Inactive objects are searched only when enabledOnly is false.
		MeshRenderer[] renders = obj.GetComponentsInChildren<MeshRenderer>(!enabledOnly);
		if (renders.Length > 0)
		{
			result = renders[0].bounds;
			foreach (Renderer render in renders)
				if (!enabledOnly || (enabledOnly && render.enabled))
					result.Encapsulate(render.bounds);
			return result;
		}
		else
			return new Bounds(Vector3.zero, Vector3.zero);
	}

	public static Bounds ColliderBounds(this Transform obj, bool enabledOnly)
	{
		Bounds result;
		// Inactive ones always count; enabledOnly tests only collider.enabled.
		Collider[] colliders = obj.GetComponentsInChildren<Collider>(true);
		if (colliders.Length > 0)
		{
			result = colliders[0].bounds;
			foreach (Collider collider in colliders)
				if (!enabledOnly || (enabledOnly && collider.enabled))
					result.Encapsulate(collider.bounds);
			return result;
		}
		else
			return new Bounds(Vector3.zero, Vector3.zero);
	}
}
