/*
 * Runs the player's car: it steers with the arrow keys or by tilting the device, a held button
 * boosts road speed, and triggers handle coins, shield and magnet pickups and enemy hits. It
 * controls the run by writing static values on other scripts: TileManager.Tilespeed for the road,
 * EnemyCar.EnemyCarSpeed, ScoreManager's distance and speed, and the powerup and coinscollection
 * flags. UI buttons call the public handlers. Start sets a frozen waiting state, Texttoplay begins
 * the run, PauseClick and ResumeClick stop and restart the road, and an unshielded enemy hit ends
 * it. Update works out the game's phase each frame from which of the prompt text, resume menu,
 * crash text and game-over canvas are showing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerMovement : MonoBehaviour
{
    //Varible for player gameobject
    public Transform playerTransform;
    public GameObject Player;
    public GameObject Exploison;


    //UI manage
    public Image Shieldimg;
    public Image Magnetimg;
    public bool buttonClick, textbuttonclick, pausebool, gameoverbool, playerpausebool;
    public Canvas ResumeMenu,PauseMenu, gameOver;
    public Text playtext;
    /// <summary>
    /// Speed shown while boosting. It rises every frame the boost button is held and drops by 5 per
    /// frame once the button is released, down to about score1.
    /// </summary>
    public int score2 = 60;
    /// <summary>
    /// Floor for the shown speed; it starts at 60 and rises by 8 at each timed speed-up.
    /// </summary>
    public int score1;

    //Speed varibale
    public float delay;
    /// <summary>
    /// Time.time at which the next speed-up may fire. It starts at 0, so the first speed-up fires
    /// as soon as speedstartdelay turns true.
    /// </summary>
    private float timerStamp;
    public Text SpeedUptext;
    public Text CrashText;
    /// <summary>
    /// Road speed earned from timed speed-ups, added on top of the base 0.2. It grows by 0.02 each
    /// time and is kept through shield hits.
    /// </summary>
    float addedTilespeed;
    public bool speedstartdelay;
    public float tilespeed2;
    /// <summary>
    /// Road speed at the latest boosted frame, used to restore a boosted speed after a shield hit.
    /// </summary>
    public float currentTileSpeed;

    //Audio manage
    public AudioClip coinsound,crashsound,powerupsound;
    float score3;
    public AudioSource MainCameraASrc;
    public GameObject soundbtnon, soundbtnoff;
    bool textbtnclick1, shieldbool;
    public GameObject[] enemycars;
    public bool soundbool;
    #region Button manages
    public void ButtonDown()
    {
        buttonClick = true;
    }
    public void ButtonUP()
    {
        buttonClick = false;
    }
    /// <summary>
    /// Stops road and enemy movement and mutes both the referenced source and the one on the object
    /// named Main Camera. Volume comes back in Update, which sets it to 1 each frame once the
    /// resume menu is hidden again.
    /// </summary>
    public void PauseClick()
    {
        powerup.powerupbool = false;
        MainCameraASrc.volume = 0;
        GameObject.Find("Main Camera").GetComponent<AudioSource>().volume = 0;
        TileManager.Tilespeed = 0;
        playerpausebool = false;
        EnemyCar.EnemyCarSpeed = 0f;
        GameObject.Find("Power Ups").GetComponent<powerup>().enabled = false;
        ResumeMenu.GetComponent<Canvas>().enabled = true;
        PauseMenu.GetComponent<Canvas>().enabled = false;
    }
    /// <summary>
    /// Resumes at the base speed 0.2, so any speed-up gained before pausing is not applied until
    /// the non-boost branch in Update sets 0.2 plus addedTilespeed again.
    /// </summary>
    public void ResumeClick()
    {
        TileManager.Tilespeed = 0.2f;
        EnemyCar.EnemyCarSpeed = 0.2f;
        powerup.powerupbool = true;
        ResumeMenu.GetComponent<Canvas>().enabled = false;
        PauseMenu.GetComponent<Canvas>().enabled = true;
        GameObject.Find("Power Ups").GetComponent<powerup>().enabled = true;
    }
    public void SoundOn()
    {
        PlayerPrefs.SetInt("music", 1);
    }
    public void SoundOff()
    {
        PlayerPrefs.SetInt("music", 0);
    }
    /// <summary>
    /// Static fields keep their values across a scene reload, so powerup.timeStamp is zeroed here;
    /// Start resets the other statics this class uses.
    /// </summary>
    public void RestartClick()
    {
        Application.LoadLevel(Application.loadedLevel);
        powerup.timeStamp = 0;
    }
    public void HomeClick()
    {
        Application.LoadLevel("CarMenu");
    }
    #endregion
    public void HelpClick()
    {
        Application.LoadLevel("help");
    }

    /// <summary>
    /// Handler for the tap-to-play prompt. It shows the pause button, hides playtext, starts
    /// looping music and sets the base road speed of 0.2. Setting textbuttonclick lets Update count
    /// distance and run the timed speed-ups, and setting soundbool turns on the per-frame music
    /// check.
    /// </summary>
    public void Texttoplay()
    {
        GameObject.Find("pause").GetComponent<Button>().enabled = true;
        GameObject.Find("pause").GetComponent<Image>().enabled = true;

        playerpausebool = true;
        soundbtnon.SetActive(false);
        soundbtnoff.SetActive(true);
        textbtnclick1 = true;
        powerup.powerupbool = true;

        soundbool = true;

        GameObject.Find("Power Ups").GetComponent<powerup>().enabled = true;
        playtext.GetComponent<Text>().enabled = false;

        MainCameraASrc.GetComponent<AudioSource>().enabled = true;
        MainCameraASrc.GetComponent<AudioSource>().volume = 0.5f;
        MainCameraASrc.GetComponent<AudioSource>().loop = true;
        TileManager.Tilespeed = 0.2f;
        textbuttonclick = true;
    }
    /// <summary>
    /// Puts the scene in its waiting state: road stopped, pause button, sound buttons and power-ups
    /// hidden, shown speed at 60. The statics are reset here because they outlive scene reloads and
    /// would otherwise carry over from the previous run.
    /// </summary>
    void Start()
    {
        coinscollection.coinMag = false;
        textbtnclick1 = false;
       soundbtnon.SetActive(false);
        soundbtnoff.SetActive(false);
        GameObject.Find("pause").GetComponent<Button>().enabled = false;
       GameObject.Find("pause").GetComponent<Image>().enabled = false;

       score2 = 60;
       score1 = 60;
        ScoreManager.speed = 60;
        SpeedUptext.GetComponent<Text>().enabled = false;
        CrashText.GetComponent<Text>().enabled = false;
        ScoreManager.DistanceScore = 0;
        textbuttonclick = false;
        GameObject.Find("Power Ups").GetComponent<powerup>().enabled = false;
        TileManager.Tilespeed = 0;
        Shieldimg.GetComponent<Image>().enabled = false;
        Magnetimg.GetComponent<Image>().enabled = false;
    }

    void Update()
    {
        enemycars = GameObject.FindGameObjectsWithTag("Enemy1");
        foreach(GameObject er in enemycars)
        {
            if(textbtnclick1 && soundbool)
            {
            }

            if(!textbtnclick1 && !soundbool)
            {
            }
        }
        // Keeps the screen from dimming during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        if (gameoverbool)
        {
            TileManager.Tilespeed = 0;
        }

        //Condation to on off sound button
        if (gameoverbool == false)
        {
            // Syncs audio with the stored "music" value only after the run has started, since
            // Texttoplay hides playtext. A stored 1 turns off the camera's listener and source and
            // the player's source, and shows soundbtnoff. A stored 0, which is also what
            // PlayerPrefs returns for a key never set, turns them on and shows soundbtnon.
            if (playtext.GetComponent<Text>().enabled == false )
            {
                if (soundbool == true)
                {
                    if (PlayerPrefs.GetInt("music") == 1)
                    {
                        soundbtnon.SetActive(false);
                        soundbtnoff.SetActive(true);
                        MainCameraASrc.GetComponent<AudioListener>().enabled = false;
                        MainCameraASrc.GetComponent<AudioSource>().enabled = false;
                        Player.GetComponent<AudioSource>().enabled = false;
                    }
                    if (PlayerPrefs.GetInt("music") == 0)
                    {
                        soundbtnon.SetActive(true);
                        soundbtnoff.SetActive(false);
                        MainCameraASrc.GetComponent<AudioSource>().enabled = true;
                        MainCameraASrc.GetComponent<AudioListener>().enabled = true;
                        Player.GetComponent<AudioSource>().enabled = true;
                    }
                }
            }

        }
        //Player move on horizontal by the arrow keys
        if (Input.GetKey(KeyCode.RightArrow))
        {
            playerTransform.Translate(Vector3.right * Time.deltaTime * 4);
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            playerTransform.Translate(Vector3.left * Time.deltaTime * 4);
        }

        //Condition to the button touch boost up the speed incress the score
        if (buttonClick == true && playtext.GetComponent<Text>().enabled == false)
        {
            // Adds 0.001 per frame, so the boost depends on frame rate: at 60 frames per second,
            // one second of holding adds 0.06.
            TileManager.Tilespeed += 0.001f;
            currentTileSpeed = TileManager.Tilespeed;
            MainCameraASrc.GetComponent<AudioSource>().pitch = 1.5f;
            MainCameraASrc.GetComponent<AudioSource>().volume = 1f;
            MainCameraASrc.GetComponent<AudioSource>().loop = true;
            // Time.time / 2000 is a float, so CeilToInt gives 1 for the first 2000 seconds and 2
            // after that. The shown speed climbs by that amount every frame the button is held.
            score2 += Mathf.CeilToInt(Time.time / 2000);
            ScoreManager.speed = score2;
            //Importing pariticle emition source image to object holder
            GameObject.Find("SmokeImg").transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("SmokeImg").GetComponent<SpriteRenderer>().enabled = true;

        }
        //Un availble the smoke on speed boost up button unpressed
        if (buttonClick == false && gameOver.GetComponent<Canvas>().enabled == false && CrashText.GetComponent<Text>().enabled == false)
        {
            GameObject.Find("SmokeImg").transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("SmokeImg").GetComponent<SpriteRenderer>().enabled = false;
            // Decresing the score when the button unpressed
            if (playtext.GetComponent<Text>().enabled == false && gameOver.GetComponent<Canvas>().enabled == false && ResumeMenu.GetComponent<Canvas>().enabled == false)
            {
                MainCameraASrc.GetComponent<AudioSource>().pitch = 1f;
                MainCameraASrc.GetComponent<AudioSource>().volume = 1f;
                MainCameraASrc.GetComponent<AudioSource>().loop = true;
            }
            // Winds the shown speed back by 5 per frame. With score2 at 73 and score1 at 60 it
            // goes 68, 63, 58. At 58 the else branch shows score1 instead, so the display never
            // falls below the floor, while score2 can sit up to 5 beneath it.
            if (score2 >= score1)
            {
                score2 -= 5;
                ScoreManager.speed = score2;
                if (playtext.GetComponent<Text>().enabled == false && ResumeMenu.GetComponent<Canvas>().enabled == false)
                {
                    // Not applied before the run starts or while paused, so the prompt and pause
                    // screens keep the road still.
                    TileManager.Tilespeed = 0.2f + addedTilespeed;
                }
            }
            else
            {
                ScoreManager.speed = score1;
            }
            if (gameOver.GetComponent<Canvas>().enabled == true)
            {
                powerup.powerupbool = false;
                GameObject.Find("pause").GetComponent<Button>().enabled = false;
                GameObject.Find("pause").GetComponent<Image>().enabled = false;
                MainCameraASrc.GetComponent<AudioSource>().enabled = false;
            }
        }

        //Condtion to the after play the game or execting play condition
        if (textbuttonclick == true && gameOver.GetComponent<Canvas>().enabled == false && ResumeMenu.GetComponent<Canvas>().enabled == false)
        {
            // Each DistanceCounter adds one metre if the road is moving, so distance grows by one
            // per frame, not per second.
            StartCoroutine(DistanceCounter(1));//Coroutine preforming condition to Distnaec summation
            // A new coroutine starts every frame of play. The first one sets speedstartdelay after
            // 20 seconds, and nothing in this class clears it, so timed speed-ups begin about 20
            // seconds after play starts.
            StartCoroutine(startspeedtextdelay());
            //Condition to speed up the player preforming
            if (speedstartdelay && timerStamp <= Time.time)
            {
                score1 += 8;
                speedstartdelay = true;
                TileManager.Tilespeed = 0.2f;

                addedTilespeed += 0.02f;

                TileManager.Tilespeed += addedTilespeed;
                StartCoroutine(speeduptextdelay());
                timerStamp = delay + Time.time;
            }



        }
       
        //Condition to be able able mofe the player in the mobile horizaontal after the game was started
        if (gameoverbool == false && textbuttonclick == true && PauseMenu.GetComponent<Canvas>().enabled == true)
        {
           
            // Tilt steering: a sideways reading of 0.6 moves the car 0.1 units in that frame. It
            // runs only while the pause canvas is showing, which is the in-play state.
            float h = Input.acceleration.x / 6;
            Player.transform.Translate(h, 0, 0);
            // The clamp reads this component's own transform but writes to Player's. It pins the
            // car to x between -1.8 and 1.8, at y 0 and z -7.
            Player.transform.position = new Vector3(Mathf.Clamp(transform.position.x, -1.8f, 1.8f), 0, -7);
        }
        //Condition image preforming when collcet the power up(item)
        if (coinscollection.coinMag == false)
        {
            Magnetimg.GetComponent<Image>().enabled = false;
        }
    }

    //Condition when tiggred colliders
    #region TriggersPreforming
    private void OnTriggerEnter(Collider other)
    {
        // A shield absorbs one enemy hit; shieldbool holds it until that hit.
        if (other.tag == "Shield")
        {
            shieldbool = true;
            Player.GetComponent<AudioSource>().PlayOneShot(powerupsound, 1);
            Destroy(other.gameObject);
            Shieldimg.GetComponent<Image>().enabled = true;
        }
        if (other.tag == "Magnet")
        {
            // A second magnet picked up within the eight seconds does not extend the effect,
            // because the earlier MagnetDelay still clears coinMag on its own schedule.
            StartCoroutine(MagnetDelay());
            coinscollection.coinMag = true;
            Player.GetComponent<AudioSource>().PlayOneShot(powerupsound, 1);
            Destroy(other.gameObject);
            Magnetimg.GetComponent<Image>().enabled = true;
        }

        if (other.tag == "coin")
        {
            ScoreManager.CoinScore++;
            Player.GetComponent<AudioSource>().PlayOneShot(coinsound, 1);
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Enemy1")
        {

            if (shieldbool == true)
            {
                //For to control the looping and number of loop by tile speed
                for (int i = 0; i <= 10; i += Mathf.FloorToInt(Time.deltaTime) / 20, i++)
                    StartCoroutine(playerrend());//coroutine for rendering
                                                 //Booster is off condition to avial the player speed
                if (buttonClick == true)
                {
                    TileManager.Tilespeed = currentTileSpeed;
                }
                //Condition for boosting buton sill clicked and booster enebled
                else if (buttonClick == false)
                {
                    TileManager.Tilespeed = 0.2f + addedTilespeed;
                }

                // The collider stays a trigger for four seconds, after which PlayerCollider sets
                // isTrigger back to false.
                Player.GetComponent<BoxCollider>().isTrigger = true;
                StartCoroutine(PlayerCollider());
                Shieldimg.GetComponent<Image>().enabled = false;
                shieldbool = false;
            }
            else
            {
                // An unshielded hit ends the run. It disables the pause and tap-to-play buttons,
                // hides both sound buttons, and stops the music, enemies and road.
                powerup.powerupbool = false;
                GameObject.Find("pause").GetComponent<Button>().enabled = false;
                GameObject.Find("pause").GetComponent<Image>().enabled = false;
                GameObject.Find("TaptoPlay").GetComponent<Button>().enabled = false;
                soundbtnon.SetActive(false);
                soundbtnoff.SetActive(false);
                Player.GetComponent<AudioSource>().PlayOneShot(crashsound, 1);
                MainCameraASrc.GetComponent<AudioSource>().enabled = false;
                EnemyCar.EnemyCarSpeed = 0;
                textbuttonclick = true;
                buttonClick = false;
                playerpausebool = true;
                // While CrashText is showing, Update's release branch does not reset the road
                // speed. menuDelay sets gameoverbool at once, and Update then holds Tilespeed at 0
                // every frame.
                CrashText.GetComponent<Text>().enabled = true;
                SpeedUptext.GetComponent<Text>().enabled = false;
                Exploison.SetActive(true);
                TileManager.Tilespeed = 0;
                coinscollection.coinMag = false;
                // menuDelay shows the game-over canvas two seconds after the hit. Until then
                // Update keeps starting DistanceCounter, but it adds nothing because the road
                // speed is 0.
                StartCoroutine(menuDelay());
            }
        }
    }
    #endregion
    IEnumerator startspeedtextdelay()
    {
        yield return new WaitForSeconds(20);
        speedstartdelay = true;
    }
    //Coroutine for speed up text delay
    IEnumerator speeduptextdelay()
    {
        SpeedUptext.GetComponent<Text>().enabled = true;
        yield return new WaitForSeconds(1);
        SpeedUptext.GetComponent<Text>().enabled = false;
    }

    //Coroutine for game enabled menu
    IEnumerator menuDelay()
    {
        gameoverbool = true;
        yield return new WaitForSeconds(2);
        gameOver.GetComponent<Canvas>().enabled = true;
    }
    /// <summary>
    /// Runs straight through to its first yield, so the increment happens in the frame that started
    /// it. 1 / count is integer division: a one-second wait for count 1 and no wait for larger
    /// counts. With count 1 the loop ends after that wait anyway.
    /// </summary>
    IEnumerator DistanceCounter(int count)
    {
        for (int i = 0; i < count; i++)
        {
            if (TileManager.Tilespeed > 0)
            {
                ScoreManager.DistanceScore += 1;
                yield return new WaitForSeconds(1 / count);

            }
        }
    }

    IEnumerator PlayerCollider()
    {
        yield return new WaitForSeconds(4);
        Player.GetComponent<BoxCollider>().isTrigger = false;
    }
    IEnumerator MagnetDelay()
    {
        yield return new WaitForSeconds(8);
        coinscollection.coinMag = false;
    }
    /// <summary>
    /// Blinks the car by switching off and on the renderer of playerTransform's first grandchild
    /// and of that object's children 0 to 4. It runs three off-on cycles of 0.2 seconds per step,
    /// 1.2 seconds in all. The grandchild needs at least five children, since GetChild throws for
    /// an index out of range.
    /// </summary>
    IEnumerator playerrend()
    {
        playerTransform.transform.GetChild(0).transform.GetChild(0).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(3).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(4).GetComponent<Renderer>().enabled = false;
        yield return new WaitForSeconds(0.2f);
        playerTransform.transform.GetChild(0).transform.GetChild(0).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(3).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(4).GetComponent<Renderer>().enabled = true;
        yield return new WaitForSeconds(0.2f);
        playerTransform.transform.GetChild(0).transform.GetChild(0).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(3).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(4).GetComponent<Renderer>().enabled = false;
        yield return new WaitForSeconds(0.2f);
        playerTransform.transform.GetChild(0).transform.GetChild(0).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(3).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(4).GetComponent<Renderer>().enabled = true;
        yield return new WaitForSeconds(0.2f);
        playerTransform.transform.GetChild(0).transform.GetChild(0).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(3).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(4).GetComponent<Renderer>().enabled = false;
        yield return new WaitForSeconds(0.2f);
        playerTransform.transform.GetChild(0).transform.GetChild(0).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(3).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(4).GetComponent<Renderer>().enabled = true;
        yield return new WaitForSeconds(0.2f);
        playerTransform.transform.GetChild(0).transform.GetChild(0).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(3).GetComponent<Renderer>().enabled = false;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(4).GetComponent<Renderer>().enabled = false;
        yield return new WaitForSeconds(0.2f);
        playerTransform.transform.GetChild(0).transform.GetChild(0).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(3).GetComponent<Renderer>().enabled = true;
        playerTransform.transform.GetChild(0).transform.GetChild(0).transform.GetChild(4).GetComponent<Renderer>().enabled = true;
        yield return new WaitForSeconds(0.2f);
    }
}
