/*
 * Turns one object toward another's position at a capped rate; only the static helper acts, and it
 * must be called each frame.
 */
using UnityEngine;

[System.Serializable]
public class RotatetowardsTarget : MonoBehaviour {
	
	private GameObject target;
	public RotatetowardsTarget () {
	}
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	
	public static void rotateTowardPoint ( GameObject target , GameObject objectPos ) {
		var targetDir = target.transform.position - objectPos.transform.position;
		// Caps turning at 2 radians per second.
		var step = 2 * Time.deltaTime;
		var newDir = Vector3.RotateTowards(objectPos.transform.forward, targetDir, step, 0);
		objectPos.transform.rotation = Quaternion.LookRotation(newDir);
	}
	
	public virtual void Main () {
	}
	
}
