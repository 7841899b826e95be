/*
 * Moves the object along its local x axis at speedenemy units per second.
 */
using UnityEngine;

[System.Serializable]
public class EnemyMover : MonoBehaviour {
	
	public float speedenemy = 1.5f;
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
			transform.Translate(Vector2.right * Time.deltaTime * speedenemy);
	}
}
