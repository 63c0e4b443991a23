using System.Linq;
using UnityEngine;
using Xunit;

public class BossTests
{
    /// <summary>
    /// Seed 7 fixes the boss's random picks. Copies.All is emptied so spawn counts do not carry
    /// over between tests.
    /// </summary>
    static T Scene<T>() where T : Component
    {
        Host.Reset("Boss");
        Random.InitState(7);
        Copies.All.Clear();
        return Host.Add<T>();
    }

    /// <summary>
    /// Tests place zones at 0, 5 and 10, so a hit box placed on one is taken to miss the others.
    /// </summary>
    static T Zone<T>(float x = 0) where T : Component
    {
        T c = Host.Add<T>();
        c.transform.position = new Vector3(x, 0, 0);
        c.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        return c;
    }

    /// <summary>
    /// The Rigidbody2D makes Host report the contact, as the zones carry none.
    /// </summary>
    static GameObject Box(Component at, string tag)
    {
        GameObject go = new GameObject(tag) { tag = tag };
        go.transform.position = at.transform.position;
        go.AddComponent<BoxCollider2D>();
        go.AddComponent<Rigidbody2D>();
        if (tag == "bomb")
        {
            Host.Wire(go.AddComponent<Power_Player>());
        }
        return go;
    }

    // Each hit is a new object placed on the hit box for one frame.
    static void Hit(Component at, string tag, int times = 1)
    {
        for (int i = 0; i < times; i++)
        {
            GameObject go = Box(at, tag);
            Host.Frame();
            // Host skips inactive colliders, so the next frame ends the contact. A new box each
            // time gives a fresh enter rather than a stay.
            go.SetActive(false);
        }
    }

    static bool Playing(Animator a, string state) => a.GetCurrentAnimatorStateInfo(0).IsName(state);

    static Monster_bos Monster()
    {
        Monster_bos bos = Scene<Monster_bos>();
        bos.gameObject.AddComponent<Rigidbody2D>();
        // Tests read -10 back as the walk velocity and as the speed restored after a stun.
        bos.Speed_walk = -10;
        return bos;
    }

    [Fact]
    public void the_boss_attacks_sleeps_and_four_hits_asleep_show_Done()
    {
        bos_life bos = Scene<bos_life>();
        bos.Boos_Life = 200;
        bos.Done.SetActive(false);
        life_dast head = Zone<life_dast>();
        head.sar = true;
        life_dast body = Zone<life_dast>(5);
        Host.Frame();
        Assert.Contains(true, new[] { "mosht_zan", "eye", "viros", "hard", "bomb" }.Select(bos.Self.GetBool));
        for (int round = 1; round <= 4; round++)
        {
            // A head shot takes 5 (see the theory below), so 40 shots take 200 to exactly 0 and
            // the boss sleeps. The 22 s run then outlasts the 15 s sleep.
            Hit(head, "Tir", 40);
            Host.Frame();
            Assert.True(bos.khab && bos.Self.GetBool("khab"));
            Hit(body, "Hiter");
            Assert.Equal(round, bos.Die_level);
            Host.Run(22);
        }
        Assert.True(bos.Done.activeSelf);
    }

    [Theory]
    [InlineData("Tir", false, false, 197.5f)]
    [InlineData("Tir", true, false, 195f)]
    [InlineData("Tir", false, true, 200f)]
    [InlineData("Hiter", false, false, 200f)]
    [InlineData("bomb", true, false, 185f)]
    public void hits_take_life_from_the_awake_boss_only(string tag, bool sar, bool khab, float life)
    {
        bos_life bos = Scene<bos_life>();
        bos.Boos_Life = 200;
        bos.khab = khab;
        life_dast box = Zone<life_dast>();
        box.sar = sar;
        Host.Frame();
        Hit(box, tag);
        Assert.Equal(life, bos.Boos_Life);
        Assert.Equal(0, bos.Die_level);
    }

    [Fact]
    public void out_of_life_the_boss_sleeps_15_s_and_wakes_at_200()
    {
        bos_life bos = Scene<bos_life>();
        // The boss is asleep for 15 s from the start: still asleep at 14.9 s, and awake at 200 by
        // 15.1 s.
        Host.Run(14.9f);
        Assert.True(bos.khab);
        Host.Run(0.2f);
        Assert.True(!bos.khab && bos.Boos_Life == 200 && bos.Self.GetBool("wake"));
    }

    [Fact]
    public void at_exactly_300_the_boss_rages_and_sleeps()
    {
        bos_life bos = Scene<bos_life>();
        // One body shot of 2.5 lands exactly on 300.
        bos.Boos_Life = 302.5f;
        bos.zakhm2.SetActive(false);
        life_dast box = Zone<life_dast>();
        Host.Frame();
        Hit(box, "Tir");
        Host.Run(0.04f);
        Assert.True(bos.khab && bos.zakhm2.activeSelf);
        Assert.Equal(3, bos.Self.GetInteger("mosht"));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void every_third_tail_shot_plays_tig_while_asleep(bool khab)
    {
        bos_life bos = Scene<bos_life>();
        bos.Boos_Life = 200;
        bos.khab = khab;
        Tige tail = Zone<Tige>();
        Hit(tail, "Tir", 2);
        Assert.False(Playing(tail.self, "tig"));
        Hit(tail, "Tir");
        Host.Frame();
        Assert.Equal(khab, Playing(tail.self, "tig"));
    }

    [Fact]
    public void shots_and_bombs_drop_the_shield_and_three_barrels_show_Done()
    {
        Monster_bos bos = Monster();
        bos.zereh = true;
        Monster_life life = Zone<Monster_life>(5);
        life.life = 200;
        Monster_ded ded = Zone<Monster_ded>(10);
        ded.done.SetActive(false);
        Host.Frame();
        Hit(ded, "boshke");
        Assert.True(ded.blod3.activeSelf);
        // After the first barrel, each of three rounds drops the shield with 5 bombs and 5 shots.
        // A barrel then raises it and refills life to 200.
        for (int bar = 3; bar > 0; bar--)
        {
            Hit(life, "bomb", 5);
            Hit(life, "Tir", 5);
            Host.Frame();
            Assert.False(bos.zereh);
            Hit(ded, "boshke");
            Assert.True(bos.zereh);
            Assert.Equal(200, life.life);
        }
        Host.Frame();
        Assert.True(ded.done.activeSelf);
    }

    [Theory]
    [InlineData(105, 100, true, false)]
    [InlineData(3, 0, false, true)]
    public void shots_wear_the_shield_down(int start, int left, bool cracked, bool down)
    {
        Monster_bos bos = Monster();
        bos.zereh = true;
        Monster_life life = Zone<Monster_life>(5);
        life.life = start;
        Host.Frame();
        Hit(life, "Tir");
        Host.Frame();
        Assert.Equal(left, life.life);
        Assert.Equal(cracked, life.zereh_body.GetBool("zereh"));
        Assert.Equal(down, !bos.zereh);
    }

    [Fact]
    public void a_touch_plays_a_hit_then_the_boss_fires_and_walks()
    {
        Monster_bos bos = Monster();
        Hiter_Monster zone = Zone<Hiter_Monster>();
        Host.Frame();
        Hit(zone, "Player");
        Host.Frame();
        Assert.True(bos.Hit && (bos.self.GetBool("Hit") || bos.self.GetBool("Hit2")));
        Host.Run(1);
        Assert.False(bos.Hit);
        Assert.True(bos.self.GetBool("Fire") || bos.self.GetBool("Fire2"));
        // After 7 s in all, the boss walks again at Speed_walk.
        Host.Run(6);
        Assert.Equal(-10, bos.GetComponent<Rigidbody2D>().velocity.x);
    }

    [Fact]
    public void each_touch_turns_the_boss_and_its_volley()
    {
        Monster_bos bos = Monster();
        bos.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        bos.bulet_chap = Copies.Prefab("chap");
        bos.bulet_rast = Copies.Prefab("rast");
        Host.Frame();
        // After two touches the boss is expected to face right, with scale x -1 and its speed
        // turned from -10 to 10, and to fire only rast copies.
        Hit(bos, "Player");
        Hit(bos, "Player");
        Assert.True(bos.Rast && !bos.Chap);
        Host.Frame();
        Assert.Equal(-1, bos.transform.localScale.x);
        Assert.Equal(10, bos.Speed_walk);
        Host.Run(10);
        Assert.NotEmpty(Copies.Of("rast"));
        Assert.Empty(Copies.Of("chap"));
    }

    [Fact]
    public void a_blast_on_the_wall_stuns_the_boss_for_25_s()
    {
        Monster_bos bos = Monster();
        bos.Chap = true;
        Divar_Monster wall = Zone<Divar_Monster>(5);
        Host.Frame();
        Hit(wall, "Enfejar_P");
        Host.Frame();
        Assert.True(bos.self.GetBool("Gir") && Playing(wall.self, "Divaroo"));
        Assert.Equal(0, bos.Speed_walk);
        // At 24.9 s the boss is still stunned; by 25.1 s it is awake with the speed back at -10.
        Host.Run(24.9f);
        Assert.True(bos.Gir);
        Host.Run(0.2f);
        Assert.True(!bos.Gir && bos.Speed_walk == -10);
    }

    [Fact]
    public void weak_point_hits_take_four_stages_to_Done()
    {
        ILU_bos ilu = Scene<ILU_bos>();
        ilu.Bos_life = 500;
        ilu.Done.SetActive(false);
        Abelisc weak = Zone<Abelisc>();
        weak.ilo = ilu.self;
        Host.Frame();
        foreach (GameObject bar in new[] { ilu.blod1, ilu.blod2, ilu.blod3, ilu.blod4 })
        {
            Hit(weak, "Enfejar_Power", 6);
            Hit(weak, "Tir");
            Host.Run(0.04f);
            Assert.False(bar.activeSelf);
        }
        Host.Frame();
        Assert.True(ilu.Done.activeSelf);
    }

    [Theory]
    [InlineData(60, 0, false, 500, null)]
    [InlineData(61, 0, false, 400, "abelisc")]
    [InlineData(1, 6, true, 400, "1")]
    public void the_weak_point_breaks_after_more_than_60(int shots, int blasts, bool golab, int life, string state)
    {
        ILU_bos ilu = Scene<ILU_bos>();
        ilu.Bos_life = 500;
        Abelisc weak = Zone<Abelisc>();
        weak.golab = golab;
        Hit(weak, "Enfejar_Power", blasts);
        Hit(weak, "Tir", shots);
        Assert.Equal(life, ilu.Bos_life);
        Assert.Equal(state != null, weak.ilo.GetBool("fire"));
        Assert.True(state == null || Playing(weak.self, state));
    }

    [Fact]
    public void the_first_stage_lights_the_flame_on_the_player_side()
    {
        ILU_bos ilu = Scene<ILU_bos>();
        ilu.Bos_life = 400;
        ilu.Atash_rast.SetActive(false);
        Ilo_Jahat_yab zone = Zone<Ilo_Jahat_yab>();
        Host.Frame();
        Hit(zone, "Player");
        Assert.True(ilu.chap);
        // By 4.1 s, rast is expected to replace chap and light Atash_rast.
        Host.Run(4.1f);
        Assert.True(ilu.rast && ilu.self.GetBool("rast") && !ilu.chap);
        Assert.True(ilu.Atash_rast.activeSelf && !ilu.Atash_chap.activeSelf);
    }

    [Fact]
    public void after_the_fire_phase_one_attack_loop_spawns_at_most_every_7_seconds()
    {
        ILU_bos ilu = Scene<ILU_bos>();
        ilu.Killer = Copies.Prefab("Killer");
        ilu.nano_pack = Copies.Prefab("nano_pack");
        ilu.Bos_life = 400;
        Host.Run(4.1f);
        var spawns = new System.Collections.Generic.List<float>();
        // 3000 frames of 0.02 s is 60 s. The 6.99 bound leaves room for float error on a 7 s gap.
        for (int frame = 0; frame < 3000; frame++)
        {
            int before = Copies.All.Count;
            Host.Frame();
            if (Copies.All.Count > before)
            {
                spawns.Add(frame * 0.02f);
            }
        }
        Assert.All(spawns.Zip(spawns.Skip(1), (a, b) => b - a), gap => Assert.True(gap > 6.99f));
    }

    [Theory]
    [InlineData(true, false, true)]
    [InlineData(false, true, true)]
    [InlineData(false, false, false)]
    public void the_eye_opens_while_the_player_is_above(bool upRast, bool upChap, bool eye)
    {
        ILU_bos ilu = Scene<ILU_bos>();
        Jahat_Iilo zone = Zone<Jahat_Iilo>();
        zone.up_rast = upRast;
        zone.up_chap = upChap;
        Host.Frame();
        Hit(zone, "Player");
        Assert.Equal(eye, ilu.self.GetBool("eye"));
        Host.Frame();
        Assert.False(ilu.self.GetBool("eye"));
    }

    [Fact]
    public void the_boss_flees_and_refills_twice_and_the_third_death_shows_Done()
    {
        Ugly_boss boss = Scene<Ugly_boss>();
        Ugly_boss_life life = Zone<Ugly_boss_life>();
        // Life 10 falls to 5 shots. The first refill is 250 and the second 300.
        life.life = 10;
        life.Done.SetActive(false);
        Host.Frame();
        Hit(life, "Tir", 5);
        Host.Run(0.04f);
        Assert.True(!life.blood3.activeSelf && life.life == 250 && boss.self.GetBool("run"));
        Host.Run(11.1f);
        Hit(life, "Enfejar_Power", 13);
        Host.Run(0.04f);
        Assert.True(!life.blood2.activeSelf && life.life == 300 && boss.self.GetBool("run"));
        Host.Run(11.1f);
        Hit(life, "Enfejar_Power", 15);
        Host.Frame();
        Assert.True(life.Done.activeSelf);
    }

    [Fact]
    public void on_Hard_the_second_refill_is_450()
    {
        Scene<Ugly_boss>();
        // This is set after Scene, whose Reset clears PlayerPrefs. Hard raises the second refill
        // from 300 to 450.
        PlayerPrefs.SetInt("Hardnes", 1);
        Ugly_boss_life life = Host.Add<Ugly_boss_life>();
        life.life = 1;
        Host.Frame();
        life.level_die = 1;
        life.life = 0;
        Host.Run(0.04f);
        Assert.Equal(450, life.life);
    }

    [Fact]
    public void fleeing_the_boss_throws_blasts_at_the_player()
    {
        Ugly_boss boss = Scene<Ugly_boss>();
        boss.enfj = Copies.Prefab("enfj");
        boss.Loc_player.position = new Vector3(7, 0, 0);
        Host.Frame();
        boss.farar = true;
        Host.Frame();
        Assert.True(boss.self.GetBool("run"));
        // 3.1 s brings the first blast, placed at the player's x of 7. The next 400 frames (8 s)
        // show no fire and end the flight.
        Host.Run(3.1f);
        Assert.Equal(7, Copies.Of("enfj")[0].transform.position.x);
        for (int frame = 0; frame < 400; frame++)
        {
            Host.Frame();
            Assert.False(boss.self.GetBool("fire1") || boss.self.GetBool("fire2") || boss.self.GetBool("fire3"));
        }
        Assert.False(boss.farar || boss.self.GetBool("run"));
        Assert.Equal(1, boss.adding);
    }
}
