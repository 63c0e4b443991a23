/*
 * Covers the vehicle and train stages: Mashin_killer lanes, weapons and finish distance, enemy
 * cars and bodies that cost Life_Line life, and a train drained through Pashe contacts. Every
 * scenario goes through Stage, which resets, sets Hardnes and adds GameManager and a Life_Line at
 * 100, so expected losses are read from 100. Killer and Train build on Stage and hide the outputs
 * a test waits for. Hit gives a component a collider and rigidbody, creates a tagged body at the
 * origin and steps one frame, so the contact is reported before any assertion.
 */
using UnityEngine;
using Xunit;

public class StageTests
{
    static Life_Line Stage(int hardnes)
    {
        Host.Reset();
        PlayerPrefs.SetInt("Hardnes", hardnes);
        Host.Add<GameManager>();
        Life_Line life = Host.Add<Life_Line>();
        life.Life = 100;
        return life;
    }

    static Mashin_killer Killer(int hardnes, bool heli = false)
    {
        Stage(hardnes);
        Mashin_killer k = Host.Add<Mashin_killer>();
        k.heli = heli;
        k.Done.SetActive(false);
        k.Tolid2.SetActive(false);
        return k;
    }

    static Train_manager Train(int hardnes, float life)
    {
        Stage(hardnes);
        Train_manager train = Host.Add<Train_manager>();
        train.life = life;
        train.Rooming.SetActive(false);
        train.enfejar.SetActive(false);
        return train;
    }

    /// <summary>
    /// Adds T to a Host prefab and wires it. Spawners given its gameObject then create copies that
    /// FindObjectOfType can find.
    /// </summary>
    static T Prefab<T>(string name) where T : Component
    {
        T c = Host.Prefab(name).AddComponent<T>();
        Host.Wire(c);
        return c;
    }

    /// <summary>
    /// Pashe tests pass trigger false, so their contact is a collision rather than a trigger.
    /// </summary>
    static GameObject Hit(Component c, string tag, bool trigger = true)
    {
        c.gameObject.AddComponent<BoxCollider2D>().isTrigger = trigger;
        c.gameObject.AddComponent<Rigidbody2D>();
        GameObject other = new GameObject(tag) { tag = tag };
        other.AddComponent<BoxCollider2D>();
        Host.Frame();
        return other;
    }

    static bool Is(Animator anim, string state) => anim.GetCurrentAnimatorStateInfo(0).IsName(state);

    [Fact]
    public void the_car_run_spawns_by_km_and_ends_at_the_distance()
    {
        // At Hardnes 2, nothing spawns and btn_change stays hidden through 5.9 s. By 59.7 s an
        // Enemy_mashin, a Magas_dead and btn_change are present while Done is still hidden, and
        // Done shows 0.5 s later.
        Mashin_killer k = Killer(2);
        Mashin_enemy enemies = Host.Add<Mashin_enemy>();
        Enemy_mashin car = Prefab<Enemy_mashin>("car");
        car.tedading = 100;
        enemies.car = car.gameObject;
        enemies.magas = Prefab<Magas_dead>("magas").gameObject;
        Tolid_View view = Host.Add<Tolid_View>();
        view.mashin = true;
        view.btn_change.SetActive(false);
        Host.Run(5.9f);
        // Unity's overloaded bool makes a null or destroyed result count as false.
        Assert.False(Object.FindObjectOfType<Enemy_mashin>() || view.btn_change.activeSelf);
        Host.Run(53.8f);
        Assert.True(Object.FindObjectOfType<Enemy_mashin>() && Object.FindObjectOfType<Magas_dead>() && view.btn_change.activeSelf);
        Assert.False(k.Done.activeSelf);
        Host.Run(0.5f);
        Assert.True(k.Done.activeSelf);
    }

    [Theory]
    [InlineData(0, false, 5000)]
    [InlineData(1, false, 7000)]
    [InlineData(1, true, 5000)]
    public void Done_at_the_distance_and_heli_rules(int hardnes, bool heli, int distance)
    {
        // The finish distance is 5000 at Hardnes 0 and 7000 at Hardnes 1, but 5000 for heli at
        // Hardnes 1. Setting km needs two frames before Done shows, and heli also shows Tolid2.
        // Once Life drops to 0, colider stays active only when heli is false.
        Mashin_killer k = Killer(hardnes, heli);
        Host.Frame();
        k.km = distance;
        Host.Frame();
        Assert.False(k.Done.activeSelf);
        Host.Frame();
        Assert.Equal((true, heli), (k.Done.activeSelf, k.Tolid2.activeSelf));
        Object.FindObjectOfType<Life_Line>().Life = 0;
        Host.Frame();
        Assert.Equal(!heli, k.colider.activeSelf);
    }

    [Fact]
    public void lanes_rockets_shield_and_laser()
    {
        // Starting lane: two down calls reach add 0 with state up2, one up plays down2, and two
        // more up calls reach add 2 with state up. While a moshak rocket is out, down is refused
        // and icon_red shows; after 1.6 s, down reaches add 1. After Lizering, lizer is off by 5.1
        // s, Roc clears by 10.1 s with the icons and separ_btn restored and Red_lizer shown, and
        // Red_lizer goes off 2 s later.
        Mashin_killer k = Killer(0);
        Host.Frame();
        k.down();
        k.down();
        Assert.True(k.add == 0 && Is(k.self, "up2"));
        k.up();
        Assert.True(Is(k.self, "down2"));
        k.up();
        k.up();
        Assert.True(k.add == 2 && Is(k.self, "up"));
        k.moshak();
        k.down();
        Assert.True(k.add == 2 && k.icon_red.activeSelf);
        Host.Run(1.6f);
        k.down();
        Assert.True(k.add == 1 && Is(k.self, "down"));
        k.moshak();
        k.moshak();
        k.separi();
        k.Lizering();
        Assert.True(k.Roc && k.add_rocet == 0 && k.lizer.activeSelf && !k.separ_btn.activeSelf);
        Host.Run(5.1f);
        Assert.True(k.Roc && !k.lizer.activeSelf);
        Host.Run(5f);
        Assert.True(!k.Roc && k.rocet_icon.activeSelf && !k.icon_red2.activeSelf && k.separ_btn.activeSelf && k.Red_lizer.activeSelf);
        Host.Run(2f);
        Assert.False(k.Red_lizer.activeSelf);
    }

    [Fact]
    public void heat_gun_overheats_and_cools()
    {
        // Holding shelik for 7.1 s overheats the gun: hot is set, dod shows and Atash hides.
        // Pressing again at once keeps Atash hidden. After 4.1 s of cooling, a press clears hot
        // and dod and shows Atash.
        Mashin_killer k = Killer(0);
        k.dod.SetActive(false);
        Host.Frame();
        k.shelik();
        Host.Run(7.1f);
        Assert.True(k.hot && k.dod.activeSelf && !k.Atash.activeSelf);
        k.unshelik();
        k.shelik();
        Assert.False(k.Atash.activeSelf);
        Host.Run(4.1f);
        k.shelik();
        Assert.True(!k.hot && !k.dod.activeSelf && k.Atash.activeSelf);
    }

    [Theory]
    [InlineData("NPC", false, false, 0, 96, 0)]
    [InlineData("NPC", true, false, 1, 96, 0)]
    [InlineData("NPC", false, true, 1, 58, 0)]
    [InlineData("NPC", true, true, 2, 84, 0)]
    [InlineData("Tirbar", false, false, 0, 100, 4)]
    [InlineData("Tirbar", false, false, 1, 100, 2)]
    [InlineData("Tirbar", false, false, 2, 100, 6)]
    [InlineData("1", false, false, 1, 100, 20)]
    public void an_enemy_car_costs_life_on_the_player_and_wears_down_under_shots(string tag, bool mini, bool max, int hardnes, int life, int tedad)
    {
        // Against an NPC the car costs 4 life plain or mini, 42 as Max, and 16 as mini Max at
        // Hardnes 2; it is destroyed and sends Camera_Car into tekon. Tirbar hits leave tedad 4, 2
        // or 6 of 20 by Hardnes, and the car is kept. A body tagged 1 leaves tedad at 20, and the
        // car is gone.
        Life_Line line = Stage(hardnes);
        Camera_Car camera = Host.Add<Camera_Car>();
        Enemy_mashin car = Host.Add<Enemy_mashin>();
        car.mini = mini;
        car.Max = max;
        car.tedading = 20;
        Hit(car, tag);
        Host.Frame();
        Assert.Equal((life, tedad, tag != "NPC" && tedad < 20, tag == "NPC"), (line.Life, car.tedad, (bool)car, Is(camera.Camera_car, "tekon")));
    }

    [Theory]
    [InlineData(true, 98)]
    [InlineData(false, 95)]
    public void the_car_body_costs_life_by_size(bool mini, int life)
    {
        // A mini body costs 2 life from 100 and a full body costs 5.
        Life_Line line = Stage(0);
        Host.Add<Camera_Car>();
        Body_mashin body = Host.Add<Body_mashin>();
        body.mini = mini;
        Hit(body, "NPC");
        Assert.Equal(life, line.Life);
    }

    [Theory]
    [InlineData("1", false)]
    [InlineData("Tirbar", true)]
    public void a_rocket_downs_the_magas(string tag, bool stays)
    {
        // A body tagged 1 destroys the magas, while Tirbar leaves it in place.
        Host.Reset();
        Magas_dead magas = Host.Add<Magas_dead>();
        Hit(magas, tag);
        Assert.Equal(stays, (bool)magas);
    }

    [Fact]
    public void the_train_reaches_the_exit_as_Pashe_drains_it()
    {
        // At Hardnes 1 with life 0 passed in, after 99 s the Add_life label reads 1755 and Rooming
        // is still hidden. Rooming shows by 100.1 s.
        Train_manager train = Train(1, 0);
        train.harkat = true;
        Hit(Host.Add<Pashe>(), "Felezi", false);
        Host.Run(99f);
        Assert.Equal(("1755", false), (train.Add_life.text, train.Rooming.activeSelf));
        Host.Run(1.1f);
        Assert.True(train.Rooming.activeSelf);
    }

    [Theory]
    [InlineData(2, "Felezi", 5, 0)]
    [InlineData(2, "Felezi", 3, -2)]
    [InlineData(2, "Player", 5, 5)]
    [InlineData(0, "Felezi", 5, 3495)]
    public void train_life_by_Hardnes_drained_on_Felezi_to_the_explosion(int hardnes, string tag, float life, float after)
    {
        // Hardnes 2 keeps the passed life, while Hardnes 0 replaces it with 3500, giving 3495
        // after one drain. A drain of 5 lands between 1.9 s and 2.1 s, and enfejar shows once life
        // is 0 or less. Contact with Player drains nothing.
        Train_manager train = Train(hardnes, life);
        Hit(Host.Add<Pashe>(), tag, false);
        Host.Run(1.9f);
        Assert.False(train.enfejar.activeSelf);
        Host.Run(0.2f);
        Assert.Equal((after, after <= 0), (train.life, train.enfejar.activeSelf));
    }

    [Fact]
    public void a_second_Felezi_contact_keeps_one_drain_of_5_every_2_seconds()
    {
        // The Felezi body leaves and returns at 1 s, yet life only falls from 100 to 80, four
        // drains of 5. The re-entry neither restarts nor doubles the drain.
        Train_manager train = Train(2, 100);
        GameObject felezi = Hit(Host.Add<Pashe>(), "Felezi", false);
        Host.Run(1);
        felezi.transform.position = new Vector3(100, 0, 0);
        Host.Frame();
        felezi.transform.position = new Vector3();
        Host.Run(9);
        Assert.Equal(80, train.life);
    }

    [Fact]
    public void the_player_sounds_the_horn()
    {
        Host.Reset();
        // Contact with a Player spawns a Dood from Seda and sets addd to 0.
        Boog_train horn = Host.Add<Boog_train>();
        horn.Seda = Prefab<Dood>("Seda").gameObject;
        Hit(horn, "Player");
        Host.Frame();
        Assert.True(Object.FindObjectOfType<Dood>() && horn.addd == 0);
    }
}
