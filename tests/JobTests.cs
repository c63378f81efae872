/*
 * Plays the example level frame by frame through LevelTest: each test places objects with MoveTo,
 * advances frames with Step while holding keys, then checks positions, component fields and the
 * sound log that Played and Variants read. The base constructor reloads the level and plays one
 * frame, so no test sees another's changes. Most tests call StartGame first, because input before
 * Z only moves the focal point, not the player. Private fields are read by reflection where no
 * public member shows the result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// One test for each job of the game, played on the example's level.
/// </summary>
public class JobTests : LevelTest
{
    [Fact]
    public void ZStartsTheGame()
    {
        GameObject square = Find("square");
        SpriteRenderer indicator = Find("hopeIndicator").GetComponent<SpriteRenderer>();
        // Before Z, twenty frames of D and W and a frame of Space leave the player at (0, 1) with
        // no jump or boost sound, and the camera stays at (-54.8, 16.3).
        Step(20, KeyCode.D, KeyCode.W);
        Step(1, KeyCode.Space);
        Assert.Equal(0, X(player), 3);
        Assert.Equal(1, Y(player), 2);
        Assert.Equal(0, Played("Jump") + Played("Boost"));
        Assert.True(square.activeSelf);
        Assert.False(indicator.enabled);
        Assert.Equal(-54.8f, X(Find("mainCam")), 3);
        Assert.Equal(16.3f, Y(Find("mainCam")), 3);

        // Pressing Z removes "text", hides the square and shows the indicator; after that D moves
        // the player, and the camera takes the focal point's x.
        Step(1, KeyCode.Z);
        Assert.Null(Find("text"));
        Step(10, KeyCode.D);
        Assert.True(X(player) > .5f);
        Assert.False(square.activeSelf);
        Assert.True(indicator.enabled);
        Assert.Equal(X(Find("focalPoint")), X(Find("mainCam")));
    }

    [Fact]
    public void ADWalkAndAWins()
    {
        StartGame();
        Step(10, KeyCode.D);
        // Ten frames of D move the player one unit; ten frames of A and D held together bring it
        // back to 0, so A wins.
        Assert.Equal(1, X(player), 3);
        Step(10, KeyCode.A, KeyCode.D);
        Assert.Equal(0, X(player), 3);
    }

    [Fact]
    public void SpaceJumpsOffGroundOnly()
    {
        StartGame();
        Step(1, KeyCode.Space);
        Step(20);
        Assert.True(Y(player) > 3);
        // A second Space while airborne adds no jump: after landing, Variants holds the single "2"
        // and GroundHit has played twice.
        Step(1, KeyCode.Space);
        Step(100);
        Assert.Equal(1, Y(player), 2);
        Assert.Equal("2", Variants("Jump"));
        Assert.Equal(2, Played("GroundHit"));

        // The rock plays the landing sound but is no ground to jump from.
        MoveTo(player, -5, 5);
        // Dropped at (-5, 5), the player settles on the rock at y 3.75; Space there adds a
        // GroundHit but no Jump.
        Step(60);
        Step(1, KeyCode.Space);
        Assert.Equal(3.75f, Y(player), 2);
        Assert.Equal(3, Played("GroundHit"));
        Assert.Equal(1, Played("Jump"));

        // S held in the air after a jump opens the hitbox, which reaches the enemy beside the player.
        MoveTo(player, 16.8f, 1);
        Step(60);
        Step(1, KeyCode.Space);
        Step(3, KeyCode.S);
        BoxCollider2D hitbox = player.GetComponent<BoxCollider2D>();
        Assert.True(hitbox.enabled);
        // The enemy at x 18 stores -1 in its private addFDirection after the hit from the player
        // at 16.8.
        FieldInfo pushed = typeof(SimpleEnemyAttacked).GetField("addFDirection", BindingFlags.Instance | BindingFlags.NonPublic);
        Assert.Equal(-1f, pushed.GetValue(Find("simpleEnemy").GetComponent<SimpleEnemyAttacked>()));
        // The hitbox is disabled again one frame after S is released.
        Step(1);
        Assert.False(hitbox.enabled);
    }

    [Fact]
    public void WBoostsOnceInTheAirTowardTheLastDirection()
    {
        StartGame();
        // W on the ground plays no Boost.
        Step(1, KeyCode.W);
        Assert.Equal(0, Played("Boost"));
        Step(1, KeyCode.Space);
        Step(5);
        float x = X(player);
        // Holding W, releasing it and pressing again in the same jump still gives one Boost; with
        // no direction key pressed yet, the boost carries the player more than one unit toward +x.
        Step(10, KeyCode.W);
        Step(1);
        Step(1, KeyCode.W);
        Assert.Equal(1, Played("Boost"));
        Assert.True(X(player) > x + 1);

        // 150 frames bring the player down so a new jump can boost again; one frame of A makes the
        // next boost go more than one unit toward -x.
        Step(150);
        Step(1, KeyCode.A);
        Step(1, KeyCode.Space);
        Step(5);
        x = X(player);
        Step(10, KeyCode.W);
        Assert.Equal(2, Played("Boost"));
        Assert.True(X(player) < x - 1);
    }

    [Fact]
    public void FallingAndObstaclesReturnToTheKeptCheckpoint()
    {
        StartGame();
        // Standing at x 8 for two frames keeps that checkpoint.
        MoveTo(player, 8, 1);
        Step(2);
        // Follow is switched off beforehand so the assert after the fall shows the respawn turns
        // it back on.
        Find("mainCam").GetComponent<MainCamFollow>().follow = false;
        MoveTo(player, 34, 1);
        // After falling from x 34, the player is back at x 8 with hope 9 and one DeathZone sound.
        Step(120);
        Assert.Equal(9, healthHope.myHope);
        Assert.Equal(8, X(player), 3);
        Assert.True(Find("mainCam").GetComponent<MainCamFollow>().follow);
        Assert.Equal(1, Played("DeathZone"));

        // Touching the obstacle from 0.9 to its right also returns the player to x 8, but at y 2.
        MoveTo(player, X(Find("obstacle")) + .9f, 1);
        Step(2);
        Assert.Equal(8, X(player), 3);
        Assert.Equal(2, Y(player), 3);
    }

    [Fact]
    public void HopeRunningOutEndsTheGameOnce()
    {
        StartGame();
        // Hope above 10 is cut to 10 within one frame.
        healthHope.myHope = 12;
        Step(1);
        Assert.Equal(10, healthHope.myHope);

        // At x 85 the ending runs: camera fixed at (100, 17), player moved to x 10000, music1 at
        // volume 0.25 and the text "It's never easy"; hope 0 then plays Death once and Happy
        // never.
        MoveTo(player, 85, 1);
        Step(60);
        Assert.Equal(100, X(Find("mainCam")));
        Assert.Equal(17, Y(Find("mainCam")));
        Assert.Equal(10000, X(player));
        Assert.Equal(.25f, Find("music1").GetComponent<AudioSource>().volume);
        Assert.Equal("It's never easy", text);
        healthHope.myHope = 0;
        Step(1);
        Assert.Equal(1, Played("Death"));
        Assert.Equal(0, Played("Happy"));
    }

    [Fact]
    public void EnemyPatrolsOnceTriggered()
    {
        StartGame();
        GameObject enemy = Find("simpleEnemy");
        // The enemy waits at x 18 until the player reaches x 12.
        Step(20);
        Assert.Equal(18, X(enemy));

        MoveTo(player, 12, 1);
        // Triggered, it first moves right past 18.5 unflipped, then 100 frames later has turned
        // back below 23 with flipX and directionSE set.
        Step(30);
        Assert.True(X(enemy) > 18.5f);
        Assert.False(enemy.GetComponent<SpriteRenderer>().flipX);
        Assert.False(enemy.GetComponent<Animator>().GetBool("directionSE"));
        Step(100);
        Assert.True(X(enemy) < 23);
        Assert.True(enemy.GetComponent<SpriteRenderer>().flipX);
        Assert.True(enemy.GetComponent<Animator>().GetBool("directionSE"));

        // Leaving the trigger and entering again plays SETrigger only once.
        MoveTo(player, 8, 1);
        Step(2);
        MoveTo(player, 12, 1);
        Step(2);
        Assert.Equal(1, Played("SETrigger"));
    }

    [Fact]
    public void EnemiesKnockThePlayerAwayAndCostHope()
    {
        StartGame();
        Rigidbody2D body = player.GetComponent<Rigidbody2D>();
        // Touching the enemy at 17.1 sets the velocity to exactly (-10, 5), costs one hope and
        // plays Knock.
        MoveTo(player, 17.1f, 1);
        Step(2);
        Assert.Equal(new Vector2(-10, 5), body.velocity);
        Assert.Equal(9, healthHope.myHope);
        Assert.Equal(1, Played("Knock"));

        MoveTo(player, 50, 1);
        Step(100);
        GameObject creature = Find("swarmCreature(Clone)");
        // A swarm creature 0.8 to the player's left pushes it at 10/3 to the right with no
        // vertical speed and costs a second hope.
        MoveTo(creature, X(player) - .8f, Y(creature));
        Step(2);
        Assert.Equal(10f / 3, body.velocity.x, 3);
        Assert.Equal(0, body.velocity.y);
        Assert.Equal(8, healthHope.myHope);
        Assert.Equal(2, Played("Knock"));
    }

    [Fact]
    public void SwarmAppearsOnceAndChasesThePlayer()
    {
        StartGame();
        MoveTo(player, 50, 1);
        // Reaching x 50 spawns four clones at x 60 and plays Swarm and SETrigger once each.
        Step(3);
        GameObject[] swarm = Engine.objects.Where(o => o.name == "swarmCreature(Clone)").ToArray();
        Assert.Equal(4, swarm.Length);
        Assert.All(swarm, c => Assert.Equal(60, X(c), 0));
        Assert.Equal(1, Played("Swarm"));
        Assert.Equal(1, Played("SETrigger"));
        Assert.True(Find("swarmFinalTrigger").GetComponent<PassedMassiveSwarm>().passed);

        float highest = 0;
        HashSet<string> sprites = new HashSet<string>();
        // Over 60 frames the first creature rises above 0.33 after frame 30 and shows two
        // different sprites.
        for (int i = 0; i < 60; i++)
        {
            Step(1);
            if (i > 30) { highest = System.Math.Max(highest, Y(swarm[0])); }
            sprites.Add(swarm[0].GetComponent<SpriteRenderer>().sprite.name);
        }
        Assert.True(highest > .33f);
        Assert.Equal(2, sprites.Count);
        foreach (GameObject creature in swarm)
        {
            float speed = creature.GetComponent<SwarmController>().speed;
            Assert.InRange(speed, 2, 4);
            // Each creature moves left speed × 0.02 per frame for 61 frames; a speed of 3 gives 60
            // - 3.66 = 56.34.
            Assert.Equal(60 - speed * .02f * 61, X(creature), .001);
        }

        // Leaving to x 46 and returning spawns no more creatures and no second Swarm sound.
        MoveTo(player, 46, 1);
        Step(2);
        MoveTo(player, 50, 1);
        Step(2);
        Assert.Equal(4, Engine.objects.Count(o => o.name == "swarmCreature(Clone)"));
        Assert.Equal(1, Played("Swarm"));
    }

    [Fact]
    public void CameraFollowsTheFocalPointUntilStopped()
    {
        GameObject focalPoint = Find("focalPoint");
        GameObject mainCam = Find("mainCam");
        // Before Z, 400 frames of D put the focal point 0.5 ahead of the player; A puts it 0.5
        // behind.
        Step(400, KeyCode.D);
        Assert.Equal(X(player) + .5f, X(focalPoint), 2);
        Step(400, KeyCode.A);
        Assert.Equal(X(player) - .5f, X(focalPoint), 2);

        StartGame();
        // Standing still, the focal point settles on the player and the camera on the focal point,
        // at orthographic size 8.
        Step(400);
        Assert.Equal(X(player), X(focalPoint), 2);
        Assert.Equal(Y(player), Y(focalPoint), 2);
        Assert.Equal(X(focalPoint), X(mainCam));
        Assert.Equal(Y(focalPoint), Y(mainCam));
        Assert.Equal(8, mainCam.GetComponent<Camera>().orthographicSize);

        // From x 70 on, fifty frames of D leave the camera's x unchanged.
        MoveTo(player, 70, 1);
        Step(2);
        float x = X(mainCam);
        Step(50, KeyCode.D);
        Assert.Equal(x, X(mainCam));
    }

    [Fact]
    public void SignTypesItsTextOnce()
    {
        StartGame();
        // At x 4 the sign shows "K" after two frames and "Keep going" after 30 more, with one Text
        // sound for each of its 10 characters; 110 frames later the box is empty.
        MoveTo(player, 4, 1);
        Step(2);
        Assert.Equal("K", text);
        Step(30);
        Assert.Equal("Keep going", text);
        Assert.Equal(10, Played("Text"));
        Step(110);
        Assert.Equal("", text);

        // Walking away and back types nothing again.
        MoveTo(player, 0, 1);
        Step(2);
        MoveTo(player, 4, 1);
        Step(30);
        Assert.Equal("", text);
        Assert.Equal(10, Played("Text"));
    }

    [Fact]
    public void EachSpecifierCyclesItsOwnVariants()
    {
        AudioDriver driver = Find("audio").GetComponent<AudioDriver>();
        // Each specifier with four variants keeps its own position, going 2, 3, 4, then wrapping
        // to 1.
        for (int i = 0; i < 5; i++)
        {
            driver.SoundDriver("Jump", false, 4);
            driver.SoundDriver("Death", false, 4);
        }
        // With true as second argument, the one Knock call logs variant 1.
        driver.SoundDriver("Knock", true, 4);
        Assert.Equal("2 3 4 1 2", Variants("Jump"));
        Assert.Equal("2 3 4 1 2", Variants("Death"));
        Assert.Equal("1", Variants("Knock"));
    }

    [Fact]
    public void HopeLightsFollowHope()
    {
        Light light = Find("hopeLight").GetComponent<Light>();
        // A range above 10 drops 0.01 per frame (10.5 to 10.49); a range of 4 is set back to 10 at
        // once.
        light.range = 10.5f;
        Step(1);
        Assert.Equal(10.49f, light.range, 3);
        light.range = 4;
        Step(1);
        Assert.Equal(10, light.range);
        Step(1);
        Assert.InRange(light.intensity, 9.9f, 10.5f);

        StartGame();
        SpriteRenderer indicator = Find("hopeIndicator").GetComponent<SpriteRenderer>();
        Assert.Equal("hope10", indicator.sprite.name);
        // The indicator sprite trails hope by one frame: "hope10" after the first frame, "hope4"
        // after the second.
        healthHope.myHope = 4;
        Step(1);
        Assert.Equal("hope10", indicator.sprite.name);
        Step(1);
        Assert.Equal("hope4", indicator.sprite.name);
    }

    [Fact]
    public void CollectableWidensOnceWhenTouched()
    {
        GameObject collectable = Find("collectable");
        Light light = collectable.GetComponent<Light>();
        HashSet<string> sprites = new HashSet<string>();
        // Untouched, the collectable keeps its light range between 3.9 and 4 and shows three
        // sprites within ten frames.
        for (int i = 0; i < 10; i++)
        {
            Step(1);
            Assert.InRange(light.range, 3.9f, 4f);
            sprites.Add(collectable.GetComponent<SpriteRenderer>().sprite.name);
        }
        Assert.Equal(3, sprites.Count);

        // Touching it at x 39 widens the range to about 37, which then holds.
        MoveTo(player, 39, 1);
        Step(2);
        float widened = light.range;
        Assert.InRange(widened, 36.89f, 37.01f);
        Step(10);
        Assert.Equal(widened, light.range);
    }

    [Fact]
    public void GTogglesTheBrightLight()
    {
        Light light = Find("brightLight").GetComponent<Light>();
        Assert.Equal(0, light.range);
        // G sets range 15 and, after a frame without G, a second G sets it back to 0.
        Step(1, KeyCode.G);
        Assert.Equal(15, light.range);
        Step(1);
        Step(1, KeyCode.G);
        Assert.Equal(0, light.range);
    }

    [Fact]
    public void SceneSwapLoadsTheLevelAnew()
    {
        GameObject before = player;
        MoveTo(player, 20, 1);
        // SceneSwap reloads before returning: a new player object at x 0 replaces the one moved to
        // 20.
        Find("sceneManagement").GetComponent<sceneMa>().SceneSwap(Level.sceneName);
        Assert.NotSame(before, player);
        Assert.Equal(0, X(player));
        Assert.Equal(Level.sceneName, SceneManager.GetActiveScene().name);

        Step(1);
        // After one frame, sceneButton's private sceneManagement field refers to the new scene's
        // object.
        FieldInfo found = typeof(sceneLocalSceneMa).GetField("sceneManagement", BindingFlags.Instance | BindingFlags.NonPublic);
        Assert.Same(Find("sceneManagement"), found.GetValue(Find("sceneButton").GetComponent<sceneLocalSceneMa>()));
    }

    [Fact]
    public void ObstacleIsPushedAndFocalTestDrifts()
    {
        GameObject obstacle = Find("obstacle");
        Rigidbody2D body = obstacle.GetComponent<Rigidbody2D>();
        float x = X(obstacle);
        float speed = body.velocity.x;
        float drift = X(Find("focalTest"));
        Step(50);
        // Over 50 frames of 0.02 s, the obstacle's x velocity falls by 0.5 × 0.02 × 50 = 0.5, it
        // moves left and stays at y 1; focalTest drifts 0.00001 per frame, 0.0005 in all.
        Assert.Equal(speed - .5f * .02f * 50, body.velocity.x, 4);
        Assert.True(X(obstacle) < x);
        Assert.Equal(1, Y(obstacle));
        Assert.Equal(drift + .00001f * 50, X(Find("focalTest")), 6);
    }
}
