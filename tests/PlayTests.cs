/*
 * Exercises in-level behaviour: pushes, jumps and tilt, jump strength under time scaling, the
 * player body's plane lock and game over, falling and wrap-around, pickups and their counters,
 * cameras, parallax, pause and scene controls, the gem rescue and explosions. Each test builds
 * bodies with Make, Body and Audio. It drives them through PlayerLoop frames, collisions, sent
 * messages or key presses. It then checks positions, velocities, Time values, PlayerPrefs, audio
 * playback and printed text.
 */
using GooglePlayGames;
using GooglePlayGames.Native;
using UnityEngine;
using UnityStandardAssets.Effects;
using Xunit;

public class PlayTests : GameTest
{
    [Fact]
    public void PushesJumpsAndTiltMoveTheBodies()
    {
        var runner = Make<forceX>();
        var run = runner.gameObject.AddComponent<Rigidbody>();
        // Gravity is off on every pushed body, so the measured velocity comes only from the
        // scripts.
        run.useGravity = false;
        var flat = Make<forcex2D>().gameObject.AddComponent<Rigidbody2D>();
        var jumper = Make<forceButton>();
        jumper.Kugel1 = Body("Kugel", Vector3.zero);
        var kugel = jumper.Kugel1.AddComponent<Rigidbody>();
        kugel.useGravity = false;
        var ball = Body("Ball", Vector3.zero).AddComponent<RollABall>();
        ball.speed = 100;
        ball.GetComponent<Rigidbody>().useGravity = false;
        // A tilt of (1, 0.5, 0) is expected to roll the ball towards +z and -x, so tilt axes do
        // not map one to one onto world axes.
        Input.acceleration = new Vector3(1, 0.5f, 0);
        Frames(10);
        Assert.True(runner.transform.position.x > 0 && run.velocity.y == 0);
        Assert.True(flat.velocity.x > 0);
        Vector3 rolled = ball.transform.position;
        Assert.True(rolled.z > 0 && rolled.x < 0);
        Assert.NotEqual(Quaternion.identity.w, ball.transform.rotation.w);

        PlayerLoop.Send(jumper.gameObject, "OnMouseDown");
        Frames(1);
        // One click gives the ball an upward velocity of 6.
        Assert.Equal(6, kugel.velocity.y, 3);
        PlayerLoop.PressKey("space");
        Frames(2);
        // Space adds a second impulse of 6 on top of the first, giving 12, because nothing slows
        // the ball.
        Assert.Equal(12, kugel.velocity.y, 3);
        PlayerLoop.Send(runner.gameObject, "OnMouseDown");
        Frames(1);
        // A click on the runner lifts it to a vertical velocity of 4.
        Assert.Equal(4, run.velocity.y, 3);
        Assert.Contains("jo", Printed);
    }

    [Fact]
    public void JumpsAreWeakerInSlowMotionAndGoneAfterGameOver()
    {
        var jumper = Make<forceButton>();
        jumper.Kugel1 = new GameObject("Kugel");
        var kugel = jumper.Kugel1.AddComponent<Rigidbody>();
        kugel.useGravity = false;
        Time.timeScale = 0.4f;
        jumper.OnMouseDown();
        Frames(3);
        // At a time scale of 0.4 the same click gives 4 instead of the 6 seen at full speed.
        Assert.Equal(4, kugel.velocity.y, 3);
        // 0.02 is the time scale the enemy collision sets at game over. A click at that scale must
        // add nothing, so the velocity stays at 4.
        Time.timeScale = 0.02f;
        jumper.OnMouseDown();
        Frames(50);
        Assert.Equal(4, kugel.velocity.y, 3);
    }

    [Fact]
    public void TheBodyKeepsThePlaneAndAnEnemyEndsTheRunUnlessShielded()
    {
        var body = Make<correctLoc>("Player");
        body.GameOver.SetActive(false);
        body.gameObject.AddComponent<Collider>();
        var monster = Audio("AudioMonster");
        body.transform.position = new Vector3(1, 2, 3);
        body.transform.rotation = Quaternion.Euler(new Vector3(30, 40, 50));
        Frames(1);
        // One frame pulls the body back to z 0 and clears the x and y parts of its rotation.
        Assert.Equal(0, body.transform.position.z);
        Assert.Equal((0f, 0f), (body.transform.rotation.x, body.transform.rotation.y));

        var enemy = Body("Enemy", Vector3.zero, "EnemyLoose");
        // The shield makes the enemy collision leave time and the game over screen untouched.
        PlayerPrefs.SetInt("ShieldActive", 1);
        PlayerLoop.Collide(body.gameObject, enemy);
        Assert.Equal(1, Time.timeScale);
        Assert.False(body.GameOver.activeSelf);

        PlayerPrefs.SetInt("ShieldActive", 0);
        // An untagged body does not end the run; only the EnemyLoose tag does.
        PlayerLoop.Collide(body.gameObject, Body("Wall", Vector3.zero));
        Assert.False(body.GameOver.activeSelf);
        PlayerLoop.Collide(body.gameObject, enemy);
        // 0.0004 is 0.02 times 0.02, the slowed time scale times the 0.02 fixed step that Home and
        // restart restore.
        Assert.Equal((0.02f, 0.0004f), (Time.timeScale, Time.fixedDeltaTime));
        Assert.True(body.GameOver.activeSelf);
        Assert.True(monster.isPlaying);
        Assert.Contains("Game Over", Printed);
    }

    [Fact]
    public void FallingFailsTheLevelRunningPastTheEndWrapsAndStrayObjectsGo()
    {
        var body = Make<respawn>();
        body.LevelToReload = 1;
        body.transform.position = new Vector3(480, 0, 0);
        var stray = Make<DestroyOutsideOfLayout>();
        stray.transform.position = new Vector3(0, -19, 0);
        Frames(1);
        // A body past the end at x 480 is moved back to 410, that is 70 units, without leaving
        // scene "0".
        Assert.Equal(410, body.transform.position.x);
        Assert.Equal("0", Scene);
        // At y -19 the stray object survives; by y -21 it is gone.
        Assert.True(stray);
        body.transform.position = new Vector3(0, -11, 0);
        stray.transform.position = new Vector3(0, -21, 0);
        Frames(1);
        // At y -11 the level counts as failed, with its result saved for scene "3".
        Assert.Equal(("3", "Level Failed", 4, 0), (Scene, PlayerPrefs.GetString("Message"), Pref("LevelToReload"), Pref("NextCheck")));
        Assert.False(stray);
        Assert.Null(GameObject.Find("DestroyOutsideOfLayout"));
    }

    [Fact]
    public void PickupsPayThePlayerAndAreGone()
    {
        GameObject player = Player();
        var sound = Audio("AudioCoins");
        GameObject[] pickups = { Body("Coin", Vector3.zero), Body("Blue", Vector3.zero), Body("Red", Vector3.zero), Body("Gem", Vector3.zero) };
        pickups[0].AddComponent<b>();
        pickups[1].AddComponent<PointsBlue>();
        pickups[2].AddComponent<pointsRed>();
        pickups[3].AddComponent<CollectGems>();
        foreach (GameObject p in pickups)
            PlayerLoop.Collide(player, p);
        // The three coin kinds add 17 points in total, counted both as current points and all-time
        // coins; the gem adds one gem.
        Assert.Equal((17, 17, 1), (Pref("Points"), Pref("CoinsAlltime"), Pref("Gems")));
        Assert.All(pickups, p => Assert.False(p));
        Assert.True(sound.isPlaying);
    }

    [Fact]
    public void DoubleCoinsDoubleEveryCoinAndOnlyThePlayerCollects()
    {
        PlayerPrefs.SetInt("DoubleCoinsActive", 1);
        PlayerPrefs.SetInt("SoundOn", 1);
        GameObject player = Player();
        GameObject[] coins = { Body("Coin", Vector3.zero), Body("Blue", Vector3.zero), Body("Red", Vector3.zero) };
        coins[0].AddComponent<b>();
        coins[1].AddComponent<PointsBlue>();
        coins[2].AddComponent<pointsRed>();
        foreach (GameObject c in coins)
            PlayerLoop.Collide(Body("Rock", Vector3.zero), c);
        // Untagged bodies collect nothing, even with double coins active.
        Assert.Equal(0, Pref("Points"));
        foreach (GameObject c in coins)
            PlayerLoop.Collide(player, c);
        // Double coins give 34, twice the 17 of the plain run.
        Assert.Equal((34, 34), (Pref("Points"), Pref("CoinsAlltime")));
    }

    [Fact]
    public void TheFirstGemUnlocksItsAchievementOnce()
    {
        PlayGamesPlatform.Activate().Authenticate(ok => { });
        var client = (NativeClient)PlayGamesPlatform.instance.client;
        GameObject player = Player();
        for (int i = 0; i < 2; i++)
            PlayerLoop.Collide(player, Body("Gem", Vector3.zero).AddComponent<GemCollection>().gameObject);
        Assert.Equal((2, 2, 1), (Pref("Gems"), Pref("GemsAlltime"), Pref("FirstGem")));
        // Two gems are collected, but the achievement appears only once because FirstGem is
        // already set.
        Assert.Equal(new[] { "ACHIEVEMENT_FIRST_GEM_ID" }, client.unlocked);
    }

    [Fact]
    public void StoryItemsKeysAndCrossPointsAreCounted()
    {
        PlayerPrefs.SetInt("StoryItemNum", 3);
        var item = Make<ItemsCollection>();
        item.gameObject.AddComponent<Collider>();
        var sound = Audio("AudioKey");
        var key = Body("Key", Vector3.zero).AddComponent<CollectKeys>();
        var cross = Make<GlobalPoints>();
        Frames(5);
        // After a few frames the item shows the sprite for story step 3.
        Assert.Equal("Item3", item.Image.sprite.name);
        PlayerLoop.Collide(Body("Rock", Vector3.zero), item.gameObject);
        Assert.True(item);
        PlayerLoop.Collide(Player(), item.gameObject);
        // Only the player's collision counts the item, under the key for the current story step.
        Assert.Equal(1, Pref("WantedItemCount3"));
        Assert.False(item);
        Assert.True(sound.isPlaying);
        PlayerLoop.Collide(Body("Rock", Vector3.zero), key.gameObject);
        Assert.Equal(0, Pref("BlueKeyCollected"));
        PlayerLoop.Collide(Player(), key.gameObject);
        Assert.Equal(1, Pref("BlueKeyCollected"));

        PlayerPrefs.SetInt("Points", 10);
        // The constructor sets CrossGlobal to 0, so this 5 comes from GlobalPoints itself.
        Assert.Equal(5, GlobalPoints.CrossGlobal);
        PlayerLoop.Collide(Player(), Body("Cross", Vector3.zero).AddComponent<loosePoints>().gameObject);
        // The cross takes CrossGlobal from 5 to 4 and points from 10 to 14.
        Assert.Equal((4, 14), (GlobalPoints.CrossGlobal, Pref("Points")));
    }

    [Fact]
    public void CamerasFollowTheirTargets()
    {
        GameObject player = Body("Player", new Vector3(2.9f, -2.9f, 5));
        var follow = Make<FollowPlayer>();
        follow.Player = player;
        var copy = Make<FollowTransform>();
        copy.targetTransform = player.transform;
        copy.faceForward = true;
        player.transform.rotation = Quaternion.LookRotation(new Vector3(1, 0, 0));
        var smooth = Make<SmoothFollow2D>();
        smooth.target = player.transform;
        var turn = Make<look>();
        turn.Target = player.transform;
        Frames(1);
        // The follow camera is expected at (2, -2, -13.36), not at the player's exact position.
        Assert.Equal(new Vector3(2, -2, -13.36f), follow.transform.position);
        Assert.Equal(player.transform.position, copy.transform.position);
        // With faceForward set, the copy also takes the player's forward direction.
        Assert.True(new Vector3(1, 0, 0) == copy.transform.forward);
        Vector3 eased = smooth.transform.position;
        // After one frame the smooth follower is partway between the origin and the target on both
        // axes.
        Assert.True(eased.x > 0 && eased.x < 2.9f && eased.y < 0 && eased.y > -2.9f);
        Frames(200);
        // After 200 frames it has reached the target's x and y, with z held at 0.
        Assert.True(new Vector3(2.9f, -2.9f, 0) == smooth.transform.position);
        Vector3 toPlayer = player.transform.position.normalized;
        // The look object starts at the origin, so the normalised player position is the direction
        // it should turn towards.
        Assert.True(Vector3.Dot(turn.transform.forward, toPlayer) > Vector3.Dot(Vector3.forward, toPlayer));
    }

    [Fact]
    public void TheObliqueNearPlanePassesThroughTheWaterPlane()
    {
        var near = Make<ObliqueNear>("Camera", "MainCamera");
        var camera = near.gameObject.AddComponent<Camera>();
        near.transform.position = new Vector3(0, 2, -10);
        near.plane.position = new Vector3(0, -1, 0);
        Frames(1);
        // (3, -1, 7) lies on the water plane at y -1.
        Vector3 onPlane = camera.worldToCameraMatrix.MultiplyPoint(new Vector3(3, -1, 7));
        Vector4 clip = camera.projectionMatrix * new Vector4(onPlane.x, onPlane.y, onPlane.z, 1);
        // In Unity's OpenGL-style clip space the near plane maps to z/w = -1, so this shows that
        // the near plane runs through the water plane.
        Assert.Equal(-1, clip.z / clip.w, 3);
    }

    [Fact]
    public void LayersMoveWithTheCameraByTheirFactor()
    {
        var camera = Make<ParallaxCamera>("Camera", "MainCamera");
        camera.gameObject.AddComponent<Camera>();
        var background = Make<ParallaxBackground>();
        // This undoes the camera that Make filled in, so the background must reach the tagged
        // ParallaxCamera by its own means.
        background.parallaxCamera = null;
        var layer = new GameObject("Far").AddComponent<ParallaxLayer>();
        layer.parallaxFactor = 0.5f;
        layer.transform.parent = background.transform;
        Frames(1);
        // The layer is renamed after its index among the background's children.
        Assert.Equal("Layer-0", layer.name);
        camera.transform.position = new Vector3(2, 0, 0);
        Frames(1);
        // A camera move of 2 times the factor of 0.5 shifts the layer by 1.
        Assert.Equal(1, layer.transform.localPosition.x, 3);
    }

    [Fact]
    public void PauseResumeHomeRestartAndFreeze()
    {
        var pause = Make<Pause>();
        var resume = new GameObject("Play").AddComponent<resume>();
        resume.TextHome = pause.TextHome;
        resume.TextPlay = pause.TextPlay;
        resume.TextRestart = pause.TextRestart;
        resume.BackImg = pause.BackImg;
        PlayerLoop.Send(resume.gameObject, "OnMouseDown");
        // Resume with nothing paused still hides the back image.
        Assert.False(pause.BackImg.activeSelf);
        PlayerLoop.Send(pause.gameObject, "OnMouseDown");
        Assert.Equal(0, Time.timeScale);
        Assert.True(pause.TextHome.activeSelf && pause.TextPlay.activeSelf && pause.TextRestart.activeSelf && pause.BackImg.activeSelf);
        PlayerLoop.Send(resume.gameObject, "OnMouseDown");
        Assert.Equal(1, Time.timeScale);
        // Resume restores time and hides every pause element again.
        Assert.False(pause.TextHome.activeSelf || pause.BackImg.activeSelf);

        var menu = new GameObject("Menu");
        var controls = menu.AddComponent<unfreeze>();
        PlayerLoop.Send(menu, "Freeze");
        Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
        PlayerLoop.Send(menu, "Unfreeze");
        Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
        PlayerPrefs.SetInt("LevelCounterNum", 3);
        PlayerLoop.Send(menu, "Restart");
        Assert.Equal(0, Pref("LevelCounterNum"));
        // Restart zeroes the level counter and loads scene 0, which shows only in the printed log.
        Assert.Contains("Loading scene 0", Printed);

        Time.timeScale = 0;
        new GameObject("Home").AddComponent<Home>().SendMessage("OnMouseDown");
        // Home loads scene "1" and puts back normal time, even from a fully stopped time scale.
        Assert.Equal(("1", 1f, 0.02f), (Scene, Time.timeScale, Time.fixedDeltaTime));
        new GameObject("Freezer").AddComponent<freeze>();
        Frames(1);
        // After one frame, freeze sets the time scale back to 0 even though the test raised it to
        // 1.
        Time.timeScale = 1;
        Frames(1);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void RestartReloadsAtOnceAndHomeOnCollisionGoesHome()
    {
        Time.timeScale = 0.02f;
        new GameObject("Restart").AddComponent<restart>();
        Frames(1);
        // Restart acts on its first frame, restoring normal time before reloading.
        Assert.Equal((1f, 0.02f), (Time.timeScale, Time.fixedDeltaTime));
        Assert.Contains("Loading scene 0", Printed);
        var home = Body("Floor", Vector3.zero);
        home.AddComponent<homeOnCollision>();
        // An untagged body is enough to send the game home through homeOnCollision.
        PlayerLoop.Collide(Body("Ball", Vector3.zero), home);
        Assert.Equal("1", Scene);
    }

    [Fact]
    public void AGemSavesThePlayerFromGameOver()
    {
        var save = Make<SaveMeWithCoins>();
        Frames(1);
        // With no gems the rescue button stays hidden.
        Assert.False(save.ThisBtn.activeSelf);
        PlayerPrefs.SetInt("Gems", 1);
        // The rescue appears only once a gem is owned and time is slowed to the game over scale.
        Time.timeScale = 0.02f;
        Frames(1);
        Assert.True(save.ThisBtn.activeSelf);
        PlayerLoop.Send(save.gameObject, "SaveMe");
        // SaveMe spends the gem, restores time and hides the game over screen.
        Assert.Equal((1f, 0.02f, 0), (Time.timeScale, Time.fixedDeltaTime, Pref("Gems")));
        Assert.False(save.GameOver.activeSelf);
    }

    [Fact]
    public void BlastsShowTheirEffectsAndPushNearbyBodiesAway()
    {
        var blox = Make<ExplosionBlox>();
        blox.gameObject.AddComponent<Collider>();
        blox.Blox.SetActive(false);
        var red = Make<explode>();
        red.gameObject.AddComponent<Collider>();
        red.RedDouble.SetActive(false);
        var boom = Audio("AudioRedBoxExplode");
        Audio("AudioRedBoxGrow");
        // Untagged bodies are enough to set off both boxes.
        PlayerLoop.Collide(Body("Rock", Vector3.zero), blox.gameObject);
        PlayerLoop.Collide(Body("Rock", Vector3.zero), red.gameObject);
        Assert.True(blox.Blox.activeSelf && red.RedDouble.activeSelf && boom.isPlaying);
        boom.Pause();
        PlayerLoop.Collide(Body("Rock", Vector3.zero), blox.gameObject);
        // A second hit on the blox does not restart the paused explosion sound.
        Assert.False(boom.isPlaying);

        Rigidbody near = Body("Near", new Vector3(3, 0, 0)).AddComponent<Rigidbody>();
        Rigidbody far = Body("Far", new Vector3(10, 0, 0)).AddComponent<Rigidbody>();
        near.useGravity = far.useGravity = false;
        new GameObject("Field").AddComponent<BloxForeceFiled>();
        Frames(1);
        Assert.True(near.velocity.x > 0 && near.velocity.y > 0);
        // The field pushes the body at distance 3 outwards and upwards, while the one at distance
        // 10 is out of its reach.
        Assert.Equal(Vector3.zero, far.velocity);

        var blast = Make<ForceFieldExpl>();
        blast.AddForceNowExtreme();
        Frames(1);
        // The extreme blast reaches the far body too.
        Assert.True(far.velocity.x > 0);
        Assert.False(blast.gameObject.activeSelf || blast.XtraExplosion.activeSelf);
        // The blast then switches itself and its extra explosion off and saves XtraForceActivated
        // as 0.
        Assert.Equal(0, Pref("XtraForceActivated"));
    }
}
