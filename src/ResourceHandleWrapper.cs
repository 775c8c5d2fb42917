/*
 * Wraps a resource handle and caches the T component of its raw object at construction; Release
 * frees the handle, and IsValid checks that the wrapper exists and that Unity still treats that
 * component as alive.
 */
using System;
using UnityEngine;

public class ResourceHandleWrapper<T> where T : Component {
	private ResourceHandle _handle;
	public ResourceHandleWrapper(ResourceHandle handle) {
		_handle = handle;
		Component = ((Component)handle.Raw).GetComponent<T>();
	}

	public T Component { get; private set; }

	public void Release() {
		_handle.Release();
		_handle = null;
	}
}

public static class ResourceHandleExtension {
	public static bool IsValid<T>(this ResourceHandleWrapper<T> wrapper) where T : Component {
		return wrapper != null && (bool)(UnityEngine.Object)wrapper.Component;
	}
}
