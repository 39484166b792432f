// Replacement for the Google Play saved games service (a server): snapshots are kept by name in memory
// for as long as the program runs. Results arrive on a later frame, as the real service answers
// asynchronously; a player who is not signed in gets a failed result. Like the real plug-in it works on
// Android only, and ignores calls on any other platform.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GP_SnapshotMeta
{
	public long LastModifiedTimestamp;
}

public class GP_Snapshot
{
	public byte[] bytes = new byte[0];
	public GP_SnapshotMeta meta = new GP_SnapshotMeta();
}

public class GP_SpanshotLoadResult
{
	public bool IsSucceeded;
	public GP_Snapshot Snapshot;
	public string Message;
}

public class GP_SnapshotConflict
{
	public GP_Snapshot Snapshot;
	public GP_Snapshot ConflictingSnapshot;
#pragma warning disable CS0649
	internal string name;
#pragma warning restore CS0649

	public void Resolve(GP_Snapshot snapshot)
	{
		GooglePlaySavedGamesManager.instance.snapshots[name] = snapshot;
	}
}

public class GooglePlaySavedGamesManager : SA_Singleton<GooglePlaySavedGamesManager>
{
	public static event Action<GP_SpanshotLoadResult> ActionGameSaveLoaded;
	public static event Action<GP_SpanshotLoadResult> ActionGameSaveResult;

	internal readonly Dictionary<string, GP_Snapshot> snapshots = new Dictionary<string, GP_Snapshot>();

	/// <summary>Raised when two devices saved the same name; one device never raises it.</summary>
#pragma warning disable CS0067
	public static event Action<GP_SnapshotConflict> ActionConflict;
#pragma warning restore CS0067

	/// <summary>Opens the named snapshot; a name never saved opens as a new, empty snapshot.</summary>
	public void LoadSpanshotByName(string name)
	{
		if (Application.platform != RuntimePlatform.Android)
			return;
		StartCoroutine(Answer(false, () =>
		{
			GP_Snapshot snapshot;
			snapshots.TryGetValue(name, out snapshot);
			return snapshot ?? new GP_Snapshot();
		}));
	}

	public void CreateNewSnapshot(string name, string description, Texture2D image, byte[] data, long playedTime)
	{
		if (Application.platform != RuntimePlatform.Android)
			return;
		StartCoroutine(Answer(true, () =>
		{
			GP_Snapshot snapshot = new GP_Snapshot { bytes = data };
			snapshot.meta.LastModifiedTimestamp = DateTimeOffset.Now.ToUnixTimeMilliseconds();
			snapshots[name] = snapshot;
			return snapshot;
		}));
	}

	IEnumerator Answer(bool save, Func<GP_Snapshot> work)
	{
		yield return null;
		GP_SpanshotLoadResult result = new GP_SpanshotLoadResult();
		if (UM_GameServiceManager.instance.ConnectionSate == UM_ConnectionState.CONNECTED)
		{
			result.IsSucceeded = true;
			result.Snapshot = work();
			result.Message = "OK";
		}
		else
		{
			result.Message = "Not signed in";
		}
		Action<GP_SpanshotLoadResult> handler = save ? ActionGameSaveResult : ActionGameSaveLoaded;
		if (handler == null)
			yield break;
		// A handler left by an object that is gone (from an earlier start in this process) is not called.
		foreach (Delegate listener in handler.GetInvocationList())
		{
			if (!(listener.Target is UnityEngine.Object owner) || owner)
				((Action<GP_SpanshotLoadResult>)listener)(result);
		}
	}
}
