/*
 * Builds the level by code: Load registers Build under sceneName and loads it, and Build makes
 * each object through Make, gives it colliders through Box and sets the scripts' fields, wiring
 * objects to one another. The helpers return what they create so Build can keep setting it up. The
 * swarm creature is built and then taken out of Engine.objects, so it lives on only as the
 * template handed to TriggerSwarm.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The one level, laid along a course that holding D after Z walks: the sign, a checkpoint, the
/// enemy, a gap over instaDeathZone, the collectable, the swarm trigger, StopCam and
/// FinalInstadeath. Ground tops are at y 0.
/// </summary>
public static class Level
{
    public const string sceneName = "Level";

    public static void Load()
    {
        // AddScene must come first, because LoadScene throws for a name that was never added; only
        // after that check does it clear Engine and run Build.
        SceneManager.AddScene(sceneName, Build);
        SceneManager.LoadScene(sceneName);
    }

    /// <summary>
    /// Each Make appends to Engine.objects, and each frame's messages follow that list's order, so
    /// the order of the Make calls here is the order in which the scripts run.
    /// </summary>
    static void Build()
    {
        GameObject audio = Make("audio", 0, 0, "audioPlayer");
        audio.AddComponent<AudioSource>();
        audio.AddComponent<AudioDriver>();
        // AudioSource.Play numbers a source by its place on its object, so audioSource1 to
        // audioSource4 print as 1 to 4.
        foreach (string specifier in new[] { "Jump", "Boost", "Knock", "DeathZone", "GroundHit", "SETrigger", "Death", "Text", "Swarm", "Happy" })
        {
            GameObject source = Make("audioSource" + specifier, 0, 0);
            AudioSource[] sources = { source.AddComponent<AudioSource>(), source.AddComponent<AudioSource>(), source.AddComponent<AudioSource>(), source.AddComponent<AudioSource>() };
            PlayingAudio playing = source.AddComponent<PlayingAudio>();
            playing.audioSource1 = sources[0];
            playing.audioSource2 = sources[1];
            playing.audioSource3 = sources[2];
            playing.audioSource4 = sources[3];
        }
        Make("music1", 0, 0).AddComponent<AudioSource>();
        GameObject textbox = Make("Textbox", 0, 0);
        textbox.AddComponent<TextMeshProUGUI>();
        textbox.AddComponent<Text>().textDelay = .05f;

        // Before the player, so that the focal offset Jump sets is the one read in the next frame.
        GameObject focalPoint = Make("focalPoint", 0, 1);
        focalPoint.AddComponent<FocalMove>();
        GameObject mainCam = Make("mainCam", 0, 0);
        mainCam.AddComponent<Camera>();
        MainCamFollow follow = mainCam.AddComponent<MainCamFollow>();
        follow.focalPoint = focalPoint;
        follow.camSize = 8;

        // A 1 by 2 box centred at y 1 spans y 0 to 2, so the player starts resting on the ground
        // top.
        GameObject player = Make("mainCharacter", 0, 1, "Player");
        Box(player, 2, 2, true).enabled = false; // Attack's hitbox
        // This box is added after the hitbox, so GetComponent<BoxCollider2D> on the player returns
        // the hitbox, not this box.
        Box(player, 1, 2, false);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Activation>();
        player.AddComponent<HorizontalMovement>().speed = 5;
        player.AddComponent<Jump>().jumpHeight = 8;
        player.AddComponent<Boost>().boostSpeed = 6;
        player.AddComponent<HealthHope>();
        SimpleEnemyCollision knock = player.AddComponent<SimpleEnemyCollision>();
        knock.knockbackStrength = 10;
        knock.upwardKnock = true;
        knock.upwardKnockMultiplier = .5f;
        player.AddComponent<Attack>();
        // A world point of (0, 0) puts the feet at local (0, -1), on the player's bottom edge, so
        // their box reaches 0.1 into the ground; they have no body of their own and move with the
        // player's.
        GameObject feet = Make("feet", 0, 0, "feet", player);
        Box(feet, .8f, .2f, true);
        feet.AddComponent<FeetCollision>();
        feet.AddComponent<InstaDeathZoneCollision>();
        GameObject hopeLight = Make("hopeLight", 0, 1, "Untagged", player);
        hopeLight.AddComponent<Light>();
        hopeLight.AddComponent<LightHopeIndicator>();

        // Ground boxes are 10 high and centred at y -5, so their tops are at 0. They span x -10 to
        // 32 and 36 to 90, which leaves a gap from 32 to 36 above the death zone at y -25 to -15.
        Box(Make("ground", 11, -5), 42, 10, false);
        Box(Make("ground", 63, -5), 54, 10, false);
        Box(Make("instaDeathZone", 40, -20), 200, 10, true);
        Box(Make("rock", -5, 2.5f, "rock"), 3, .5f, false);

        GameObject sign = Make("sign", 4, 1);
        Box(sign, 2, 4, true);
        Sign signText = sign.AddComponent<Sign>();
        signText.textToWrite = "Keep going";
        signText.waitTime = 2;
        Checkpoint("checkpoint1", 8, 1);

        // Its bottom is on the ground top. With no Rigidbody2D it is a fixed solid that bodies are
        // pushed out of.
        GameObject enemy = Make("simpleEnemy", 18, .75f, "simpleEnemy");
        Box(enemy, 1, 1.5f, false);
        enemy.AddComponent<SpriteRenderer>().sprite = new Sprite("enemy");
        enemy.AddComponent<Animator>();
        SimpleEnemyMovement patrol = enemy.AddComponent<SimpleEnemyMovement>();
        patrol.movementSpeed = 3;
        patrol.posIsPointA = true;
        patrol.pointB = new Vector2(24, 0);
        enemy.AddComponent<SimpleEnemyDirection>();
        enemy.AddComponent<SimpleEnemyAttacked>();
        GameObject enemyTrigger = Make("enemyTrigger", 12, 1);
        Box(enemyTrigger, 2, 4, true);
        enemyTrigger.AddComponent<TriggerSE>().mySE = enemy;
        Checkpoint("checkpoint2", 28, 2);

        // Rests on the second ground just past the gap, over x 39.5 to 40.5.
        GameObject collectable = Make("collectable", 40, .5f);
        Box(collectable, 1, 1, false);
        collectable.AddComponent<Light>().range = 4;
        collectable.AddComponent<CollectableWaning>();
        collectable.AddComponent<SpriteRenderer>();
        collectable.AddComponent<HopeCollectAnimate>().animations = Sprites("collect", 3);

        GameObject creature = Make("swarmCreature", 0, 0, "swarmEnemy");
        Box(creature, .6f, .6f, false);
        creature.AddComponent<Rigidbody2D>();
        SwarmController swarm = creature.AddComponent<SwarmController>();
        swarm.speedLower = 2;
        swarm.speedUpper = 4;
        creature.AddComponent<SpriteRenderer>();
        creature.AddComponent<AnimateSwarm>().animations = Sprites("swarm", 2);
        Engine.objects.Remove(creature); // kept out of the scene, as the thing to copy
        GameObject swarmTrigger = Make("swarmFinalTrigger", 50, 1);
        Box(swarmTrigger, 2, 4, true);
        TriggerSwarm spawner = swarmTrigger.AddComponent<TriggerSwarm>();
        spawner.swarmRock = Make("swarmRock", 60, 1);
        // Instantiate copies the template's components after its Transform and clears started, so
        // each copy runs its own Start. Fields are copied shallowly, so all copies share one
        // animations array.
        spawner.swarmCreature = creature;
        swarmTrigger.AddComponent<PassedMassiveSwarm>();

        Box(Make("stopCam", 70, 1), 1, 10, true).gameObject.AddComponent<StopCam>();
        Box(Make("finalInstadeath", 85, 1), 2, 4, true).gameObject.AddComponent<FinalInstadeath>();

        GameObject obstacle = Make("obstacle", -8, 1);
        Box(obstacle, 1, 2, false);
        // With gravityScale 0, gravity adds nothing. Its box, from y 0 to 2, only just meets the
        // ground, so it is not pushed at the start.
        obstacle.AddComponent<Rigidbody2D>().gravityScale = 0;
        obstacle.AddComponent<InstantDeathHit>();
        groundObstacleMove scrolling = obstacle.AddComponent<groundObstacleMove>();
        scrolling.scrollingSpeed = .5f;
        scrolling.scrollingDirection = -1;
        Make("focalTest", 0, 10).AddComponent<focalTest>();
        GameObject brightLight = Make("brightLight", 20, 8);
        brightLight.AddComponent<Light>().range = 15;
        brightLight.AddComponent<BrightLightsController>();

        GameObject indicator = Make("hopeIndicator", 0, 0);
        indicator.AddComponent<SpriteRenderer>();
        indicator.AddComponent<LightHopeIndicatorSprite>().sprites = Sprites("hope", 10);
        GameObject square = Make("square", 0, 0);
        square.AddComponent<SpriteRenderer>().sprite = new Sprite("square");
        square.AddComponent<Activation>();
        GameObject text = Make("text", 0, 0);
        text.AddComponent<TextMeshProUGUI>().text = "Press Z";
        text.AddComponent<Activation>();
        UI ui = Make("UI", 0, 0).AddComponent<UI>();
        ui.player = player;
        ui.cube = square;
        ui.indicator = indicator;

        // Program's scene command finds sceneMa by this tag.
        Make("sceneManagement", 0, 0, "sceneManagement").AddComponent<sceneMa>();
        Make("sceneButton", 0, 0).AddComponent<sceneLocalSceneMa>().nameOfSceneToChangeTo = sceneName;
    }

    static GameObject Make(string name, float x, float y, string tag = "Untagged", GameObject parent = null)
    {
        GameObject made = new GameObject(name);
        made.tag = tag;
        made.transform.parent = parent?.transform;
        // The parent is set first, so x and y here are world coordinates.
        made.transform.position = new Vector3(x, y, 0);
        return made;
    }

    static BoxCollider2D Box(GameObject owner, float width, float height, bool trigger)
    {
        BoxCollider2D box = owner.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return box;
    }

    static void Checkpoint(string name, float x, int rank)
    {
        // Each checkpoint's 1 by 4 trigger, centred at y 2, spans y 0 to 4, from the ground top
        // up.
        GameObject checkpoint = Make(name, x, 2);
        Box(checkpoint, 1, 4, true);
        checkpoint.AddComponent<CheckpointSetting>().checkpointHierarchy = rank;
    }

    static Sprite[] Sprites(string name, int count)
    {
        // Sprites are numbered from 1: Sprites("collect", 3) gives collect1 to collect3, and a
        // count of 0 gives an empty array.
        return Enumerable.Range(1, count).Select(i => new Sprite(name + i)).ToArray();
    }
}
