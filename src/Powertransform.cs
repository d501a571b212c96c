using UnityEngine;

public class Powertransform : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        transform.Translate(Vector3.back * TileManager.Tilespeed);

        // The cutoff is -10, much closer than a tile's -100.
        if (gameObject.transform.position.z < -10)
        {
            Destroy(gameObject);
        }
    }
}
