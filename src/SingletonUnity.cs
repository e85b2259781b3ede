using UnityEngine;

/// <summary>
/// Prop_0 is the live instance, set in Awake and cleared in OnDestroy.
/// </summary>
public class SingletonUnity<T> : MonoBehaviour where T : SingletonUnity<T>
{
	public static T Prop_0 { get; private set; }

	public static bool Boolean_0
	{
		get
		{
			return Prop_0 != null;
		}
	}

	protected virtual void Awake()
	{
		Prop_0 = (T)this;
	}

	protected virtual void OnDestroy()
	{
		if (Prop_0 == this)
		{
			Prop_0 = null;
		}
	}
}

/// <summary>
/// Kept across scene loads.
/// </summary>
public class SingletonDontDestoryUnity<T> : SingletonUnity<T> where T : SingletonUnity<T>
{
	protected override void Awake()
	{
		base.Awake();
		DontDestroyOnLoad(this.gameObject);
	}
}

public class Singleton<T> where T : new()
{
	private static T instance;

	public static T Prop_0
	{
		get
		{
			if (instance == null)
			{
				instance = new T();
			}
			return instance;
		}
	}
}
