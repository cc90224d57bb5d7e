/*
 * Switches between five camera views, each started by its own public method. Each method plays
 * that view's audio clip, activates its camera and deactivates the other four, then sets the map,
 * exit, panel and player objects for that view.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
	public GameObject camer1;
	public GameObject camer2;
	public GameObject camer3;
	public GameObject camer4;
	public GameObject camer5;
	public GameObject mapup;
	public GameObject mapdown;
	public GameObject map;
	public GameObject exit;
	public GameObject panel;
	public GameObject ETplayer;
	public AudioSource cameraaudio1;
	public AudioSource cameraaudio2;
	public AudioSource cameraaudio3;
	public AudioSource cameraaudio4;
	public AudioSource cameraaudio5;
	/// <summary>
	/// View 1 is the only view with the player, map, upper map part and panel shown and the exit
	/// hidden.
	/// </summary>
	public void UpdateCamerState1 ()
	{
		cameraaudio1.Play ();
		camer2.SetActive (false);
		camer1.SetActive (true);
		ETplayer.SetActive (true);
		camer3.SetActive (false);
		camer4.SetActive (false);
		camer5.SetActive (false);
		map.SetActive (true);
		mapup.SetActive (true);
		mapdown.SetActive (false);
		exit.SetActive (false);
		panel.SetActive (true);
	}

	/// <summary>
	/// Views 2 to 5 share one layout: exit shown, and map, map parts, player and panel hidden, so
	/// only the active camera and audio differ.
	/// </summary>
	public void UpdateCamerState2 ()
	{
		cameraaudio2.Play ();
		exit.SetActive (true);
		camer2.SetActive (true);
		camer1.SetActive (false);
		camer3.SetActive (false);
		camer4.SetActive (false);
		camer5.SetActive (false);
		map.SetActive (false);
		ETplayer.SetActive (false);
		mapup.SetActive (false);
		mapdown.SetActive (false);
		panel.SetActive (false);
	}

	public void UpdateCamerState3 ()
	{
		cameraaudio3.Play ();
		exit.SetActive (true);
		camer2.SetActive (false);
		camer1.SetActive (false);
		camer3.SetActive (true);
		camer4.SetActive (false);
		camer5.SetActive (false);
		map.SetActive (false);
		ETplayer.SetActive (false);
		mapup.SetActive (false);
		mapdown.SetActive (false);
		panel.SetActive (false);
	}

	public void UpdateCamerState4 ()
	{
		cameraaudio4.Play ();
		exit.SetActive (true);
		camer2.SetActive (false);
		camer1.SetActive (false);
		camer4.SetActive (true);
		camer3.SetActive (false);
		camer5.SetActive (false);
		map.SetActive (false);
		ETplayer.SetActive (false);
		mapup.SetActive (false);
		mapdown.SetActive (false);
		panel.SetActive (false);
	}

	/// <summary>
	/// The lower map part stays hidden in all five views.
	/// </summary>
	public void UpdateCamerState5 ()
	{
		cameraaudio5.Play ();
		exit.SetActive (true);
		camer2.SetActive (false);
		camer1.SetActive (false);
		camer5.SetActive (true);
		camer3.SetActive (false);
		camer4.SetActive (false);
		map.SetActive (false);
		ETplayer.SetActive (false);
		mapup.SetActive (false);
		mapdown.SetActive (false);
		panel.SetActive (false);
	}
}
