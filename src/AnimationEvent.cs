/*
 * Exposes parameterless public methods that switch referenced scene objects on or off, so other
 * components such as animation clips or UI events can call them. For each of gameobjectA through
 * gameobjectF, the method ending in StateA activates that object and the one ending in StateB
 * deactivates it, and nothing else changes.
 */
using UnityEngine;
public class AnimationEvent : MonoBehaviour {

	/// <summary>
	/// Each field must be assigned before its pair of methods runs; deactivating an object also
	/// hides all of its children.
	/// </summary>
	public GameObject gameobjectA;
	public GameObject gameobjectB;
	public GameObject gameobjectC;
	public GameObject gameobjectD;
	public GameObject gameobjectE;
	public GameObject gameobjectF;
	public GameObject gameobjectG;
	public void GameobjectAEventssTateA(){
		gameobjectA.SetActive (true);
	}
	public void GameobjectAEventssTateB(){
		gameobjectA.SetActive (false);
	}

	public void GameobjectBEventssTateA(){
		gameobjectB.SetActive (true);
	}
	public void GameobjectBEventssTateB(){
		gameobjectB.SetActive (false);
	}

	public void GameobjectCEventssTateA(){
		gameobjectC.SetActive (true);
	}
	public void GameobjectCEventssTateB(){
		gameobjectC.SetActive (false);
	}

	public void GameobjectDEventssTateA(){
		gameobjectD.SetActive (true);
	}
	public void GameobjectDEventssTateB(){
		gameobjectD.SetActive (false);
	}

	public void GameobjectEEventssTateA(){
		gameobjectE.SetActive (true);
	}
	public void GameobjectEEventssTateB(){
		gameobjectE.SetActive (false);
	}

	public void GameobjectFEventssTateA(){
		gameobjectF.SetActive (true);
	}
	public void GameobjectFEventssTateB(){
		gameobjectF.SetActive (false);
	}
}
