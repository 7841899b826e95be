/*
 * Moves the player down each fixed step while y is above 0, unless a drag holds it, and handles
 * its trigger hits. It resets the shared statics PointsCollected and dotyk in Start.
 */
using UnityEngine;

[System.Serializable]
public class grawitacja : MonoBehaviour {

	public float fallSpeed = 1;
	[System.NonSerialized]
	static public  int PointsCollected;
	public GameObject prefab;
	public GameObject prefab1;
	[System.NonSerialized]
	static public  bool dotyk;
	
	public int extraSpawnRoll;
		
	public virtual void Start () {
		dotyk = false;
		PointsCollected = 0;
		// The integer Random.Range excludes 2, so this is 0 or 1, giving a one-in-two chance that
		// a hit also spawns prefab1.
		extraSpawnRoll = Random.Range(0 , 2);
	}
	
	public virtual void FixedUpdate()
	{		
		if(transform.position.y > 0 && !dotyk)
		transform.Translate(Vector3.down * Time.deltaTime * fallSpeed);
	}
	
	/// <summary>
	/// An "enemy" hit spawns the prefabs and destroys the player. A "Punkt" hit destroys that
	/// object and adds one point.
	/// </summary>
	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "enemy")
		{
			Instantiate(prefab , new Vector3(0 , 1 , -2.5f), Quaternion.identity);			
			if(extraSpawnRoll == 0)
			Instantiate(prefab1 , new Vector3(0 , 1 , -2.5f), Quaternion.identity);		
			Destroy(this.gameObject);
		}
			if (hit.gameObject.tag == "Punkt")
		{
			Destroy(hit.gameObject);
			PointsCollected++;
			
		}
	}
}
