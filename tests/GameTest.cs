using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine and the game keep global state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new process would, then builds its own scene.
/// </summary>
public abstract class GameTest
{
	protected GameTest ()
	{
		Engine.Reset ();
		Engine.Scenes.AddRange (new[] { "launch", "menu", "game", "boss" });
		AdGameObject.IsGameStart = false;
		AdGameObject.roleResetNum = 0;
		AdGameObject.roleIeDead = false;
		Sysconfig.lastLevel = 0;
		Sysconfig.lastLevelName = null;
		Probe.awoken.Clear ();
	}

	protected static Adunion4Unity Ads { get { return Adunion4Unity.Instance; } }

	protected static GameObject Make (string name, string tag = "Untagged")
	{
		GameObject go = new GameObject (name);
		go.tag = tag;
		return go;
	}

	// The player with what the scripts look up on it.
	protected static GameObject Player ()
	{
		GameObject player = Make ("Player", "Player");
		player.AddComponent<Collider> ();
		player.AddComponent<PlayerInventory> ();
		player.AddComponent<PlayerHealth> ();
		return player;
	}
}

/// <summary>
/// Put on a prefab the game clones, or on a boss the game sends JianXue.
/// </summary>
public class Probe : MonoBehaviour
{
	public static List<Probe> awoken = new List<Probe> ();
	public int jianXue;

	void Awake ()
	{
		awoken.Add (this);
	}

	void JianXue ()
	{
		jianXue++;
	}
}
