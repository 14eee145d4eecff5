using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The game keeps static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

    const KeyCode W = KeyCode.W, D = KeyCode.D, K = KeyCode.K, L = KeyCode.L;

    public GameTests() {

        Engine.Reset();
        Scenes.Register();
        HighNoon.highness = 0f;
    }

    static void Run(int frames, params KeyCode[] keys) {

        for (int i = 0; i < frames; i++) Engine.Step(keys);
    }

    static T Find<T>() => Engine.Objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

    static int Count<T>() => Engine.Objects.Count(o => o.GetComponent<T>() != null);

    static GameObject Player => GameObject.FindGameObjectWithTag("Player");

    static string Texts => string.Join(" ", Engine.Objects.Select(o => o.GetComponent<Text>()).Where(t => t != null).Select(t => t.text));

    // The title screen, then K: Vaporwaves has run its first frame.
    static void Play() {

        SceneManager.LoadScene("TitleScreen");
        Run(1);
        Run(1, K);
        Run(1);
    }

    static GameObject Spawn(string name, float x, float y) =>
        Object.Instantiate(Find<LandSpawner>().spawns.First(p => p.name == name), new Vector3(x, y, 0), Quaternion.identity);

    static Ballistics Shot(string owner, Vector3 at) {

        Ballistics shot = Object.Instantiate(Find<PlayerOffense>().bullet, at, Quaternion.identity).GetComponent<Ballistics>();
        shot.SetOwner(owner);
        return shot;
    }

    static GameObject Marker(string tag) {

        GameObject marker = Engine.Prefab("Marker");
        marker.tag = tag;
        return marker;
    }

    static int Markers(string tag) => Engine.Objects.Count(o => o.CompareTag(tag));

    [Fact]
    public void Intro_ends_with_its_movie_or_with_K_and_loads_the_title() {

        SceneManager.LoadScene("Intro");
        Run(145);
        Assert.Null(Find<GameManager>());
        Run(10);
        Assert.NotNull(Find<GameManager>());

        Engine.Reset();
        SceneManager.LoadScene("Intro");
        Run(1);
        Run(1, K);
        Assert.NotNull(Find<GameManager>());
        Assert.Null(Find<PlayMovie>());
    }

    [Fact]
    public void K_on_the_title_starts_a_run_and_its_first_wave() {

        Play();
        Run(1);
        Assert.NotNull(Player);
        Assert.Contains("Wave 1", Texts);
        Run(250);
        Assert.Equal(2, Engine.Objects.Count(o => o.CompareTag("Enemy")));
    }

    [Fact]
    public void Walking_moves_at_five_plus_highness_and_turns_the_player() {

        Play();
        HighNoon.highness = .5f;
        Run(50, D);
        Assert.Equal(5.5f, Player.transform.position.x, 2);
        Assert.True(Player.GetComponent<PlayerMovement>().IsFacingRight());
        Assert.True(Player.GetComponent<Animator>().GetBool("IsWalking"));
        Run(1);
        Assert.False(Player.GetComponent<Animator>().GetBool("IsWalking"));
    }

    [Fact]
    public void CheckBounds_keeps_the_player_on_the_ground_strip() {

        Play();
        Run(100, W);
        Assert.InRange(Player.transform.position.y, -2f, -0.8f);
    }

    [Fact]
    public void K_fires_along_the_facing_at_eight_units_a_second_for_one_second() {

        Play();
        Run(1, D);
        Run(25, K);
        Ballistics shot = Find<Ballistics>();
        float x = shot.transform.position.x;
        Run(10);
        Assert.Equal(x + 1.6f, shot.transform.position.x, 2);
        Run(40);
        Assert.True(shot == null);
    }

    [Fact]
    public void At_highness_half_the_player_fires_every_quarter_second() {

        Play();
        HighNoon.highness = .5f;
        var shots = new HashSet<Ballistics>();
        for (int i = 0; i < 100; i++) {
            Engine.Step(K);
            shots.UnionWith(Engine.Objects.Select(o => o.GetComponent<Ballistics>()).Where(b => b != null));
        }
        Assert.Equal(6, shots.Count);
    }

    [Fact]
    public void L_dashes_at_fifteen_with_the_collider_off_for_the_clip() {

        Play();
        Run(1, L);
        Run(5);
        Assert.False(Player.GetComponent<CapsuleCollider2D>().enabled);
        Run(10);
        Assert.Equal(-3f, Player.transform.position.x, 2);
        Assert.True(Player.GetComponent<CapsuleCollider2D>().enabled);

        // S held through the dash turns it downward for every step.
        Run(1, L);
        Run(2, KeyCode.S);
        Assert.Equal(-3f, Player.transform.position.x, 2);
        Assert.Equal(-2.8f, Player.transform.position.y, 2);
    }

    [Fact]
    public void A_kill_scores_explodes_and_raises_highness_up_to_half() {

        Play();
        GameObject enemy = Spawn("Bubbleman", -3, -2);
        Run(40, K);
        Assert.True(enemy == null);
        Assert.Equal(100, ScoreManager.curScore);
        Assert.Equal(.01f, HighNoon.highness);
        Assert.Equal(1, Count<Detonate>());
        Run(30);
        Assert.Equal(0, Count<Detonate>());

        HighNoon.highness = .5f;
        enemy = Spawn("Bubbleman", -3, -2);
        Run(40, K);
        Assert.True(enemy == null);
        Assert.Equal(.5f, HighNoon.highness);
    }

    [Fact]
    public void A_hazard_ends_the_run_keeps_the_high_score_and_K_starts_again() {

        Play();
        ScoreManager.curScore = 300;
        HighNoon.highness = .3f;
        Animator hud = GameObject.FindGameObjectWithTag("HUD").GetComponent<Animator>();
        for (int i = 0; i < 300 && Player != null; i++) Engine.Step(D);

        Assert.Null(Player);
        Assert.Equal(1, Count<Detonate>());
        Assert.Equal(300, GameManager.highscore);
        Assert.Equal(0f, HighNoon.highness);
        Assert.True(hud.GetBool("Death"));

        Run(1);
        Run(1, K);
        Run(1);
        Assert.NotNull(Player);
        Assert.Contains("Score: 0", Texts);
        Assert.Contains("Hi: 300", Texts);
    }

    [Fact]
    public void Chasers_walk_toward_the_player_at_their_speed_for_their_points() {

        Play();
        var table = new (string name, float speed, int points)[] {
            ("Bubbleman", 3, 100), ("Dabcat", 2, 50), ("Datboi", 6, 50), ("Egyptthings", .5f, 200),
            ("Furthing", 2, 125), ("Horse", 7, 250), ("Tara", .5f, 1000)
        };
        List<GameObject> chasers = table.Select(e => Spawn(e.name, -9, -2)).ToList();
        Run(50);
        for (int i = 0; i < table.Length; i++) {
            Assert.Equal(-9 + table[i].speed, chasers[i].transform.position.x, 2);
            Assert.Equal(table[i].points, chasers[i].GetComponent<EnemyCharacter>().getPoints());
        }
    }

    [Fact]
    public void Doggo_flies_a_sine_wave_toward_the_players_side() {

        Play();
        GameObject doggo = Spawn("Doggo", 9, 2);
        Run(50);
        Assert.Equal(4f, doggo.transform.position.x, 2);
        Assert.Equal(2 + 2 * Mathf.Sin((Time.time - Time.deltaTime) * 10), doggo.transform.position.y, 3);
        Assert.Equal(200, doggo.GetComponent<EnemyCharacter>().getPoints());
    }

    [Fact]
    public void Doot_wanders_and_shoots_the_player() {

        Play();
        GameObject doot = Spawn("Doot", -4, -2);
        var waypoints = (Queue<Vector2>)typeof(DootCharacter).GetField("locations", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(doot.GetComponent<DootCharacter>());
        Vector2 waypoint = new Vector2(-4.4f, -1.6f);
        waypoints.Enqueue(waypoint);
        for (int i = 0; i < 100 && waypoints.Contains(waypoint); i++) Engine.Step();
        Assert.DoesNotContain(waypoint, waypoints);
        Assert.Equal(waypoint.x, doot.transform.position.x, .15f);
        Assert.Equal(waypoint.y, doot.transform.position.y, .15f);
        for (int i = 0; i < 500 && Player != null; i++) Engine.Step();
        Assert.Null(Player);
        Assert.NotEqual(-4f, doot.transform.position.x);
        Assert.Equal(150, doot.GetComponent<EnemyCharacter>().getPoints());
    }

    [Fact]
    public void Delphinus_gathers_speed_by_force() {

        Play();
        GameObject delphinus = Spawn("Delphinus", -9, -2);
        Rigidbody2D rb = delphinus.GetComponent<Rigidbody2D>();
        Run(50);
        float speed = rb.velocity.x;
        Assert.InRange(speed, .05f, .07f);
        Run(50);
        Assert.InRange(rb.velocity.x, 2 * speed - .01f, 2 * speed + .01f);
        Assert.Equal(200, delphinus.GetComponent<EnemyCharacter>().getPoints());
    }

    [Fact]
    public void A_spawner_summons_every_five_seconds_until_halted() {

        LandSpawner spawner = new GameObject("Spawner").AddComponent<LandSpawner>();
        spawner.spawns = new[] { Marker("Marker") };
        Run(1);
        spawner.Initiate();
        Run(245);
        Assert.Equal(0, Markers("Marker"));
        Run(10);
        Assert.Equal(1, Markers("Marker"));
        Run(250);
        Assert.Equal(2, Markers("Marker"));
        spawner.Halt();
        Run(1000);
        Assert.Equal(2, Markers("Marker"));
    }

    [Fact]
    public void SetLevel_takes_one_to_ten_and_Initiate_adds_ten_times_the_raised_level() {

        LandSpawner spawner = new GameObject("Spawner").AddComponent<LandSpawner>();
        spawner.spawns = Enumerable.Repeat(Marker("Marker"), 12).ToArray();
        Run(1);
        spawner.SetLevel(2);
        spawner.SetLevel(0);
        spawner.SetLevel(11);
        spawner.Initiate();
        Run(7600);
        Assert.Equal(30, Markers("Marker"));
        Run(300);
        Assert.Equal(30, Markers("Marker"));
    }

    [Fact]
    public void At_level_two_each_spawner_picks_from_its_first_two_spawns() {

        Spawner[] spawners = { new GameObject("Land").AddComponent<LandSpawner>(), new GameObject("Sky").AddComponent<SkySpawner>(), new GameObject("God").AddComponent<GodSpawner>() };
        foreach (Spawner spawner in spawners)
            spawner.spawns = new[] { "First", "Second", "Third" }.Select(kind => Marker(spawner.gameObject.name + kind)).ToArray();
        Run(1);
        foreach (Spawner spawner in spawners) {
            spawner.SetLevel(1);
            spawner.Initiate();
        }
        Run(2500);
        foreach (Spawner spawner in spawners) {
            Assert.NotEqual(0, Markers(spawner.gameObject.name + "Second"));
            Assert.Equal(0, Markers(spawner.gameObject.name + "Third"));
        }
    }

    [Fact]
    public void A_new_wave_comes_every_twenty_seconds() {

        Play();
        Run(990);
        Assert.Contains("Wave 1", Texts);
        Run(20);
        Assert.Contains("Wave 2", Texts);
    }

    [Fact]
    public void Waves_start_land_spawners_from_one_sky_from_four_and_all_from_ten() {

        GameObject controller = new GameObject("GameController");
        controller.tag = "GameController";
        WaveManager waves = controller.AddComponent<WaveManager>();
        waves.spawnPoints = new[] { "LandSpawner", "LandSpawner", "SkySpawner", "SkySpawner", "GodSpawner" }.Select(tag => {
            GameObject point = new GameObject(tag) { tag = tag };
            Spawner spawner = tag == "GodSpawner" ? point.AddComponent<GodSpawner>() : point.AddComponent<LandSpawner>();
            spawner.spawns = Enumerable.Repeat(Marker("From" + tag), 40).ToArray();
            return point;
        }).ToArray();

        Run(3200);
        Assert.NotEqual(0, Markers("FromLandSpawner"));
        Assert.Equal(0, Markers("FromSkySpawner"));
        Run(150);
        Assert.NotEqual(0, Markers("FromSkySpawner"));
        Run(5850);
        Assert.Equal(0, Markers("FromGodSpawner"));
        Run(150);
        Assert.NotEqual(0, Markers("FromGodSpawner"));
    }

    [Fact]
    public void The_HUD_shows_score_high_score_and_highness() {

        Play();
        ScoreManager.curScore = 250;
        GameManager.instance.SetHighScore(400);
        HighNoon.highness = .3f;
        Run(1);
        Assert.Contains("Score: 250", Texts);
        Assert.Contains("Hi: 400", Texts);
        Assert.Equal(.3f, Find<SpriteRenderer>().color.a);
    }

    [Fact]
    public void Hazards_bounce_between_minus_six_and_six_and_kill_only_the_player() {

        Play();
        Transform across = Find<HMover>().transform, down = Find<VMover>().transform;
        float low = 0, high = 0, bottom = 0, top = 0;
        for (int i = 0; i < 200; i++) {
            Engine.Step();
            low = System.Math.Min(low, across.position.x);
            high = System.Math.Max(high, across.position.x);
            bottom = System.Math.Min(bottom, down.position.y);
            top = System.Math.Max(top, down.position.y);
        }
        Assert.InRange(low, -6.2f, -5.9f);
        Assert.InRange(high, 5.9f, 6.2f);
        Assert.InRange(bottom, -6.2f, -5.9f);
        Assert.InRange(top, 5.9f, 6.2f);

        GameObject enemy = Spawn("Tara", across.position.x, across.position.y);
        Player.transform.position = across.position;
        Run(1);
        Assert.Null(Player);
        Assert.True(enemy != null);
    }

    [Fact]
    public void BulletDestroyer_destroys_what_leaves_its_trigger() {

        Play();
        GameObject crate = new GameObject("Crate");
        crate.AddComponent<Collider2D>();
        crate.transform.position = new Vector3(12, 0, 0);
        Run(2);
        Assert.True(crate != null);
        crate.transform.position = new Vector3(14, 0, 0);
        Run(1);
        Assert.True(crate == null);
    }

    [Fact]
    public void Summoning_makes_its_summon_once_a_second() {

        SceneManager.LoadScene("TitleScreen");
        Run(45);
        Assert.Equal(0, Count<Detonate>());
        Run(10);
        Assert.Equal(1, Count<Detonate>());
        Run(50);
        Assert.Equal(1, Count<Detonate>());
    }

    [Fact]
    public void The_camera_follows_the_player_and_stops_when_it_is_gone() {

        Play();
        Transform camera = Find<CameraController>().transform;
        Run(50, D);
        Assert.Equal(Player.transform.position.x, camera.position.x, 3);
        Assert.Equal(Player.transform.position.y + 2, camera.position.y, 3);
        Vector3 last = camera.position;
        Player.GetComponent<PlayerCharacter>().Death();
        Run(10);
        Assert.Equal(last.x, camera.position.x);
    }

    [Fact]
    public void GameManager_stays_alone_keeps_the_higher_score_and_starts_only_when_not_playing() {

        Play();
        GameManager.instance.SetHighScore(300);
        GameManager.instance.SetHighScore(200);
        Assert.Equal(300, GameManager.highscore);

        GameObject player = Player;
        Run(1, K);
        Assert.Same(player, Player);

        GameManager first = GameManager.instance;
        GameObject second = new GameObject("GameManager");
        second.AddComponent<GameManager>();
        Run(1);
        Assert.True(second == null);
        Assert.Same(first, GameManager.instance);
        Assert.True(first != null);
        Assert.Equal(300, GameManager.highscore);
    }

    [Fact]
    public void A_bullet_hurts_by_its_owner_ends_on_any_contact_and_keeps_its_first_direction() {

        Play();
        GameObject enemy = Spawn("Tara", -4, -2);
        Ballistics onPlayer = Shot("Player", Player.transform.position);
        Ballistics onEnemy = Shot("Enemy", enemy.transform.position);
        Ballistics onHazard = Shot("Player", Find<HMover>().transform.position);
        Run(1);
        Assert.True(onPlayer == null && onEnemy == null && onHazard == null);
        Assert.NotNull(Player);
        Assert.True(enemy != null);
        Assert.Equal(0, ScoreManager.curScore);

        Ballistics up = Shot("Player", new Vector3(-2, -2, 0));
        up.SetDirection(new Vector2(0, 1));
        up.SetDirection(new Vector2(1, 0));
        Run(5);
        Assert.Equal(-2f, up.transform.position.x);
        Assert.Equal(-1.2f, up.transform.position.y, 3);

        Shot("Enemy", Player.transform.position);
        Run(1);
        Assert.Null(Player);
    }
}
