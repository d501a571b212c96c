using UnityEngine;

public class Tile : MonoBehaviour
{
    public bool startclick;
    // Use this for initialization
    void Start()
    {

    }
    public void OnStartclick()
    {
        startclick = true;
    }
    // Update is called once per frame
    void Update()
    {
        // Past z -100 the tile is removed and the shared road count drops, which lets TileManager
        // spawn a replacement.
        if (gameObject.transform.position.z < -100)
        {
            Destroy(gameObject);
            TileManager.countRoad--;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            
        }
    }
}
