using UnityEngine;

/// <summary>
/// Singleton base class.
/// Implements singleton pattern for objects.
/// </summary>
public abstract class Singleton<T> where T : class
{
	/// <summary>
	/// Instance holder.
	/// </summary>
	protected static T s_instance = null;

	/// <summary>
	/// Default constructor.
	/// </summary>
	public Singleton()
	{
		// Each construction overwrites the shared instance, so the last object built wins;
		// instance is null until one exists.
		s_instance = this as T;
	}

	/// <summary>
	/// Gets the instance.
	/// </summary>
	/// <value>
	/// The instance.
	/// </value>
	public static T instance
	{
		get
		{
			return s_instance;
		}
	}
}
