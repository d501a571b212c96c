/*
 * Each frame it finds the Player and all coin-tagged objects. Coins within 0.5 units of the player
 * are destroyed. While the static coinMag flag is true, coins within 5 units are also pulled
 * toward the player.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class coinscollection : MonoBehaviour {
    public static bool coinMag=false;
    public float timer;
    private int coinmagcount; 
	// Use this for initialization
	void Start () {
        timer = 0;
	}
	
	// Update is called once per frame
	void Update () {
        if (coinMag == true)
        {
           

        }
        // A Player-tagged object must exist, since a null result would fail at player.transform.
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        GameObject[] coins = GameObject.FindGameObjectsWithTag("coin");

        foreach (GameObject coin in coins)
        {
            if (Vector3.Distance(coin.transform.position, player.transform.position) < 0.5f)
            {


                Destroy(coin.gameObject);
               
                 
            }
            if (coinMag == true && Vector3.Distance(coin.transform.position, player.transform.position) < 5)
            {
                // The pull is 1 unit per second whatever the distance, so a coin 4 units away
                // needs about 3.5 seconds to reach the 0.5 pickup radius.
                coin.transform.Translate((player.transform.position - coin.transform.position).normalized * 1f * Time.deltaTime, Space.World);
            }
        }
	}

    /// <summary>
    /// When run as a coroutine, this clears coinMag after 8 seconds.
    /// </summary>
    IEnumerator magdisabledelay()
    {
        yield return new WaitForSeconds(8f);
        coinMag = false;
    } 
}
