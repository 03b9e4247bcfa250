/*
 * Walks an object in a circle each frame while its model plays a walk clip.
 */
using UnityEngine;

[System.Serializable]
public class RotateEnemy : MonoBehaviour {
	
	public AnimationClip Anim_walk;
	public GameObject model;
	public RotateEnemy () {
	}
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		// One unit per second forward with 20 degrees per second of turning closes a circle every
		// 18 seconds, radius about 2.9 units.
		transform.Translate(0,0,Time.deltaTime*1);
		model.animation.Play(Anim_walk.name);
		transform.Rotate(0,-Time.deltaTime*20,0);
	}
	
	public virtual void Main () {
	}
	
}
