/*
 * At intervals of delay seconds it spawns one of the first two powerups prefabs at (0, 0.5, 0),
 * skipping the spawn while coinMag is on. Every frame it moves one Magnet- and one Shield-tagged
 * object backward at the road speed.
 */
using UnityEngine;

public class powerup : MonoBehaviour {

    public GameObject[] powerups;

    public float delay;
    public static float timeStamp;

    public static bool powerupbool;
    void Start()
    {
        timeStamp = 0;
 
    }
	void spawningpowers()
    {
        int random = Random.Range(0, 2);
        Instantiate(powerups[random], new Vector3(0, 0.5f, 0), Quaternion.identity);


       
            
        
        
    }

    void Update()
    {
        // FindWithTag returns a single object, so only one magnet and one shield are moved.
        GameObject magnet = GameObject.FindWithTag("Magnet");
        GameObject shield = GameObject.FindWithTag("Shield");
        if (magnet != null)
        {
            magnet.transform.Translate(Vector3.back * TileManager.Tilespeed);
        }
        if (shield != null)
        {
            shield.transform.Translate(Vector3.back * TileManager.Tilespeed);
        }
        // timeStamp starts at 0, so the first frame spawns. The stamp advances even when a spawn
        // is skipped, so with delay 5 the next attempt comes 5 seconds later either way.
        if (timeStamp <= Time.time)
        {

            if (coinscollection.coinMag == false)
            {
                spawningpowers();
              
            
            }
            timeStamp = delay + Time.time;
        }
    }
}
