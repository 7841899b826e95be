/*
 * Drives two timers from FixedUpdate. One spawns prefab at the spawner's own position every
 * framerate seconds. The other, offset by 0.4 seconds, picks one of eighteen fixed enemy
 * formations and spawns it. Formation positions are absolute world coordinates, in columns at x 6,
 * 7.5 and 9 and rows between y 0 and 2, so moving the spawner does not move them. With framerate 1
 * and Time.time 0 at Start, prefab first appears around 1.0 s and the first formation around 1.4
 * s.
 */
using UnityEngine;

[System.Serializable]
public class factory : MonoBehaviour {
	/// <summary>
	/// Time after which the next prefab spawns; rewritten on each spawn.
	/// </summary>
	public float next;
	/// <summary>
	/// Seconds between spawns; both timers use this same interval.
	/// </summary>
	public float framerate = 1;
	
	public GameObject prefab;
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	/// <summary>
	/// Deadline for the next formation, kept apart from next so the two kinds of spawn fall on
	/// different steps.
	/// </summary>
	public float next2;
	/// <summary>
	/// Last rolled formation number, public so it shows in the inspector; it is only read within
	/// the FixedUpdate that sets it.
	/// </summary>
	public  int waveIndex;
	
	public virtual void Start () {
		next = Time.time + framerate;
		// The extra 0.4 seconds staggers formations after prefab spawns. The gap then holds only
		// roughly, since each timer restarts from the step on which it fired rather than from its
		// old deadline.
		next2 = (Time.time + framerate)+ 0.4f;
	}
	
	public virtual  void FixedUpdate () {
		// Strict comparison: a deadline equal to Time.time waits one more fixed step. Resetting
		// from Time.time instead of adding framerate to next means a late step pushes later spawns
		// back rather than catching up.
		if(next < Time.time) {
			next = Time.time + framerate;
			Instantiate(prefab , transform.position , Quaternion.identity);
		}
		if (next2 < Time.time)
		{
			next2 = Time.time + framerate;
			// The integer overload of Random.Range excludes the maximum, so this yields 0 to 17,
			// one value per formation below. Adding formations needs this bound raised too.
			waveIndex = Random.Range(0, 18);
			// A ring of four: two enemy3 at y 1.5 flank a pair of enemy1 at y 0 and 2 in the
			// middle column.
			if(waveIndex == 0)
			{
				Instantiate(enemy3 , new Vector3(6 , 1.5f , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(7.5f , 0 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(7.5f , 2 , 0), Quaternion.identity);
				Instantiate(enemy3 , new Vector3(9 , 1.5f , 0), Quaternion.identity);
			}
			// Two enemy2 staggered in the front and middle columns, with enemy1 covering both rows
			// of the back column.
			if(waveIndex == 1)
			{
				Instantiate(enemy2 , new Vector3(7.5f , 0.25f , 0), Quaternion.identity);
				Instantiate(enemy2 , new Vector3(6 , 1.75f , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 2 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 0 , 0), Quaternion.identity);
			}
			// Formations 2 to 8 each hold three or four enemies and each keep an enemy1 at the top
			// of the back column, x 9 y 2.
			if(waveIndex == 2)
			{
				Instantiate(enemy1 , new Vector3(6 , 2 , 0), Quaternion.identity);
				Instantiate(enemy3 , new Vector3(7.5f , 0.5f , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 2 , 0), Quaternion.identity);
			}
			if(waveIndex == 3)
			{
				Instantiate(enemy2 , new Vector3(6 , 1.75f , 0), Quaternion.identity);
				Instantiate(enemy3 , new Vector3(7.5f , 0.5f , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 2 , 0), Quaternion.identity);
			}
			if(waveIndex == 4)
			{
				Instantiate(enemy2 , new Vector3(6 , 1.75f , 0), Quaternion.identity);
				Instantiate(enemy2 , new Vector3(7.5f , 0.25f , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 2 , 0), Quaternion.identity);
			}
			if(waveIndex == 5)
			{
				Instantiate(enemy1 , new Vector3(6 , 2 , 0), Quaternion.identity);
				Instantiate(enemy3 , new Vector3(7.5f , 0.5f , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 2 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 0 , 0), Quaternion.identity);
			}
			if(waveIndex == 6)
			{
				Instantiate(enemy1 , new Vector3(6 , 2 , 0), Quaternion.identity);
				Instantiate(enemy2 , new Vector3(7.5f , 0.25f , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 2 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 0 , 0), Quaternion.identity);
			}
			// Same enemies and places as formation 2, spawned in another order.
			if(waveIndex == 7)
			{
				Instantiate(enemy1 , new Vector3(9 , 2 , 0), Quaternion.identity);
				Instantiate(enemy3 , new Vector3(7.5f , 0.5f , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(6 , 2 , 0), Quaternion.identity);
			}
			if(waveIndex == 8)
			{
				Instantiate(enemy2 , new Vector3(7.5f , 0.25f , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(6 , 2 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 2 , 0), Quaternion.identity);
			}
			// Same shape as formation 0 with the enemy3 pair lowered to y 0.5.
			if(waveIndex == 9)
			{
				Instantiate(enemy3 , new Vector3(6 , 0.5f , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(7.5f , 0 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(7.5f , 2 , 0), Quaternion.identity);
				Instantiate(enemy3 , new Vector3(9 , 0.5f , 0), Quaternion.identity);
			}
			// Mirror of formation 1: the enemy2 heights are swapped between the two front columns.
			if(waveIndex == 10)
			{
				Instantiate(enemy2 , new Vector3(7.5f , 1.75f , 0), Quaternion.identity);
				Instantiate(enemy2 , new Vector3(6 , 0.25f , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 2 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 0 , 0), Quaternion.identity);
			}
			if(waveIndex == 11)
			{
				Instantiate(enemy1 , new Vector3(6 , 0 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(6 , 2 , 0), Quaternion.identity);
				Instantiate(enemy3 , new Vector3(7.5f , 1.5f , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 0 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(6 , 2 , 0), Quaternion.identity);
			}
			if(waveIndex == 12)
			{
				Instantiate(enemy1 , new Vector3(6 , 0 , 0), Quaternion.identity);
				Instantiate(enemy3 , new Vector3(7.5f , 1.5f , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 0 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 2 , 0), Quaternion.identity);
			}
			// Same set as formation 10, spawned in another order.
			if(waveIndex == 13)
			{
				Instantiate(enemy2 , new Vector3(6 , 0.25f , 0), Quaternion.identity);
				Instantiate(enemy2 , new Vector3(7.5f , 1.75f , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 0 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 2 , 0), Quaternion.identity);
			}
			// Formations 14 to 17 have five enemies each, with enemy1 filling both rows of the
			// outer columns around one middle-column enemy.
			if(waveIndex == 14)
			{
				Instantiate(enemy1 , new Vector3(6 , 0 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(6 , 2 , 0), Quaternion.identity);
				Instantiate(enemy3 , new Vector3(7.5f , 1.5f , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 2 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 0 , 0), Quaternion.identity);
			}
			if(waveIndex == 15)
			{
				Instantiate(enemy1 , new Vector3(6 , 0 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(6 , 2 , 0), Quaternion.identity);
				Instantiate(enemy2 , new Vector3(7.5f , 1.75f , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 2 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 0 , 0), Quaternion.identity);
			}
			if(waveIndex == 16)
			{
				Instantiate(enemy1 , new Vector3(9 , 0 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 2 , 0), Quaternion.identity);
				Instantiate(enemy3 , new Vector3(7.5f , 1.5f , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(6 , 0 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(6 , 2 , 0), Quaternion.identity);
			}
			if(waveIndex == 17)
			{
				Instantiate(enemy2 , new Vector3(7.5f , 1.75f , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(6 , 0 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9, 0 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(6 , 2 , 0), Quaternion.identity);
				Instantiate(enemy1 , new Vector3(9 , 2 , 0), Quaternion.identity);
			}
		}
	}
}
