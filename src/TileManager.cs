/*
 * Keeps an endless road going. Every frame it slides all objects tagged ScenePrefab backward, and
 * while the static road count is at most two it chains a random tile prefab onto the end of the
 * last tile spawned. Tile objects lower that count when they pass z -100, which is what lets new
 * tiles appear.
 */
using UnityEngine;

public class TileManager : MonoBehaviour
{
    
    public GameObject Currenttile;
    public GameObject TopAttachpoint;              
    public GameObject[] tilePrefabs;
    public GameObject Currentcoinpos;
    public GameObject NextCoinspos;
    public Rigidbody rb;
    public Rigidbody vertistep;
    public GameObject[] prefabs; 
    /// <summary>
    /// Count of live tiles: each spawn adds one and each destroyed Tile subtracts one.
    /// </summary>
    public static int countRoad=5;
    public static float Tilespeed=.2f;
    public static TileManager instance;
    public static TileManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<TileManager>();
            }
            return instance;
        }
    }
    private void Start()
    {
        // Reset to 1, then two spawns make it 3, so Update waits for one tile to be destroyed
        // before spawning again.
        countRoad = 1;
        for (int i = 0; i < 2; i++)
        {
            SpawnTiles();
        }
    }
    private void Update()
    {
       
        // Tilespeed is a distance per frame and is not scaled by Time.deltaTime.
        prefabs = GameObject.FindGameObjectsWithTag("ScenePrefab");
        foreach (GameObject item in prefabs)
        {
            item.transform.Translate(Vector3.back * Tilespeed);
        }
        if (countRoad <= 2)
        {
            
            SpawnTiles();
        }
        
        
    }
    public void SpawnTiles()
    { 
        // The integer Random.Range excludes the upper bound, giving 0, 1 or 2, so tilePrefabs
        // needs at least three entries.
        int randomind = Random.Range(0, 3);
        
        // The new tile is placed at child 0 of child 0 of the previous tile, so Currenttile must
        // be set in the scene and every prefab needs that hierarchy. The new tile then becomes the
        // anchor for the next spawn.
        Currenttile = Instantiate(tilePrefabs[randomind] , Currenttile.transform.GetChild(0).transform.GetChild(0).position , Quaternion.identity);
            countRoad++;
        
        
    }
    public void SpawnCoins()
    {
        // Picks only from the first two tile prefabs (0 or 1).
        int randomind = Random.Range(0, 2);


            Currenttile = Instantiate(tilePrefabs[randomind], Currenttile.transform.GetChild(0).transform.GetChild(0).position, Quaternion.identity);
            countRoad++;
        


    }

}
