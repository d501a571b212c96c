/*
 * Shows the static distance, coin and speed values that other scripts write, rewriting the three
 * texts every frame, for example "12 M", "5" and "60km/h". Start zeroes distance and coins because
 * static fields keep their values across scene reloads.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
    public Text DistanceText;
    public static int DistanceScore;
    public static int CoinScore;
    public Text CoinText;
    public static int speed;
    public Text speedtext;
    float timer;
    public Image MagnetUI;
        // Use this for initialization
        void Start () {
        DistanceScore = 0;
        CoinScore = 0;

    }
	
	// Update is called once per frame
	void Update () {
        DistanceText.text = DistanceScore + " M";
        CoinText.text = CoinScore.ToString();
        speedtext.text = speed.ToString() + "km/h";
        GameObject[] coin;
            coin = GameObject.FindGameObjectsWithTag("coin");
            GameObject magimg;
            magimg = GameObject.Find("Magnet");
  

        GameObject p;
        p = GameObject.Find("Player");
        foreach (GameObject co in coin)
        {
        }
    }
   
}
