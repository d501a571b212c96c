/*
 * Keeps a fixed pool of numberOfObjects copies of prefab laid out one after another along z, with
 * random sizes and gaps, and moves the rearmost copy to the front as the runner advances. The head
 * of the queue is always the piece placed earliest. Recycle dequeues it, resizes it, places it at
 * nextPosition and enqueues it at the back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RoadMapping : MonoBehaviour {

    public Transform prefab;

    public int numberOfObjects;
    public float recycleOffset;

    public Vector3 startPosition;
    public Vector3 minSize, maxSize;
    public Vector3 minGap, maxGap;
    public float minY, maxY;
    Vector3 nextPosition;

    public Queue<Transform> objectQueue;

    // Use this for initialization
    void Start () {
        objectQueue = new Queue<Transform>(numberOfObjects);

        for (int i = 0; i < numberOfObjects; i++)
        {
            objectQueue.Enqueue(Instantiate(prefab));
        }
        nextPosition = startPosition;
        for (int i = 0; i < numberOfObjects; i++)
        {
            Recycle();
        }
    }

    // Update is called once per frame
    void Update () {
		// Recycles at most one piece per frame: the head is reused once its z plus recycleOffset
		// falls behind Runner.distanceTraveled.
		if (objectQueue.Peek().localPosition.z + recycleOffset < Runner.distanceTraveled)
        {
            Recycle();
        }
    }

    private void Recycle()
    {
        Vector3 scale = new Vector3(
            Random.Range(minSize.x, maxSize.x),
            Random.Range(minSize.y, maxSize.y),
            Random.Range(minSize.z, maxSize.z)
            );

        Vector3 position = nextPosition;
        // Shifting by half the scale puts the piece's left and near edges at nextPosition, for a
        // prefab one unit across and centred on its pivot.
        position.x += scale.x * 0.5f;
        position.z += scale.z * 0.5f;

        Transform o = objectQueue.Dequeue();
        o.localScale = scale;
        o.localPosition = position;
        objectQueue.Enqueue(o);

        nextPosition += new Vector3(
            Random.Range(minGap.x, maxGap.x),
            Random.Range(minGap.y, maxGap.y),
            Random.Range(minGap.z, maxGap.z)+scale.z
            );

        // Keeps the next height between minY and maxY by moving it one maxGap.y back inside. With
        // minY -1 and maxGap.y 0.5, a y of -1.2 becomes -0.5.
        if (nextPosition.y < minY)
        {
            nextPosition.y = minY + maxGap.y;
        }
        else if (nextPosition.y > maxY)
        {
            nextPosition.y = maxY - maxGap.y;
        }

    }

}
