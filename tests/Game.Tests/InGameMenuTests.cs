/*
 * Tests the in-level menu and timing components in a scene built through Host. Each test resets
 * the scene, adds components and sets PlayerPrefs. It then advances with Host.Frame or Host.Run
 * and checks PlayerPrefs, active objects, animator states, Time.timeScale or the loaded scene.
 * Most tests build the same level through Canvas, which writes the difficulty before the first
 * frame runs. Timed behaviour is checked on both sides of its threshold, such as 11.98 and 12.02
 * seconds for the shield, so a shift either way fails.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class InGameMenuTests
{
    /// <summary>
    /// xUnit creates a new class instance for each test, and Canvas fills these fields again, so no
    /// test sees another test's objects.
    /// </summary>
    Cavans_Cods c;
    GameManager gm;
    Life_Line life;
    Player p;

    /// <summary>
    /// Hardnes is written before any component is added, and Life starts at 100. Cavans_Cods is
    /// added last, after the Player has its Animator, so every piece exists before the first
    /// Host.Frame.
    /// </summary>
    void Canvas(int hardnes)
    {
        Host.Reset("Level-1");
        PlayerPrefs.SetInt("Hardnes", hardnes);
        gm = Host.Add<GameManager>();
        life = Host.Add<Life_Line>();
        life.Life = 100;
        p = Host.Add<Player>();
        p.gameObject.AddComponent<Animator>();
        c = Host.Add<Cavans_Cods>();
    }

    [Fact]
    public void heal_shield_12_s_and_mask()
    {
        Canvas(0);
        Host.Frame();
        // From Life 50, two Mednice calls must reach 120, which is 70 in total. After the next
        // frame, Daro_Text must read 1.
        life.Life = 50;
        c.Mednice();
        c.Mednice();
        Assert.Equal(120, life.Life);
        Host.Frame();
        Assert.Equal("1", c.Daro_Text.text);
        c.Shild_on();
        c.Shild_on();
        Assert.True(p.shild && c.Shild.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Ability"));
        // The shield must still be on at 11.98 seconds and fully off, object hidden too, at 12.02,
        // which pins a 12-second duration.
        Host.Run(11.98f);
        Assert.True(p.shild);
        Host.Run(0.04f);
        Assert.False(p.shild || c.Shild.activeSelf);
        // The first Mask_on leaves Anim_Mask in Mask_on and the second in Mask_off, so repeated
        // calls toggle.
        c.Mask_on();
        Host.Frame();
        Assert.True(c.Anim_Mask.GetCurrentAnimatorStateInfo(0).IsName("Mask_on"));
        c.Mask_on();
        Host.Frame();
        Assert.True(c.Anim_Mask.GetCurrentAnimatorStateInfo(0).IsName("Mask_off"));
    }

    /// <summary>
    /// Each case sets the item's stock (Daro for Mednice, Ability for Shild_on) and the game state,
    /// then calls the item by name. In every case Life stays 50, no shield appears and the stock is
    /// unchanged. With 0 doses nothing happens even in play, and with 1 dose nothing happens while
    /// paused.
    /// </summary>
    [Theory]
    [InlineData("Mednice", 0, GameState.InGame)]
    [InlineData("Mednice", 1, GameState.StopGame)]
    [InlineData("Shild_on", 0, GameState.InGame)]
    [InlineData("Shild_on", 1, GameState.StopGame)]
    public void an_item_needs_a_dose_and_play(string item, int doses, GameState state)
    {
        Canvas(2);
        Host.Frame();
        life.Life = 50;
        PlayerPrefs.SetInt("Daro", doses);
        PlayerPrefs.SetInt("Ability", doses);
        gm.VazBazi = state;
        // GetMethod without binding flags finds only public methods. For any other name it returns
        // null, and Invoke then throws NullReferenceException.
        typeof(Cavans_Cods).GetMethod(item).Invoke(c, null);
        Assert.True(life.Life == 50 && !p.shild);
        Assert.Equal(doses, PlayerPrefs.GetInt(item == "Mednice" ? "Daro" : "Ability"));
    }

    /// <summary>
    /// Daro is written after Canvas but before the first frame. A stored 0 must become 2, 1 and 0
    /// for Hardnes 0, 1 and 2, and a stored 9 must become 5, 3 and 7.
    /// </summary>
    [Theory]
    [InlineData(0, 0, 2)]
    [InlineData(1, 0, 1)]
    [InlineData(2, 0, 0)]
    [InlineData(0, 9, 5)]
    [InlineData(1, 9, 3)]
    [InlineData(2, 9, 7)]
    public void Daro_is_capped_by_difficulty(int hardnes, int daro, int capped)
    {
        Canvas(hardnes);
        PlayerPrefs.SetInt("Daro", daro);
        Host.Frame();
        Assert.Equal(capped, PlayerPrefs.GetInt("Daro"));
    }

    /// <summary>
    /// The key is written before the first frame, like a saved setting. Sound goes from 0 to 2 and
    /// from 2 to 1. Chideman goes from 2 to 1 on Cont1 and from 1 to 2 on Cont2.
    /// </summary>
    [Theory]
    [InlineData("sound", "Sound", 0, 2)]
    [InlineData("sound", "Sound", 2, 1)]
    [InlineData("Cont1", "Chideman", 2, 1)]
    [InlineData("Cont2", "Chideman", 1, 2)]
    public void the_toggles_cycle(string button, string key, int before, int after)
    {
        Canvas(0);
        PlayerPrefs.SetInt(key, before);
        Host.Frame();
        typeof(Cavans_Cods).GetMethod(button).Invoke(c, null);
        Assert.Equal(after, PlayerPrefs.GetInt(key));
    }

    /// <summary>
    /// Values below 2 count as on. One Effect call turns 0 or 1 into 2, and 2 into 1. After a
    /// frame, exactly one of Effect_On and Effect_Off is shown.
    /// </summary>
    [Theory]
    [InlineData(0, 2)]
    [InlineData(1, 2)]
    [InlineData(2, 1)]
    public void Effect_reads_as_in_the_settings(int before, int after)
    {
        Canvas(0);
        PlayerPrefs.SetInt("Effect", before);
        Host.Frame();
        Assert.Equal(before < 2, c.Effect_On.activeSelf);
        c.Effect();
        Host.Frame();
        Assert.Equal(after, PlayerPrefs.GetInt("Effect"));
        Assert.True(c.Effect_On.activeSelf == after < 2 && c.Effect_Off.activeSelf == after > 1);
    }

    [Fact]
    public void escape_pauses_continue_resumes_exit_loads_Menue()
    {
        Canvas(0);
        Host.Frame();
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.Equal(GameState.StopGame, gm.VazBazi);
        Assert.Equal(0, Time.timeScale);
        Assert.True(gm.Stop_Menu.activeSelf && !gm.Buton_Screen.activeSelf);
        // Continue must undo the pause immediately, with no frame in between: scale 1, Stop_Menu
        // hidden and Buton_Screen shown.
        c.Continue();
        Assert.Equal(1, Time.timeScale);
        Assert.True(!gm.Stop_Menu.activeSelf && gm.Buton_Screen.activeSelf);
        // Exit starts during play, and Escape is pressed afterwards. At 1.48 seconds the state is
        // InCutsean rather than StopGame, and Level-1 is still loaded; Menue is active by 1.52
        // seconds.
        gm.btn_Exit();
        Host.Press(KeyCode.Escape);
        Host.Run(1.48f);
        Assert.Equal(GameState.InCutsean, gm.VazBazi);
        Assert.Equal("Level-1", SceneManager.GetActiveScene().name);
        Host.Run(0.04f);
        Assert.Equal("Menue", SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// The same exit, started from the paused menu, must also reach Menue by 1.52 seconds.
    /// </summary>
    [Fact]
    public void exit_from_the_pause_menu_loads_Menue()
    {
        Canvas(0);
        Host.Frame();
        Host.Press(KeyCode.Escape);
        Host.Frame();
        gm.btn_Exit();
        Host.Run(1.52f);
        Assert.Equal("Menue", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void the_slow_trigger_shakes_and_goes()
    {
        Canvas(0);
        // Unity 2D triggers need a Rigidbody2D on one side of the contact, so the player gets a
        // body, a collider and the Player tag.
        p.tag = "Player";
        p.gameObject.AddComponent<Rigidbody2D>();
        p.gameObject.AddComponent<BoxCollider2D>();
        Camera_Manager cam = Host.Add<Camera_Manager>();
        cam.gameObject.AddComponent<Animator>();
        Playe_Ghar slow = Host.Add<Playe_Ghar>();
        slow.slow = true;
        slow.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        // The first frame with slow set drops timeScale to 0.2, and the next frame puts the camera
        // animator in Tekan. After 2.5 seconds play resumes at scale 1.
        Host.Frame();
        Assert.Equal(0.2f, Time.timeScale);
        Host.Frame();
        Assert.True(cam.Cam.GetCurrentAnimatorStateInfo(0).IsName("Tekan"));
        Host.Run(2.5f);
        Assert.Equal(GameState.InGame, gm.VazBazi);
        Assert.Equal(1, Time.timeScale);
        // A destroyed UnityEngine.Object converts to false, so this checks that Playe_Ghar removed
        // itself.
        Assert.False(slow);
    }

    [Theory]
    [InlineData(true, 0.2f)]
    [InlineData(false, 1f)]
    public void Slow_it_holds_the_time_scale(bool slow, float scale)
    {
        Host.Reset();
        // Starting from 0.5, one frame must force the scale to 0.2 when slow is set and to 1 when
        // it is not, whatever value was there before.
        Time.timeScale = 0.5f;
        Host.Add<Slow_it>().slow = slow;
        Host.Frame();
        Assert.Equal(scale, Time.timeScale);
    }

    [Fact]
    public void the_heli_pause_and_exit()
    {
        Canvas(0);
        Stop_heli stop = Host.Add<Stop_heli>();
        // Stop_heli pauses on its first frame. Exiting switches Kadr_Exit_Obj, car and siyah at
        // once. Done is cleared first so that its switching on, between 0.98 and 1.02 seconds, can
        // be seen.
        Host.Frame();
        Assert.Equal(0, Time.timeScale);
        stop.Continue();
        Assert.True(Time.timeScale == 1 && !stop.stop_screen.activeSelf);
        stop.Done.SetActive(false);
        stop.Exiting();
        Assert.True(stop.Kadr_Exit_Obj.activeSelf && !stop.car.activeSelf && stop.siyah.activeSelf);
        Host.Run(0.98f);
        Assert.False(stop.Done.activeSelf);
        Host.Run(0.04f);
        Assert.True(stop.Done.activeSelf);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void a_missed_quick_time_event_reloads(bool pressed)
    {
        Host.Reset("Level-4");
        Time_btn t = Host.Add<Time_btn>();
        t.self = t.gameObject;
        t.Namelevel = "Level-4";
        GameObject[] btns = { t.btn1, t.btn2, t.btn3, t.btn4, t.dead, t.done };
        // All six objects start hidden, so after 0.6 seconds Assert.Single sees only the one
        // Time_btn turned on.
        foreach (GameObject b in btns)
        {
            b.SetActive(false);
        }
        Host.Run(0.6f);
        Assert.Single(btns, b => b.activeSelf);
        if (pressed)
        {
            t.btnss();
        }
        // With btnss called, done shows after 5 seconds, otherwise dead shows. The component still
        // exists only when pressed, and timeScale ends at 1 either way.
        Host.Run(5f);
        Assert.True(t.done.activeSelf == pressed && t.dead.activeSelf == !pressed);
        Assert.Equal(pressed, (bool)t);
        Assert.Equal(1, Time.timeScale);
    }
}
