/*
 * Drives the run scene through Host.Command as a player would and checks the status line, the
 * scene's objects and the static speeds. Play enters the run from a fresh menu and Tap adds the
 * tap that starts it. Each test then counts frames at 60 a second, for instance the 2 s before the
 * game-over screen. Scene strips the name and time so that two statuses can be compared.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class RunTests
{
    /// <summary>
    /// The car is looked up on each use, so after a restart it is the new scene's player.
    /// </summary>
    static Transform Car => GameObject.Find("Player").transform;

    /// <summary>
    /// Returns only the last command's reply, or null when no command is given.
    /// </summary>
    static string Do(params string[] commands)
    {
        string status = null;
        foreach (string command in commands)
        {
            status = Host.Command(command);
        }
        return status;
    }

    // Statics start afresh, as at a launch; then the menu's Play and the scene's first frame.
    static void Play()
    {
        // Pauses and crashes in earlier tests leave this static at 0, as their "enemies 0"
        // statuses show.
        EnemyCar.EnemyCarSpeed = .2f;
        Host.Start();
        Do("click PlayClick", "frames 1");
    }

    static void Tap()
    {
        Play();
        // The tap frame already moves the road: the first status after it shows 1 M and road 0.2.
        Do("click Texttoplay", "frames 1");
    }

    static string RunUntil(Func<string, bool> seen)
    {
        // 600 frames are the 10 s that the failure message names.
        for (int frame = 0; frame < 600; frame++)
        {
            string status = Do("frames 1");
            if (seen(status))
            {
                return status;
            }
        }
        throw new Xunit.Sdk.XunitException("not seen in 10 s");
    }

    /// <summary>
    /// This throws in scenes without "shown:", which only the run scene's status has; a name with a
    /// space, such as Main Camera, splits into two words.
    /// </summary>
    static bool Shows(string status, string name) => status.Split("shown: ")[1].Split(' ').Contains(name);

    /// <summary>
    /// Takes everything from the first " | " on, so two statuses taken at different times compare
    /// equal when only t differs.
    /// </summary>
    static string Scene(string status) => status.Substring(status.IndexOf(" | "));

    static GameObject PowerUp() => GameObject.FindWithTag("Magnet") ?? GameObject.FindWithTag("Shield");

    // A power-up of the scene's own prefab, put where the car picks it up in the next frame.
    static void Give(string tag)
    {
        Object.Instantiate(Object.FindObjectOfType<powerup>().powerups.First(p => p.tag == tag), Car.position, Quaternion.identity);
    }

    [Fact]
    public void TapStartsTheRoadDistancePauseButtonPowerUpsAndMusic()
    {
        Play();
        Transform tile = GameObject.FindWithTag("ScenePrefab").transform;
        // Sixty frames before the tap move nothing: distance, coins and road speed stay 0, and the
        // first tile stays at z 0.
        string status = Do("frames 60");
        Assert.Contains("| 0 M | coins 0 | 60km/h | road 0 |", status);
        Assert.False(Shows(status, "pause"));
        Assert.Equal(0, tile.position.z);
        Assert.Null(PowerUp());
        status = Do("click Texttoplay", "frames 1");
        Assert.Contains("| 1 M | coins 0 | 60km/h | road 0.2 |", status);
        Assert.True(Shows(status, "pause"));
        Assert.False(Shows(status, "TaptoPlay"));
        Assert.Equal(-0.2f, tile.position.z, 4);
        Assert.NotNull(PowerUp());
        Assert.True(GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled);
    }

    [Fact]
    public void RoadKeepsThreeTilesEachAtItsPredecessorsAttachPoint()
    {
        Tap();
        GameObject[] tiles = GameObject.FindGameObjectsWithTag("ScenePrefab");
        Assert.Equal(3, tiles.Length);
        // Each tile starts at the previous tile's attach point, its first child's first child, 50
        // along.
        Assert.Equal(tiles[0].transform.GetChild(0).GetChild(0).position.z, tiles[1].transform.position.z, 4);
        Assert.Equal(tiles[1].transform.GetChild(0).GetChild(0).position.z, tiles[2].transform.position.z, 4);
        float z = tiles[0].transform.position.z;
        Do("frames 1");
        Assert.Equal(z - 0.2f, tiles[0].transform.position.z, 4);
        // With the tap frame, 512 frames at 0.2 move the road about 102, by which time the first
        // tile is gone and three tiles remain.
        Assert.Contains("| tiles 3 |", Do("frames 510"));
        Assert.DoesNotContain(tiles[0], GameObject.FindGameObjectsWithTag("ScenePrefab"));
        for (int i = 0; i < 30; i++)
        {
            Do("click SpawnCoins");
            Assert.NotEqual("Tile2", Object.FindObjectOfType<TileManager>().Currenttile.name);
        }
    }

    [Fact]
    public void SteeringByKeysAndTiltKeepsTheCarWithinTheRoad()
    {
        Tap();
        Do("hold LeftArrow", "frames 15", "release LeftArrow");
        // Fifteen frames of LeftArrow move the car by 1, so a held key steers 1/15 a frame.
        Assert.Equal(-1, Car.position.x, 3);
        Do("tilt -0.6", "frames 10");
        // At the 0.1 a frame that tilt 0.6 shows below, 10 frames would reach -2, so -1.8 is the
        // left limit the car is held at.
        Assert.Equal(-1.8f, Car.position.x, 3);
        Do("tilt 0.6", "frames 3");
        Assert.Equal(-1.5f, Car.position.x, 3);
        Do("tilt 0", "hold LeftArrow", "frames 30");
        Assert.Equal(-1.8f, Car.position.x, 3);
    }

    [Fact]
    public void BoostRaisesTheShownAndRoadSpeedWithSmokeOnlyAfterTheTap()
    {
        Play();
        string still = Do("frames 5");
        // Before the tap, ButtonDown changes nothing but t.
        Assert.Equal(Scene(still), Scene(Do("click ButtonDown", "frames 30")));
        string status = Do("click ButtonUP", "click Texttoplay", "click ButtonDown", "frames 60");
        // A boost held for 60 frames shows 115 km/h and a road speed of 0.26 instead of 0.2.
        Assert.Contains("| 115km/h | road 0.26 |", status);
        Assert.True(Shows(status, "SmokeImg"));
        // On release the road speed returns at once, while the shown speed falls back over about
        // 20 frames.
        Assert.Contains("| 110km/h | road 0.2 |", Do("click ButtonUP", "frames 1"));
        status = Do("frames 20");
        Assert.Contains("| 60km/h | road 0.2 |", status);
        Assert.False(Shows(status, "SmokeImg"));
    }

    [Fact]
    public void SpeedUpsFromTwentySecondsOnEveryDelay()
    {
        Tap();
        // The tap frame plus 1200 frames, 20 s in, still brings no speed-up; the next frame brings
        // it.
        Assert.Contains("| 60km/h | road 0.2 |", Do("frames 1200"));
        string status = Do("frames 1");
        Assert.Contains("| road 0.22 |", status);
        Assert.True(Shows(status, "SpeedUp"));
        status = Do("frames 60");
        // Each speed-up adds 0.02 to the road speed and 8 to the km/h shown.
        Assert.Contains("| 68km/h | road 0.22 |", status);
        Assert.False(Shows(status, "SpeedUp"));
        Assert.Contains("| 68km/h | road 0.22 |", Do("frames 530"));
        // Counting the tap frame, the second speed-up falls between frames 1792 and 1812, near 30
        // s.
        Assert.Contains("| 76km/h | road 0.24 |", Do("frames 20"));
    }

    [Fact]
    public void ScoreTextsShowDistanceCoinsAndSpeed()
    {
        Tap();
        // The tap frame and 99 more: one meter a frame gives 100 M, and the first coin, 17 ahead
        // of the car at 0.2 a frame, is reached after 85 frames.
        Do("frames 99");
        ScoreManager score = Object.FindObjectOfType<ScoreManager>();
        Assert.Equal("100 M", score.DistanceText.text);
        Assert.Equal("1", score.CoinText.text);
        Assert.Equal("60km/h", score.speedtext.text);
    }

    [Fact]
    public void CoinCountsOnceAndGoesAndTheMagnetPullsCoinsNearTheCar()
    {
        Tap();
        Give("Magnet");
        GameObject[] coins = GameObject.FindGameObjectsWithTag("coin");
        Do("frames 70");
        // The magnet has pulled the first coin toward the car, while the second, further off,
        // stays at local z 20.
        Assert.True(coins[0].transform.localPosition.z < 10);
        Assert.Equal(20, coins[1].transform.localPosition.z);
        RunUntil(s => ScoreManager.CoinScore > 0);
        Assert.DoesNotContain(coins[0], GameObject.FindGameObjectsWithTag("coin"));
        Do("frames 5");
        // A coin counts once, even though frames go on after it is picked up.
        Assert.Equal(1, ScoreManager.CoinScore);
    }

    [Fact]
    public void PowerUpComesEveryDelayMovesWithTheRoadAndGoesPastMinusTen()
    {
        Play();
        Do("hold LeftArrow", "frames 22", "release LeftArrow", "click Texttoplay", "frames 1");
        Transform power = PowerUp().transform;
        Assert.Equal((0, 0.5f, 0), (power.position.x, power.position.y, power.position.z));
        Do("frames 1");
        Assert.True(power.position.z < 0);
        Assert.Contains("| tiles 3 |", Do("frames 30"));
        Assert.Null(PowerUp());
        // 281 frames after the first power-up the next is not there yet, and 311 frames after it
        // is: 5 s is 300 frames.
        Assert.Contains("| tiles 3 |", Do("frames 250"));
        Assert.Null(PowerUp());
        Do("frames 30");
        Assert.NotNull(PowerUp());
    }

    [Fact]
    public void MagnetLastsEightSecondsWithItsIconAndHoldsBackNewPowerUps()
    {
        Tap();
        Give("Magnet");
        Assert.True(Shows(Do("frames 1"), "MagnetImg"));
        // The icon shows for 481 frames in all; from frame 30 on, no new power-up is live while
        // the magnet lasts.
        for (int frame = 1; frame <= 480; frame++)
        {
            Assert.True(Shows(Do("frames 1"), "MagnetImg"));
            Assert.True(frame < 30 || PowerUp() == null);
        }
        Assert.False(Shows(Do("frames 1"), "MagnetImg"));
    }

    [Fact]
    public void ShieldAbsorbsExactlyOneEnemyCarAndTheCarBlinksAndPassesThrough()
    {
        Tap();
        Give("Shield");
        Assert.True(Shows(Do("frames 1"), "ShieldImg"));
        // Steering right for 30 frames puts the car in the lane of the enemy cars at x 1.5.
        Do("hold RightArrow", "frames 30", "release RightArrow");
        string status = RunUntil(s => !Shows(s, "ShieldImg"));
        // The shield takes the first hit: speeds stay 0.2, no crash text appears, the body is
        // hidden as it blinks, and the collider is a trigger, so the car passes through.
        Assert.Contains("| road 0.2 | enemies 0.2 |", status);
        Assert.False(Shows(status, "Crash"));
        Assert.False(Car.GetChild(0).GetChild(0).GetComponent<Renderer>().enabled);
        Assert.True(Car.GetComponent<BoxCollider>().isTrigger);
        Assert.False(Shows(Do("frames 60"), "Crash"));
        Assert.True(Car.GetChild(0).GetChild(0).GetComponent<Renderer>().enabled);
        // A later enemy car, with no shield left, crashes the run and stops both speeds.
        Assert.Contains("| road 0 | enemies 0 |", RunUntil(s => Shows(s, "Crash")));
        Do("frames 240");
        Assert.False(Car.GetComponent<BoxCollider>().isTrigger);
    }

    [Fact]
    public void EnemyCarsMoveByTheirSpeedUntilPauseOrTheCrashStopsThem()
    {
        Tap();
        // This is the last Enemy1 object; its local z falls by EnemyCarSpeed, 0.2, each frame.
        Transform enemy = GameObject.FindGameObjectsWithTag("Enemy1").Last().transform;
        float z = enemy.localPosition.z;
        Do("frames 1");
        Assert.Equal(z - 0.2f, enemy.localPosition.z, 4);
        z = enemy.position.z;
        Do("click PauseClick", "frames 10");
        Assert.Equal(z, enemy.position.z);
        Do("click ResumeClick", "hold RightArrow", "frames 30");
        string status = RunUntil(s => Shows(s, "Crash"));
        Assert.Contains("| road 0 | enemies 0 |", status);
        Assert.True(Shows(status, "Explosion"));
        Assert.False(Shows(status, "pause"));
        z = enemy.position.z;
        // The game-over canvas shows on exactly the 120th frame after the crash, 2 s.
        Assert.False(Shows(Do("frames 119"), "GameOver"));
        Assert.True(Shows(Do("frames 1"), "GameOver"));
        Assert.Equal(z, enemy.position.z);
    }

    [Fact]
    public void PauseFreezesTheRunAndItsDistanceUntilResume()
    {
        Tap();
        string paused = Do("click PauseClick", "frames 1");
        Assert.Contains("| road 0 | enemies 0 |", paused);
        Assert.True(Shows(paused, "ResumeMenu"));
        Assert.False(Shows(paused, "PauseMenu"));
        Assert.Equal(Scene(paused), Scene(Do("frames 60")));
        string resumed = Do("click ResumeClick", "frames 1");
        Assert.Contains("| road 0.2 | enemies 0.2 |", resumed);
        Assert.True(Shows(resumed, "PauseMenu"));
        // Field 1 is the distance, which moves again once the run is resumed.
        Assert.NotEqual(Scene(paused).Split(" | ")[1], Scene(resumed).Split(" | ")[1]);
        // Paused while the shown speed still falls back from a boost.
        paused = Do("click ButtonDown", "frames 60", "click ButtonUP", "click PauseClick", "frames 30");
        Assert.Contains("| road 0 | enemies 0 |", paused);
    }

    [Fact]
    public void SoundButtonsTurnTheSoundsOffAndOn()
    {
        Tap();
        AudioSource music = GameObject.Find("Main Camera").GetComponent<AudioSource>();
        // SoundOn is the button shown while sound is on; clicking it turns the sounds off and
        // swaps to the SoundOff button.
        string status = Do("click SoundOn", "frames 1");
        Assert.True(Shows(status, "SoundOffButton") && !Shows(status, "SoundOnButton"));
        Assert.False(music.enabled || Car.GetComponent<AudioSource>().enabled);
        status = Do("click SoundOff", "frames 1");
        Assert.True(Shows(status, "SoundOnButton") && !Shows(status, "SoundOffButton"));
        Assert.True(music.enabled && Car.GetComponent<AudioSource>().enabled);
    }

    [Fact]
    public void RestartStartsAFreshRunAndHomeAndHelpLeaveTheRun()
    {
        Tap();
        // 121 running frames reach the first coin but not the second, which is 27 ahead at the
        // start and takes 135.
        Assert.Contains("| coins 1 |", Do("frames 120"));
        string status = Do("click RestartClick", "frames 30");
        Assert.Contains("| 0 M | coins 0 | 60km/h | road 0 |", status);
        Assert.True(Shows(status, "TaptoPlay"));
        Assert.StartsWith("CarMenu", Do("click HomeClick"));
        Assert.StartsWith("Help", Do("click PlayClick", "click HelpClick"));
    }
}
