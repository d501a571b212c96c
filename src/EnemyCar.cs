using UnityEngine;

public class EnemyCar : MonoBehaviour {

    public static float EnemyCarSpeed = .2f;

	// Update is called once per frame
	void Update () {
        transform.Translate(Vector3.back * EnemyCarSpeed);
    }
}
