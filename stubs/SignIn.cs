// Stand-in for the sign-in plug-in (the game service's connection): Connect() connects at once.
using UnityEngine;

namespace UnionAssets.FLE
{
	internal static class UnionAssetsNamespace
	{
	}
}

/// <summary>One kept object of type T, made on first use.</summary>
public class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour, new()
{
	static T made;

	public static T instance
	{
		get
		{
			if (!made)
			{
				GameObject go = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(go);
				made = go.AddComponent<T>();
			}
			return made;
		}
	}

	public static T Instance { get { return instance; } }
}

public enum UM_ConnectionState
{
	DISCONNECTED,
	CONNECTED
}

public class UM_GameServiceManager : SA_Singleton<UM_GameServiceManager>
{
	public UM_ConnectionState ConnectionSate = UM_ConnectionState.DISCONNECTED;

	public void Connect()
	{
		ConnectionSate = UM_ConnectionState.CONNECTED;
	}
}

public static class SA_StatusBar
{
	public static string text;
}
