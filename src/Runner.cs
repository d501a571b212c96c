using UnityEngine;

/// <summary>
/// Moves forward at 5 units per second and publishes its z as the distance RoadMapping recycles
/// against.
/// </summary>
public class Runner : MonoBehaviour {

    public static float distanceTraveled;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        transform.Translate(0, 0, 5 * Time.deltaTime);

        distanceTraveled = transform.position.z;
	}
}
