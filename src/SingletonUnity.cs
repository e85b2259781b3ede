using UnityEngine;

/// <summary>
/// Instance is set in Awake and cleared in OnDestroy.
/// </summary>
public class SingletonUnity<T> : MonoBehaviour where T : SingletonUnity<T>
{
	public static T Instance { get; private set; }

	public static bool HasInstance
	{
		get
		{
			return Instance != null;
		}
	}

	protected virtual void Awake()
	{
		Instance = (T)this;
	}

	protected virtual void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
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

	public static T Instance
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
