/*
 * Sets every state of this object's Animation component to half speed on start.
 */
using UnityEngine;

public class sample : MonoBehaviour {

	public Animation anim;

	void Start () {
		anim = GetComponent<Animation> ();

		foreach(AnimationState state in anim)
		{
			state.speed=0.5f;
		}
	}

	void Update () {
	
	}
}
