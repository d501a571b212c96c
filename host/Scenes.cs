// Plays the part of Unity's scene files: lays out each scene's objects in code, with no art, named and
// tagged as the scripts look them up, with the inspector values that the host chooses.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// These are indexed by build index. Status prints the loaded level's name from here, and
    /// LoadLevel by name finds its index case-insensitively.
    /// </summary>
    public static readonly string[] Levels = { "CarMenu", "MainScene", "Help" };

    public static void LayOut(int level)
    {
        if (level == 0)
        {
            Make("UIManager").AddComponent<UIManager>();
            Make("Runner").AddComponent<Runner>();
            RoadMapping road = Make("Road").AddComponent<RoadMapping>();
            // With these values pieces are 4 to 8 long with z gaps of 1 to 2, so six of them reach
            // at most 6 × (8 + 2) = 60 ahead, the bound the menu test checks.
            road.prefab = Engine.Prefab(Make("RoadPiece")).transform;
            road.numberOfObjects = 6;
            road.recycleOffset = 8;
            road.minSize = new Vector3(2, 0.5f, 4);
            road.maxSize = new Vector3(2, 1, 8);
            road.minGap = new Vector3(0, -0.5f, 1);
            road.maxGap = new Vector3(0, 0.5f, 2);
            road.minY = -1;
            road.maxY = 1;
        }
        else if (level == 1)
        {
            MainScene();
        }
        else
        {
            // Help, and any level past 1, gets only the UIManager.
            Make("UIManager").AddComponent<UIManager>();
        }
    }

    static void MainScene()
    {
        GameObject camera = Make("Main Camera");
        AudioSource music = camera.AddComponent<AudioSource>();
        // The music starts disabled; the run tests expect it to be enabled once the run is tapped
        // on.
        music.enabled = false;
        camera.AddComponent<AudioListener>();

        // The player starts 7 before the first tile, so that tile's first coin at z 10 is 17 away:
        // 85 frames at a road speed of 0.2.
        GameObject player = Make("Player", z: -7, tag: "Player");
        PlayerMovement movement = player.AddComponent<PlayerMovement>();
        player.AddComponent<AudioSource>();
        player.AddComponent<BoxCollider>();
        // Model becomes the player's first child and Body becomes Model's first child; this is the
        // renderer the shield test reaches by GetChild(0).GetChild(0).
        GameObject body = Make("Body", Make("Model", player.transform).transform);
        body.AddComponent<Renderer>();
        for (int i = 0; i < 5; i++)
        {
            Make("Part" + i, body.transform).AddComponent<Renderer>();
        }
        movement.Player = player;
        movement.playerTransform = player.transform;
        movement.Exploison = Shown<SpriteRenderer>("Explosion").gameObject;
        movement.Exploison.SetActive(false);
        movement.MainCameraASrc = music;
        movement.delay = 10;
        movement.coinsound = new AudioClip { name = "coin" };
        movement.crashsound = new AudioClip { name = "crash" };
        movement.powerupsound = new AudioClip { name = "powerup" };

        // Smoke and its child start hidden; the boost test expects SmokeImg to show only while
        // boosting after the tap.
        SpriteRenderer smoke = Shown<SpriteRenderer>("SmokeImg");
        smoke.enabled = false;
        Shown<SpriteRenderer>("Smoke", smoke.transform).enabled = false;
        Shown<Image>("pause").gameObject.AddComponent<Button>();
        movement.playtext = Shown<Text>("TaptoPlay");
        movement.playtext.gameObject.AddComponent<Button>();
        movement.playtext.text = "Tap to play";
        // Of the three canvases, only PauseMenu starts enabled.
        movement.ResumeMenu = Shown<Canvas>("ResumeMenu");
        movement.ResumeMenu.enabled = false;
        movement.PauseMenu = Shown<Canvas>("PauseMenu");
        movement.gameOver = Shown<Canvas>("GameOver");
        movement.gameOver.enabled = false;
        movement.SpeedUptext = Shown<Text>("SpeedUp");
        movement.CrashText = Shown<Text>("Crash");
        movement.Shieldimg = Shown<Image>("ShieldImg");
        movement.Magnetimg = Shown<Image>("MagnetImg");
        movement.soundbtnon = Shown<Image>("SoundOnButton").gameObject;
        movement.soundbtnon.AddComponent<Button>();
        movement.soundbtnoff = Shown<Image>("SoundOffButton").gameObject;
        movement.soundbtnoff.AddComponent<Button>();

        powerup powers = Make("Power Ups").AddComponent<powerup>();
        // The power-up test expects the second power-up between 281 and 311 frames after the
        // first, which fits this 5 at 60 frames a second.
        powers.delay = 5;
        powers.powerups = new[] { PowerUp("Magnet"), PowerUp("Shield") };

        ScoreManager score = Make("ScoreManager").AddComponent<ScoreManager>();
        score.DistanceText = Shown<Text>("Distance");
        score.CoinText = Shown<Text>("Coins");
        score.speedtext = Shown<Text>("Speed");
        Make("coinscollection").AddComponent<coinscollection>();

        TileManager tiles = Make("TileManager").AddComponent<TileManager>();
        // These are three prefabs to pick from, plus a live tile named Tile at the origin as the
        // current one.
        tiles.tilePrefabs = new[] { Engine.Prefab(Tile("Tile0")), Engine.Prefab(Tile("Tile1")), Engine.Prefab(Tile("Tile2")) };
        tiles.Currenttile = Tile("Tile");
    }

    // A road tile, 50 long: its first child's first child is the attach point at its far end; coins lie
    // in the middle lane and an enemy car in the right one.
    static GameObject Tile(string name)
    {
        // Road is made first so that it is child 0, with AttachPoint as its child at z 50; the
        // tiles test finds each next tile at that point, 50 along.
        GameObject tile = Make(name, tag: "ScenePrefab");
        tile.AddComponent<Tile>();
        Make("AttachPoint", Make("Road", tile.transform).transform, z: 50);
        for (int z = 10; z <= 30; z += 10)
        {
            Make("Coin", tile.transform, z: z, tag: "coin").AddComponent<BoxCollider>();
        }
        // The positional arguments are x 1.5, z 40 and tag Enemy1.
        GameObject car = Make("EnemyCar", tile.transform, 1.5f, 40, "Enemy1");
        car.AddComponent<BoxCollider>();
        car.AddComponent<EnemyCar>();
        return tile;
    }

    static GameObject PowerUp(string tag)
    {
        // The name and tag are the same, so FindWithTag finds a live power-up by its name and Give
        // picks the prefab by tag.
        GameObject power = Make(tag, tag: tag);
        power.AddComponent<BoxCollider>();
        power.AddComponent<Powertransform>();
        return Engine.Prefab(power);
    }

    /// <summary>
    /// The component starts enabled, as the stubs' enabled fields default to true; callers switch
    /// off those that should start hidden.
    /// </summary>
    static T Shown<T>(string name, Transform parent = null) where T : Component, new()
    {
        return Make(name, parent).AddComponent<T>();
    }

    static GameObject Make(string name, Transform parent = null, float x = 0, float z = 0, string tag = "Untagged")
    {
        // x and z are offsets from the parent and y is always 0; the constructor also adds the
        // object to Engine.objects.
        var made = new GameObject(name) { tag = tag };
        made.transform.parent = parent;
        made.transform.localPosition = new Vector3(x, 0, z);
        return made;
    }
}
