using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds the game's scenes and prefabs from the scripts.
/// </summary>
public static class Scenes {

    public static void Register(Action<string> loaded = null) {

        Engine.Register("Intro", () => { Intro(); loaded?.Invoke("Intro"); });
        Engine.Register("TitleScreen", () => { TitleScreen(); loaded?.Invoke("TitleScreen"); });
        Engine.Register("Vaporwaves", () => { Vaporwaves(); loaded?.Invoke("Vaporwaves"); });
    }

    public static void Intro() {

        GameObject screen = new GameObject("Movie");
        screen.AddComponent<RawImage>();
        screen.AddComponent<PlayMovie>().movie = new MovieTexture { length = 3f };
    }

    public static void TitleScreen() {

        new GameObject("GameManager").AddComponent<GameManager>();
        new GameObject("Summoning").AddComponent<Summoning>().summon = Explosion();
    }

    public static void Vaporwaves() {

        GameObject explosion = Explosion();
        GameObject bullet = Engine.Prefab("Bullet");
        bullet.AddComponent<Ballistics>();
        Box(bullet, 0.2f, 0.2f, true);

        GameObject player = Place(new GameObject("Player"), 0, -2);
        player.tag = "Player";
        player.AddComponent<PlayerCharacter>().explosion = explosion;
        player.AddComponent<PlayerMovement>();
        player.AddComponent<PlayerSkill>();
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<CapsuleCollider2D>();
        player.AddComponent<Animator>().clipLength = 0.2f;
        // The gun sits outside the player's collider, on the side it faces.
        Child(player, "Gun", -0.8f, 0).AddComponent<PlayerOffense>().bullet = bullet;

        Place(new GameObject("Camera"), 0, 0).AddComponent<CameraController>();

        GameObject hud = new GameObject("HUD");
        hud.tag = "HUD";
        hud.AddComponent<Animator>();
        Text(hud, "Score").AddComponent<ScoreManager>();
        Text(hud, "HighScore").AddComponent<HighScoreManager>();
        Text(hud, "Wave").AddComponent<WaveCounter>();

        GameObject overlay = new GameObject("Overlay");
        overlay.AddComponent<SpriteRenderer>();
        overlay.AddComponent<HighNooner>();

        GameObject[] chasers = {
            Enemy<BubblemanCharacter, BubblemanMovement>(explosion), Enemy<DabcatCharacter, CatMovement>(explosion),
            Enemy<FurthingCharacter, FurthingMovement>(explosion), Enemy<DatboiCharacter, DatboiMovement>(explosion),
            Enemy<EgyptthingsCharacter, EgyptthingsMovement>(explosion), Enemy<HorseCharacter, HorseMovement>(explosion),
            Enemy<TaraCharacter, TaraMovement>(explosion)
        };
        GameObject delphinus = Enemy<DelphinusCharacter, DolphinMovement>(explosion);
        delphinus.AddComponent<Rigidbody2D>();
        GameObject doot = Enemy<DootCharacter, DootMovement>(explosion);
        Child(doot, "DootGun", 0.8f, 0).AddComponent<DootOffense>().bullet = bullet;
        GameObject[] flyers = { Enemy<DoggoCharacter, DoggoMovement>(explosion), doot, delphinus };
        GameObject[] land = new GameObject[10], sky = new GameObject[10];
        chasers.CopyTo(land, 0);
        flyers.CopyTo(land, 7);
        flyers.CopyTo(sky, 0);
        chasers.CopyTo(sky, 3);

        GameObject controller = new GameObject("GameController");
        controller.tag = "GameController";
        WaveManager waves = controller.AddComponent<WaveManager>();
        waves.spawnPoints = new[] {
            Spawner<LandSpawner>(controller, "LandSpawner", -9, -2, land), Spawner<LandSpawner>(controller, "LandSpawner", 9, -2, land),
            Spawner<SkySpawner>(controller, "SkySpawner", -9, 3, sky), Spawner<SkySpawner>(controller, "SkySpawner", 9, 3, sky),
            Spawner<GodSpawner>(controller, "GodSpawner", 0, 4, sky)
        };

        GameObject above = Box(Place(new GameObject("HMover"), 0, 1), 1, 1, true);
        above.AddComponent<Hazard>();
        above.AddComponent<HMover>();
        GameObject across = Box(Place(new GameObject("VMover"), 6, 0), 1, 1, true);
        across.AddComponent<Hazard>();
        across.AddComponent<VMover>();
        Box(Place(new GameObject("LeftEdge"), -12, 0), 1, 40, true).AddComponent<BulletDestroyer>();
        Box(Place(new GameObject("RightEdge"), 12, 0), 1, 40, true).AddComponent<BulletDestroyer>();
    }

    static GameObject Explosion() {

        GameObject explosion = Engine.Prefab("Explosion");
        explosion.AddComponent<Animator>().clipLength = 0.5f;
        explosion.AddComponent<Detonate>();
        return explosion;
    }

    static GameObject Enemy<TCharacter, TMovement>(GameObject explosion) where TCharacter : EnemyCharacter, new() where TMovement : EnemyMovement, new() {

        GameObject enemy = Engine.Prefab(typeof(TCharacter).Name.Replace("Character", ""));
        enemy.tag = "Enemy";
        enemy.AddComponent<TCharacter>().explosion = explosion;
        enemy.AddComponent<TMovement>();
        Box(enemy, 1, 1, false);
        return enemy;
    }

    static GameObject Spawner<T>(GameObject controller, string tag, float x, float y, GameObject[] spawns) where T : Spawner, new() {

        GameObject point = Child(controller, tag, x, y);
        point.tag = tag;
        point.AddComponent<T>().spawns = spawns;
        return point;
    }

    static GameObject Place(GameObject o, float x, float y) {

        o.transform.localPosition = new Vector3(x, y, 0);
        return o;
    }

    static GameObject Child(GameObject parent, string name, float x, float y) {

        GameObject child = Place(new GameObject(name), x, y);
        child.transform.parent = parent.transform;
        return child;
    }

    static GameObject Text(GameObject hud, string name) {

        GameObject text = Child(hud, name, 0, 0);
        text.AddComponent<Text>();
        return text;
    }

    static GameObject Box(GameObject o, float width, float height, bool trigger) {

        Collider2D box = o.AddComponent<Collider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return o;
    }
}
