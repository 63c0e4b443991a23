/*
 * Covers level-scene behaviour that runs through GameManager.VazBazi: cutscene boxes, camera
 * switches, dialogue, the click-to-walk Ixravia hero and its Sendkey objects, reward crates,
 * breakable boxes and the factory. Level resets to the Level scene, clears Copies.All and keeps
 * the new GameManager in the static Gm, so Gm is current only after Level runs, whether called
 * directly or through Hero. Body attaches a collider, adding a rigidbody only to solid ones, so
 * contacts come from a trigger meeting a tagged solid body. Copies.All is read to see which prefab
 * copies spawners created.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests
{
    /// <summary>
    /// Static and shared by every test, reassigned on each Level call.
    /// </summary>
    static GameManager Gm;

    static void Level()
    {
        Host.Reset("Level");
        Copies.All.Clear();
        Gm = Host.Add<GameManager>();
    }

    /// <summary>
    /// size sets a square collider. A trigger gets no Rigidbody2D, so a trigger Body reports
    /// contact only against a solid Body.
    /// </summary>
    static GameObject Body(GameObject go, bool trigger, float size = 1)
    {
        BoxCollider2D c = go.AddComponent<BoxCollider2D>();
        c.isTrigger = trigger;
        c.size = new Vector2(size, size);
        if (!trigger)
        {
            go.AddComponent<Rigidbody2D>();
        }
        return go;
    }

    static GameObject Tagged(string tag) => Body(new GameObject(tag) { tag = tag }, false);

    static bool[] On(params GameObject[] objects) => objects.Select(o => o.activeSelf).ToArray();

    /// <summary>
    /// Clicks at world x with y 0.
    /// </summary>
    static void Tap(float x) => Host.Click(new Vector3(x, 0, 0));

    [Fact]
    public void a_cutscene_trigger_shows_the_fakes_and_returns_to_InGame_after_its_time()
    {
        // With Time 3, InCutsean starts at once: the player, CanV and Dorbin hide, the three fakes
        // show and Righter is cleared. The state is still InCutsean at 2.9 s and InGame by 3.1 s,
        // with everything swapped back and the box destroyed.
        Level();
        Player player = Host.Add<Player>();
        player.enabled = false;
        player.Righter = true;
        player.tag = "Player";
        Body(player.gameObject, false);
        Cutsean_Box box = Host.Add<Cutsean_Box>();
        box.Time = 3;
        box.Player = player.gameObject;
        Body(box.gameObject, true);
        GameObject[] fakes = { box.CanV_Fake, box.Dorbin_Fake, box.All };
        foreach (GameObject fake in fakes)
        {
            fake.SetActive(false);
        }
        Host.Frame();
        Assert.Equal(GameState.InCutsean, Gm.VazBazi);
        Assert.Equal(new[] { false, false, false, true, true, true }, On(player.gameObject, box.CanV, box.Dorbin).Concat(On(fakes)));
        Assert.False(player.Righter);
        Host.Run(2.9f);
        Assert.Equal(GameState.InCutsean, Gm.VazBazi);
        Host.Run(0.2f);
        Assert.Equal(GameState.InGame, Gm.VazBazi);
        Assert.Equal(new[] { true, true, true, false, false, false }, On(player.gameObject, box.CanV, box.Dorbin).Concat(On(fakes)));
        Assert.False(box);
    }

    [Fact]
    public void with_Skip_the_second_click_ends_the_cutscene_and_brings_back_what_Remove_hid()
    {
        // With Skip, Remove and Nabod set and Time 9, entering the box hides removing and the
        // player. The first tap leaves the cutscene running. The second ends it well before 9 s,
        // restores both objects and destroys the box.
        Level();
        Cutsean_Box box = Host.Add<Cutsean_Box>();
        box.Skip = box.Remove = box.Nabod = true;
        box.Time = 9;
        Body(box.gameObject, true);
        box.Player = Tagged("Player");
        Host.Frame();
        Assert.False(box.removing.activeSelf || box.Player.activeSelf);
        Tap(0);
        Host.Frame();
        Assert.Equal(GameState.InCutsean, Gm.VazBazi);
        Tap(0);
        Host.Frame();
        Assert.Equal(GameState.InGame, Gm.VazBazi);
        Assert.True(box.removing.activeSelf && box.Player.activeSelf && !box);
    }

    [Fact]
    public void the_second_camera_shows_for_Timer_then_play_resumes()
    {
        // With Timer 2, Camera_Two replaces Camera_One under InCutsean, and after 2 s the cameras
        // swap back under InGame.
        Level();
        Camera_2 cam = Host.Add<Camera_2>();
        cam.Timer = 2;
        Host.Frame();
        Assert.Equal(GameState.InCutsean, Gm.VazBazi);
        Assert.Equal(new[] { false, true }, On(cam.Camera_One, cam.Camera_Two));
        Host.Run(2);
        Assert.Equal(GameState.InGame, Gm.VazBazi);
        Assert.Equal(new[] { true, false }, On(cam.Camera_One, cam.Camera_Two));
    }

    [Fact]
    public void Skip_zan_shows_the_skip_control_on_the_third_click_and_Skiping_flips_its_flags()
    {
        // skiper stays hidden before each of the first three taps and shows after the third. toch
        // then alternates the animator bools 1 and 2, setting 1 first.
        Level();
        Skip_zan zan = Host.Add<Skip_zan>();
        zan.skiper.SetActive(false);
        Skiping skiping = Host.Add<Skiping>();
        for (int i = 0; i < 3; i++)
        {
            Assert.False(zan.skiper.activeSelf);
            Tap(0);
            Host.Frame();
        }
        Assert.True(zan.skiper.activeSelf);
        skiping.toch();
        Assert.True(skiping.self.GetBool("1") && !skiping.self.GetBool("2"));
        skiping.toch();
        Assert.True(skiping.self.GetBool("2") && !skiping.self.GetBool("1"));
    }

    [Fact]
    public void each_SND_shows_the_next_line_for_2_s_and_wraps()
    {
        // With lines a and b, the first SND shows a. The second, at 1.5 s, shows b and restarts
        // the 2 s box timer, so DialogeBox is still open at 3.4 s and closed by 3.6 s. The third
        // SND wraps back to a.
        Level();
        Getdialog dialog = Host.Add<Getdialog>();
        SendDialoge say = Host.Add<SendDialoge>();
        say.MyDialoge = new[] { "a", "b" };
        Host.Frame();
        say.SND();
        Host.Run(1.5f);
        say.SND();
        Assert.Equal("b", dialog.TxtBox.text);
        Host.Run(1.9f);
        Assert.True(dialog.DialogeBox.activeSelf);
        Host.Run(0.2f);
        Assert.False(dialog.DialogeBox.activeSelf);
        say.SND();
        Assert.Equal("a", dialog.TxtBox.text);
    }

    /// <summary>
    /// Camera.main finds the MainCamera-tagged camera. The hero gets Speed 5, a solid body and an
    /// Animator.
    /// </summary>
    static Ixravia Hero()
    {
        Level();
        new GameObject("cam") { tag = "MainCamera" }.AddComponent<Camera>();
        Ixravia hero = Host.Add<Ixravia>();
        hero.Speed = 5;
        Body(hero.gameObject, false).AddComponent<Animator>();
        return hero;
    }

    /// <summary>
    /// Puts a tagged Sendkey trigger of size 4 at x 5, spanning 3 to 7. Tapping at 6.5 lands on it,
    /// the hero walks for 1 s, and the same spot is tapped again.
    /// </summary>
    static (Ixravia, Sendkey) WalkTo(string tag)
    {
        Ixravia hero = Hero();
        Host.Add<GetKey>();
        Host.Add<Getdialog>();
        Sendkey thing = Host.Add<Sendkey>();
        thing.tag = tag;
        thing.Ixravia = hero.GetComponent<Animator>();
        thing.gameObject.AddComponent<SendDialoge>().MyDialoge = new[] { "hi" };
        Body(thing.gameObject, true, 4).transform.position = new Vector3(5, 0, 0);
        Tap(6.5f);
        Host.Run(1);
        Tap(6.5f);
        return (hero, thing);
    }

    [Fact]
    public void a_click_walks_the_hero_to_an_item_and_a_second_click_shows_its_line()
    {
        var (hero, item) = WalkTo("Iteam");
        // The hero stops on touching the trigger's left edge at 3, not at 6.5. With its own
        // half-width of 0.5, its centre ends between 2.5 and 3.
        Assert.InRange(hero.transform.position.x, 2.5f, 3);
        Assert.True(hero.PlayerInIteam);
        Host.Frame();
        Assert.Equal(GameState.InCutsean, Gm.VazBazi);
        Assert.Equal("hi", Object.FindObjectOfType<Getdialog>().TxtBox.text);
        // Sendkey drives the hero's Animator, passed in as thing.Ixravia, into Seen.
        Assert.True(hero.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Seen"));
        Host.Run(2);
        Assert.Equal(GameState.InGame, Gm.VazBazi);
    }

    [Theory]
    [InlineData("Door", "Wall")]
    [InlineData("sabz", "girfaal")]
    [InlineData("Key", "toch")]
    [InlineData("Key2", "Wall")]
    [InlineData("Key3", null)]
    [InlineData("Key5", "girfaal")]
    public void a_second_click_runs_the_objects_Sendkey_routine_and_play_resumes(string tag, string hidden)
    {
        // Each tag's routine must finish within 5.1 s and return to InGame. hidden names the
        // Sendkey field expected to be inactive afterwards, and Key3, with null, checks only the
        // state.
        var (hero, thing) = WalkTo(tag);
        Host.Frame();
        Assert.Equal(GameState.InCutsean, Gm.VazBazi);
        Host.Run(5.1f);
        Assert.Equal(GameState.InGame, Gm.VazBazi);
        // The field is read by name through reflection.
        Assert.True(hidden == null || !((GameObject)typeof(Sendkey).GetField(hidden).GetValue(thing)).activeSelf);
    }

    [Theory]
    [InlineData(3)]
    [InlineData(-3)]
    public void a_click_on_empty_ground_walks_the_hero_there_facing_it(float x)
    {
        // Tapping at x 3 or -3 walks the hero at Speed 5 for 1 s. Scaling by x/3 folds both sides
        // into one range: the hero ends 3 to 3.11 units out, faces the tap because localScale.x
        // has the sign of x, and has Walk cleared.
        Ixravia hero = Hero();
        Tap(x);
        Host.Run(1);
        Assert.InRange(hero.transform.position.x * x / 3, 3, 3.11f);
        Assert.True(hero.transform.localScale.x * x > 0);
        Assert.False(hero.GetComponent<Animator>().GetBool("Walk"));
    }

    [Fact]
    public void the_T_trigger_puts_the_hero_at_xpose_ypose()
    {
        // Contact with the untagged trigger object named T moves the hero to (xpose, ypose), here
        // (7, 3).
        Ixravia hero = Hero();
        hero.Self = hero.gameObject;
        hero.xpose = 7;
        hero.ypose = 3;
        Body(new GameObject("T"), true);
        Host.Frame();
        Assert.Equal(new Vector3(7, 3, 0), hero.transform.position);
    }

    [Fact]
    public void touching_a_crate_and_opening_it_gives_one_reward_after_1_s()
    {
        // Touching the crate shows Toch_btn and hides Shot_btn. Two toch_Armo calls still give one
        // reward after a 1 s pause, and Add_power shows Power while the buttons swap.
        Level();
        Life_Line life = Host.Add<Life_Line>();
        life.Life = 50;
        Armo_Box box = Host.Add<Armo_Box>();
        Body(box.gameObject, true);
        Tagged("Player");
        Host.Frame();
        Assert.Equal(new[] { true, false }, On(box.Toch_btn, box.Shot_btn));
        box.toch_Armo();
        box.toch_Armo();
        Assert.Equal(GameState.InCutsean, Gm.VazBazi);
        Host.Run(1);
        Assert.Equal(GameState.InGame, Gm.VazBazi);
        int power = PlayerPrefs.GetInt("Power"), ability = PlayerPrefs.GetInt("Ability");
        // The reward must be one of four Power, Ability and life-gain combinations, and life rises
        // by 100 only with Power 1 and Ability 1.
        Assert.Contains((power, ability, life.Life - 50), new[] { (1, 2, 0), (2, 1, 0), (1, 1, 100), (2, 3, 0) });
        Assert.Equal(power + "", box.Add_power.text);
        Assert.Equal(new[] { false, true }, On(box.Toch_btn, box.Shot_btn));
    }

    [Fact]
    public void the_medical_crate_gives_life_and_Daro_from_its_table()
    {
        // Across 30 seeds of UnityEngine.Random, the outcomes must be exactly these four (life
        // gain, Daro) pairs. Any pair outside the table, or a table entry no seed reaches, fails
        // the test.
        var seen = new HashSet<(int, int)>();
        for (int seed = 0; seed < 30; seed++)
        {
            Level();
            UnityEngine.Random.InitState(seed);
            Life_Line life = Host.Add<Life_Line>();
            life.Life = 10;
            Help_Box box = Host.Add<Help_Box>();
            Host.Frame();
            box.toch();
            Host.Run(1);
            Assert.Equal(PlayerPrefs.GetInt("Daro") + "", box.Add.text);
            seen.Add((life.Life - 10, PlayerPrefs.GetInt("Daro")));
        }
        Assert.Equal(new HashSet<(int, int)> { (20, 2), (60, 1), (10, 1), (10, 3) }, seen);
    }

    /// <summary>
    /// Each shot is a new solid Tir-tagged body at the origin, given one frame to touch the box.
    /// </summary>
    static void Shoot(int times)
    {
        for (int i = 0; i < times; i++)
        {
            Tagged("Tir");
            Host.Frame();
        }
    }

    [Fact]
    public void the_fourth_shot_breaks_an_armour_box_into_fire_and_a_drop()
    {
        // Three shots drop nothing. The fourth breaks the box within 0.06 s: ghate shows and the
        // box is destroyed.
        Level();
        Tode_Armo box = Host.Add<Tode_Armo>();
        box.ok = box.tike = true;
        box.ghate.SetActive(false);
        box.Atash = Copies.Prefab("Atash");
        box.Bomb = Copies.Prefab("Bomb");
        box.separ = Copies.Prefab("separ");
        box.Daroo = Copies.Prefab("Daroo");
        Body(box.gameObject, true);
        Shoot(3);
        Host.Frame();
        Assert.Empty(Copies.All);
        Shoot(1);
        Host.Run(0.06f);
        Assert.True(box.ghate.activeSelf && !box);
        // Names are stripped of (Clone) and sorted, so drop order does not matter. The expected
        // drops are two Atash with a Bomb and a separ, or two Atash with a Daroo.
        string drops = string.Join(" ", Copies.All.Select(d => d.name.Replace("(Clone)", "")).OrderBy(n => n));
        Assert.Contains(drops, new[] { "Atash Atash Bomb separ", "Atash Atash Daroo" });
    }

    [Fact]
    public void four_shots_at_a_wall_box_drop_a_Box_at_loc2_after_11_s()
    {
        // After four shots the wall plays Jabe_dar. Nothing drops by 10.9 s, and by 11.1 s exactly
        // one Box stands at loc2, here (4, 1, 0).
        Level();
        jabe_dar wall = Host.Add<jabe_dar>();
        wall.Box = Copies.Prefab("Box");
        wall.loc2.position = new Vector3(4, 1, 0);
        Body(wall.gameObject, true);
        Shoot(4);
        Assert.True(wall.self.GetCurrentAnimatorStateInfo(0).IsName("Jabe_dar"));
        Host.Run(10.9f);
        Assert.Empty(Copies.All);
        Host.Run(0.2f);
        Assert.Equal(new Vector3(4, 1, 0), Assert.Single(Copies.All).transform.position);
    }

    [Fact]
    public void each_car_part_picked_up_plays_the_next_part_and_the_third_opens_the_exit()
    {
        // Each new pickup shows only part i of its three, steps car.parts to part i and is
        // destroyed within 0.04 s. Every pickup is a fresh object, so the part it shows depends on
        // how many came before, and Roming opens only after the third.
        Level();
        Car_Parts car = Host.Add<Car_Parts>();
        car.Roming.SetActive(false);
        Tagged("Player");
        for (int i = 1; i <= 3; i++)
        {
            Assert.False(car.Roming.activeSelf);
            Car_parts2 pickup = Host.Add<Car_parts2>();
            GameObject[] parts = { pickup.part1, pickup.part2, pickup.part3 };
            foreach (GameObject part in parts)
            {
                part.SetActive(false);
            }
            Body(pickup.gameObject, true);
            Host.Run(0.04f);
            Assert.Equal(Enumerable.Range(1, 3).Select(n => n == i), On(parts));
            Assert.True(car.parts.GetCurrentAnimatorStateInfo(0).IsName("part" + i) && !pickup);
        }
        Assert.True(car.Roming.activeSelf);
    }

    [Fact]
    public void the_factory_button_makes_a_Box_or_a_Fire_by_Tedad_and_locks_for_45_s()
    {
        // The first press sets InAnim, returns to InGame by 1.6 s and makes a Box. The press at
        // 1.6 s with Tedad 2 falls inside the 45 s lock and makes nothing. The press at 45.6 s
        // makes a Fire, leaving Box then Fire in Copies.All with only Fire_icon shown.
        Level();
        Karkhane factory = Host.Add<Karkhane>();
        factory.Box = Copies.Prefab("Box");
        factory.Fire = Copies.Prefab("Fire");
        Factori_btm button = Host.Add<Factori_btm>();
        button.Amper = true;
        Host.Frame();
        button.tochFactori();
        Assert.Equal(GameState.InAnim, Gm.VazBazi);
        Host.Run(1.6f);
        Assert.Equal(GameState.InGame, Gm.VazBazi);
        factory.Tedad = 2;
        button.tochFactori();
        Host.Run(44);
        button.tochFactori();
        Host.Run(1);
        Assert.Equal(new[] { "Box(Clone)", "Fire(Clone)" }, Copies.All.Select(d => d.name));
        Assert.Equal(new[] { false, true }, On(factory.Box_icon, factory.Fire_icon));
    }
}
