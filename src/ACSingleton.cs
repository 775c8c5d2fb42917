/*
 * Two lazy singleton bases: plain classes are built with new T() on first read of instance, while
 * components register themselves in Awake or are created on a new GameObject kept across scene
 * loads.
 */
using UnityEngine;

#region ACSingleton
public abstract class ACSingleton<T> where T : class, new()
{
	protected static T s_instance;
	protected ACSingleton(){}
	public static T instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new T();
			}
			
			return s_instance;
		}
	}	
}
#endregion

#region ACSingletonBehavior
public abstract class ACSingletonBehavior<T> : MonoBehaviour where T : MonoBehaviour
{
	protected static T s_instance;
	
	public static T instance
	{
		get
		{
			if (s_instance == null)
			{
				CreateInstance();
			}
			return s_instance;
		}
	}
	
	private static void CreateInstance()
	{
		GameObject go = new GameObject(typeof(T).ToString());
		s_instance = go.AddComponent<T>();
		DontDestroyOnLoad(s_instance);
	}

	protected virtual void Awake()
	{
		s_instance = this as T;
	}

	protected virtual void OnDestroy()
	{
		// Clearing the reference on destroy lets the next read of instance create a fresh object.
		s_instance = null;
	}
}
#endregion
