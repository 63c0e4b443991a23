using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests
{
    static void Scene(int seed = 0)
    {
        Host.Reset("Level-3");
        Copies.All.Clear();
        Random.InitState(seed);
    }

    static GameObject Thing(string tag, bool trigger, float x = 0, bool body = false)
    {
        GameObject thing = new GameObject(tag) { tag = tag };
        thing.AddComponent<BoxCollider2D>().isTrigger = trigger;
        thing.transform.position = new Vector3(x, 0, 0);
        if (body)
        {
            thing.AddComponent<Rigidbody2D>();
        }
        return thing;
    }

    static T Add<T>(bool body = false, bool trigger = false, float x = 0) where T : Component
    {
        T c = Host.Add<T>();
        c.transform.position = new Vector3(x, 0, 0);
        if (body)
        {
            c.gameObject.AddComponent<Rigidbody2D>();
        }
        if (trigger)
        {
            c.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        }
        return c;
    }

    static Enemy_Life Enemy(float life)
    {
        Enemy_Life enemy = Add<Enemy_Life>(body: true);
        enemy.gameObject.AddComponent<BoxCollider2D>();
        enemy.Life = life;
        enemy.Die = Copies.Prefab("Die");
        return enemy;
    }

    [Fact]
    public void shots_bring_an_enemy_down_which_shakes_the_camera_and_shows_the_exit()
    {
        Scene();
        PlayerPrefs.SetInt("Hardnes", 1);
        GameManager gm = Host.Add<GameManager>();
        Camera_Manager camera = Host.Add<Camera_Manager>();
        Dead_manager exit = Host.Add<Dead_manager>();
        exit.spider = true;
        exit.Rooming.SetActive(false);
        Enemy_Life enemy = Enemy(10);
        enemy.Big = true;
        Host.Frame();
        Assert.Equal(50, enemy.Life);

        GameObject tir = Thing("Tir", false);
        Host.Frame();
        Assert.Equal(40, enemy.Life);
        Assert.False(tir);
        Thing("Tir_Lizer", false);
        Host.Run(0.12f);
        Assert.False(enemy);
        Assert.Equal(1, gm.enemy_dead);
        Assert.NotEmpty(Copies.Of("Die"));
        Assert.True(camera.Cam.GetCurrentAnimatorStateInfo(0).IsName("Tekan"));
        Assert.True(exit.Rooming.activeSelf);
    }

    [Theory]
    [InlineData(0, false, 100)]
    [InlineData(1, false, 120)]
    [InlineData(1, true, 140)]
    [InlineData(2, false, 95)]
    [InlineData(2, true, 85)]
    public void enemy_life_is_set_by_Hardnes(int hardnes, bool big, float life)
    {
        Scene();
        PlayerPrefs.SetInt("Hardnes", hardnes);
        Enemy_Life enemy = Enemy(100);
        enemy.Big = big;
        Host.Frame();
        Assert.Equal(life, enemy.Life);
    }

    [Theory]
    [InlineData("Tir", false, 90)]
    [InlineData("Tir", true, 90)]
    [InlineData("Tir_Lizer", false, 50)]
    [InlineData("Enfejar", false, 50)]
    [InlineData("Enfejar", true, 50)]
    [InlineData("Enfejar_mini", false, 70)]
    [InlineData("Enfejar_mini", true, 70)]
    [InlineData("Enfejar_Power", true, 40)]
    [InlineData("killer", true, 0)]
    [InlineData("Leh_kon", true, 0)]
    public void each_hitter_tag_takes_its_share_of_life(string tag, bool trigger, float life)
    {
        Scene();
        Enemy_Life enemy = Enemy(100);
        Host.Frame();
        Thing(tag, trigger);
        Host.Frame();
        Assert.Equal(life, enemy.Life);
    }

    [Fact]
    public void explosions_hurt_an_enemy_once_per_half_second()
    {
        Scene();
        Enemy_Life enemy = Enemy(200);
        Host.Run(0.5f);
        Thing("Enfejar", true);
        Host.Run(0.1f);
        Thing("Enfejar_mini", true);
        Host.Run(0.3f);
        Assert.Equal(150, enemy.Life);
        Host.Run(0.2f);
        Thing("Enfejar_mini", true);
        Host.Frame();
        Assert.Equal(120, enemy.Life);
        Host.Run(0.1f);
        Thing("Enfejar", true);
        Host.Frame();
        Assert.Equal(120, enemy.Life);
    }

    [Fact]
    public void chasers_follow_the_player_and_the_gunner_fires_the_way_it_faces()
    {
        Scene();
        Player player = Host.Add<Player>();
        player.enabled = false;
        player.location_enemy.position = new Vector3(20, 10, 0);
        Hoosh1 hoosh = Host.Add<Hoosh1>();
        Hoosh_masnolie2 gunner = Host.Add<Hoosh_masnolie2>();
        Balldar balldar = Host.Add<Balldar>();
        Fallow2 fallow = Host.Add<Fallow2>();
        enemy_fllow follower = Host.Add<enemy_fllow>();
        follower.Target = player.location_enemy;
        hoosh.Speed = gunner.Speed = balldar.Speed = fallow.Speed = follower.Speed = 0.5f;
        killer_shoter gun = Host.Add<killer_shoter>();
        gun.bullet_1 = Copies.Prefab("right");
        gun.bullet_2 = Copies.Prefab("left");
        Host.Run(1);
        foreach (Component chaser in new Component[] { hoosh, gunner, balldar, fallow, follower })
        {
            Assert.InRange(chaser.transform.position.x, 17, 23);
            Assert.InRange(chaser.transform.position.y, 7, 13);
        }
        Assert.True(hoosh.transform.localScale.x < 0);
        Assert.Equal(12, Copies.Of("left").Count);
        Assert.Empty(Copies.Of("right"));
    }

    [Fact]
    public void markers_turn_the_enemies_when_the_player_walks_through()
    {
        Scene();
        Host.Add<Player>().enabled = false;
        Hoosh1 hoosh = Add<Hoosh1>();
        Hoosh_masnolie2 gunner = Add<Hoosh_masnolie2>();
        Nano_hoosh nano = Add<Nano_hoosh>(body: true);
        nano.jumpforce2 = 5;
        Monster_Cov monster = Add<Monster_Cov>(body: true);
        Game_Play_ostad ostad = Add<Game_Play_ostad>(body: true);
        for (int kodom = 1; kodom <= 4; kodom++)
        {
            Add<Jahat_yab>(trigger: true, x: 50).Kodom = kodom;
        }
        Add<Jahat_yab_gameplay>(trigger: true, x: 50);
        Host.Frame();
        Assert.True(monster.transform.localScale.x < 0);

        Thing("Player", false, 50, body: true);
        Host.Frame();
        Host.Frame();
        Assert.True(hoosh.Rast && gunner.Rast && nano.Rast && monster.Rast && ostad.Rast);
        Assert.All(new Component[] { hoosh, gunner, monster, ostad }, e => Assert.True(e.transform.localScale.x > 0));
        Assert.True(nano.transform.localScale.x < 0 && nano.jumpforce2 < 0);
    }

    [Fact]
    public void the_monster_walks_and_stops_while_the_player_is_at_its_Hiter()
    {
        Scene(1);
        Monster_Cov monster = Add<Monster_Cov>(body: true);
        monster.Rast = true;
        monster.Speed = 3;
        Add<Hiter>(trigger: true, x: 50);
        Host.Run(3.5f);
        Assert.True(monster.Viros.GetBool("walk"));
        Assert.Equal(3, monster.GetComponent<Rigidbody2D>().velocity.x);

        GameObject hero = Thing("Player", false, 50, body: true);
        Host.Run(0.1f);
        Assert.True(monster.Viros.GetBool("Hit"));
        Assert.Equal(0, monster.GetComponent<Rigidbody2D>().velocity.x);
        hero.transform.position = new Vector3(-50, 0, 0);
        Host.Run(3);
        Assert.False(monster.Viros.GetBool("Hit"));
        Assert.Equal(2, monster.Add);
    }

    [Fact]
    public void a_monster_held_at_its_Hiter_reacts_once_at_a_time_then_runs_one_pattern()
    {
        Scene(1);
        Monster_Cov monster = Add<Monster_Cov>(body: true);
        monster.Tir = monster.Tir2 = Copies.Prefab("Tir");
        monster.Egg = Copies.Prefab("Egg");
        Add<Hiter>(trigger: true, x: 50);
        Host.Frame();
        GameObject hero = Thing("Player", false, 50, body: true);
        Host.Run(10);
        hero.transform.position = new Vector3(-50, 0, 0);
        int before = Copies.All.Count;
        Host.Run(13);
        Assert.InRange(Copies.All.Count - before, 1, 5);
    }

    [Fact]
    public void patrollers_turn_at_Distroyer_and_Naghel_blows_up_on_the_player()
    {
        Scene();
        Host.Add<GameManager>();
        Life_Line life = Host.Add<Life_Line>();
        life.Life = 100;
        Hoosh_Parande bird = Add<Hoosh_Parande>(body: true, trigger: true);
        Hoosh_Naghel naghel = Add<Hoosh_Naghel>(body: true, trigger: true);
        naghel.Speed = -15;
        naghel.Gaz = Copies.Prefab("Gaz");
        Thing("Distroyer", true, -10);
        Thing("Player", false, 10);
        Host.Run(0.7f);
        Assert.Equal(15, naghel.Speed);
        Assert.Equal(15, bird.Speed);
        Assert.True(bird.transform.localScale.x < 0 && naghel.transform.localScale.x < 0);
        Assert.True(naghel.partic2.activeSelf && !naghel.partic1.activeSelf);
        Host.Run(1.3f);
        Assert.False(naghel);
        Assert.Single(Copies.Of("Gaz"));
        Assert.Equal(80, life.Life);
    }

    [Fact]
    public void nano_plays_Par_with_every_hop()
    {
        Scene();
        Nano_hoosh nano = Add<Nano_hoosh>(body: true);
        Rigidbody2D body = nano.GetComponent<Rigidbody2D>();
        nano.jumpforce = 8;
        nano.jumpforce2 = 3;
        int hops = 0;
        for (int frame = 0; frame < 1000; frame++)
        {
            // The hop clip has ended and the body has landed before each frame.
            nano.Viros.Play("Ist");
            body.velocity = Vector2.zero;
            Host.Frame();
            bool hop = body.velocity.y != 0;
            Assert.Equal(hop, nano.Viros.GetCurrentAnimatorStateInfo(0).IsName("Par"));
            hops += hop ? 1 : 0;
        }
        Assert.InRange(hops, 8, 12);
    }

    [Fact]
    public void spawners_spawn_on_their_timers()
    {
        Scene();
        Tolid_ghar cave = Host.Add<Tolid_ghar>();
        cave.Time = 2;
        cave.Abr = Copies.Prefab("Abr");
        Host.Add<Bomb_Andaz>().Bomb = Copies.Prefab("Bomb");
        Host.Add<Kandoo>().effect = Copies.Prefab("Kandoo");
        Marcoo marcoo = Host.Add<Marcoo>();
        marcoo.Miin = marcoo.Egg = Copies.Prefab("Miin");
        Egg egg = Host.Add<Egg>();
        egg.Level_egg = 1;
        egg.Bache_cov = Copies.Prefab("Bache_cov");
        Enemi_Box boxes = Host.Add<Enemi_Box>();
        boxes.Box3.SetActive(false);
        boxes.Hard_Box.SetActive(false);
        Host.Run(9.5f);
        Assert.Equal(4, Copies.Of("Abr").Count);
        Assert.Single(Copies.Of("Bache_cov"));
        Assert.All(new[] { "Bomb", "Kandoo", "Miin" }, name => Assert.NotEmpty(Copies.Of(name)));
        Assert.True(boxes.Box3.activeSelf);
        Assert.False(boxes.Hard_Box.activeSelf);
    }

    [Fact]
    public void an_egg_hatches_at_most_four_times()
    {
        Scene(1);
        Egg egg = Host.Add<Egg>();
        egg.Level_egg = 3;
        egg.Normal = 3;
        egg.Parande_cov = Copies.Prefab("Parande_cov");
        Host.Run(60);
        Assert.Single(Copies.Of("Parande_cov"));
        Assert.Equal(5, egg.Normal);
    }

    [Theory]
    [InlineData(1, "Box_Bache")]
    [InlineData(2, "Box_Killer")]
    [InlineData(3, "Box_Naghel")]
    public void the_ambush_trigger_spawns_the_pair_of_its_level_once(int level, string box)
    {
        Scene();
        GiveMeEnemis ambush = Add<GiveMeEnemis>(trigger: true);
        ambush.Level = level;
        foreach (string name in new[] { "Box_Bache", "Box_Killer", "Box_Naghel" })
        {
            typeof(GiveMeEnemis).GetField(name).SetValue(ambush, Copies.Prefab(name));
        }
        Thing("Player", false, body: true);
        Host.Run(0.1f);
        Assert.Equal(2, Copies.Of(box).Count);
        Assert.Equal(2, Copies.All.Count);
        Assert.False(ambush);
    }

    [Fact]
    public void enemy_bullets_fly_until_a_wall_removes_them()
    {
        Scene();
        GameObject bullet = Copies.Prefab("Bullet");
        bullet.AddComponent<Rigidbody2D>();
        bullet.AddComponent<BoxCollider2D>();
        Enemy_Bullet fly = bullet.AddComponent<Enemy_Bullet>();
        fly.Speed = -10;
        fly.Makan = bullet.transform;
        fly.Atash = Copies.Prefab("Atash");
        Host.Add<NPC_bullet>().Bullet = bullet;
        Thing("Wall", true, -5);
        Host.Run(1);
        List<GameObject> shots = Copies.Of("Bullet");
        Assert.InRange(shots.Count, 10, 12);
        Assert.All(shots.Where(shot => shot), shot => Assert.InRange(shot.transform.position.x, -5.6f, 0));
        Assert.NotEmpty(Copies.Of("Atash"));
        Assert.Equal(shots.Count(shot => !shot), Copies.Of("Atash").Count);
    }
}
