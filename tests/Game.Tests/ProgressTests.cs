/*
 * Exercises level progress kept in PlayerPrefs under the Save, Point, No_Cut, Buy, Hardnes, E_Done
 * and H_Done keys, as menu buttons, checkpoint triggers and end-of-game components read and write
 * them. Each test starts with Host.Reset on a named scene and places components with Host.Add or
 * the Trigger helper. It then steps frames with Host.Frame or advances time with Host.Run. Finally
 * it checks PlayerPrefs values, active objects, animator states or the active scene name. Timed
 * steps are bracketed by two runs, one just short of the delay and one past it, so a change is
 * shown to happen neither early nor late.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ProgressTests
{
    /// <summary>
    /// Builds a solid body tagged Player at x. Unity reports trigger contacts only when one side
    /// has a Rigidbody2D, so the rigidbody lets triggers placed at the same x see this body on the
    /// next frame.
    /// </summary>
    static GameObject Hero(float x)
    {
        GameObject hero = new GameObject("Player") { tag = "Player" };
        hero.AddComponent<BoxCollider2D>();
        hero.AddComponent<Rigidbody2D>();
        hero.transform.position = new Vector3(x, 0, 0);
        return hero;
    }

    /// <summary>
    /// Adds component T through Host and gives its object a trigger BoxCollider2D at x. Pairing it
    /// with Hero at the same x puts the two colliders in contact.
    /// </summary>
    static T Trigger<T>(float x) where T : Component
    {
        T c = Host.Add<T>();
        c.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        c.transform.position = new Vector3(x, 0, 0);
        return c;
    }

    static void Load(string scene)
    {
        // SceneManager.LoadScene completes on the next frame, so a frame is stepped before the
        // caller reads the scene or adds objects to it.
        SceneManager.LoadScene(scene);
        Host.Frame();
    }

    static string Scene() => SceneManager.GetActiveScene().name;

    [Fact]
    public void a_level_stays_locked_until_Save_reaches_it_and_opens_1_s_after_its_button()
    {
        // Save 3 is below level_namber 4, so the lock is expected to show. Raising Save to 4 and
        // stepping a frame must hide it, so the check has to run again after start.
        Host.Reset("Menue");
        PlayerPrefs.SetInt("Save", 3);
        Levels_menu level = Host.Add<Levels_menu>();
        level.level_namber = 4;
        level.level_name = "Level-2.2";
        level.shomar = "4";
        level.Play_btn.SetActive(false);
        Host.Frame();
        Assert.True(level.Loc.activeSelf);
        PlayerPrefs.SetInt("Save", 4);
        Host.Frame();
        Assert.False(level.Loc.activeSelf);

        level.leveling();
        Assert.True(level.Play_btn.activeSelf && level.self.GetCurrentAnimatorStateInfo(0).IsName("4"));
        level.Goto_room();
        Assert.False(level.BTN.activeSelf);
        // 0.9 s and then 0.2 s bracket a 1 s delay: the scene must still be Menue at 0.9 s and
        // Level-2.2 by 1.1 s.
        Host.Run(0.9f);
        Assert.Equal("Menue", Scene());
        Host.Run(0.2f);
        Assert.Equal("Level-2.2", Scene());
    }

    [Theory]
    [InlineData(0, 3)]
    [InlineData(1, 4)]
    public void Raad_unlocks_the_next_level_only_when_Buy_is_set(int buy, int save)
    {
        // With Buy unset, Raad leaves Save at 3 and keeps both eroor and self shown. With Buy 1 it
        // raises Save from 3 to 4 and hides both, as the expected tuple on the last line encodes.
        Host.Reset("Menue");
        PlayerPrefs.SetInt("Save", 3);
        // Buy is written only when nonzero, so the 0 case tests an absent key rather than a stored
        // 0.
        if (buy > 0)
        {
            PlayerPrefs.SetInt("Buy", buy);
        }
        Rad_Level rad = Host.Add<Rad_Level>();
        rad.S_namber = 3;
        rad.eroor.SetActive(false);
        Host.Frame();
        rad.Raad();
        Assert.Equal((save, buy == 0, buy == 0), (PlayerPrefs.GetInt("Save"), rad.eroor.activeSelf, rad.self.activeSelf));
    }

    [Theory]
    [InlineData(3, true)]
    [InlineData(4, false)]
    public void the_unlock_button_hides_once_Save_is_past_it(int save, bool shown)
    {
        // With S_namber 3, Save 3 keeps the button shown, while Save 4 is past it and hides it.
        Host.Reset("Menue");
        PlayerPrefs.SetInt("Save", save);
        Rad_Level rad = Host.Add<Rad_Level>();
        rad.S_namber = 3;
        Host.Frame();
        Assert.Equal(shown, rad.self.activeSelf);
    }

    [Fact]
    public void checkpoints_save_progress_and_the_reloaded_level_respawns_there()
    {
        // Save_it at x 0 with megdar 5 raises Save from 3 to 5 as soon as the hero overlaps it.
        // Moving the hero onto the Save_Point at x 10 then writes Point 1.
        Host.Reset("Level-2");
        PlayerPrefs.SetInt("Save", 3);
        // No_Cut starts at 1 so that the end trigger below can be seen clearing it.
        PlayerPrefs.SetInt("No_Cut", 1);
        Trigger<Save_it>(0).megdar = 5;
        Trigger<Save_Point>(10);
        GameObject hero = Hero(0);
        Host.Frame();
        Assert.Equal(5, PlayerPrefs.GetInt("Save"));
        hero.transform.position = new Vector3(10, 0, 0);
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("Point"));

        // After the reload, Point 1 must make CheakPoints move its object to Target, here (10, 2,
        // 0), within one frame.
        Load("Level-2");
        CheakPoints start = Hero(0).AddComponent<CheakPoints>();
        Host.Wire(start);
        start.Target.position = new Vector3(10, 2, 0);
        level_boxeer end = Trigger<level_boxeer>(20);
        Host.Frame();
        Assert.Equal(new Vector3(10, 2, 0), start.transform.position);
        Host.Run(0.2f);
        start.transform.position = new Vector3(20, 0, 0);
        Host.Frame();
        // Both keys are read with default 1, so a deleted key reads as 1. The sum is 0 when
        // level_boxeer has stored both as 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Point", 1) + PlayerPrefs.GetInt("No_Cut", 1));
        Assert.True(end.level_bar.GetCurrentAnimatorStateInfo(0).IsName("Loading"));

        // roombox loads Namelevel after 1 s, bracketed again by 0.9 s and 1.1 s.
        roombox exit = Host.Add<roombox>();
        exit.Namelevel = "Level-2.2";
        Host.Run(0.9f);
        Assert.Equal("Level-2", Scene());
        Host.Run(0.2f);
        Assert.Equal("Level-2.2", Scene());
    }

    [Theory]
    [InlineData(7, "Player", 7)]
    [InlineData(3, "Untagged", 3)]
    public void a_checkpoint_never_lowers_Save_and_only_the_player_counts(int save, string tag, int after)
    {
        Host.Reset("Level-2");
        // Save 7 is above megdar 5 and must stay 7. A body tagged Untagged must leave Save 3
        // untouched.
        PlayerPrefs.SetInt("Save", save);
        Trigger<Save_it>(0).megdar = 5;
        Hero(0).tag = tag;
        Host.Frame();
        Assert.Equal(after, PlayerPrefs.GetInt("Save"));
    }

    [Fact]
    public void without_Point_the_player_starts_where_the_level_puts_it()
    {
        Host.Reset("Level-2");
        // With no Point key, CheakPoints on a bare object stays at the origin after 0.2 s instead
        // of moving to Target at x 10, and G_false is active.
        CheakPoints start = Host.Add<CheakPoints>();
        start.Target.position = new Vector3(10, 0, 0);
        Host.Run(0.2f);
        Assert.Equal(new Vector3(), start.transform.position);
        Assert.True(start.G_false.activeSelf);
    }

    [Fact]
    public void Point_Reset_clears_Point_once_and_goes()
    {
        Host.Reset("Level-2");
        PlayerPrefs.SetInt("Point", 1);
        Point_Reset reset = Trigger<Point_Reset>(0);
        Hero(0);
        Host.Frame();
        // The default of 1 reads back 0 only if Point was written as 0. Assert.False on the
        // component uses Unity's overloaded bool, which is false once the object is destroyed.
        Assert.Equal(0, PlayerPrefs.GetInt("Point", 1));
        Assert.False(reset);
    }

    [Theory]
    [InlineData(0, 1, 0)]
    [InlineData(1, 0, 1)]
    [InlineData(2, 0, 0)]
    public void the_game_end_writes_Save_30_and_the_cup_of_its_difficulty(int hardnes, int easy, int hard)
    {
        // Save becomes 30 at any Hardnes. Hardnes 0 sets E_Done, Hardnes 1 sets H_Done, and
        // Hardnes 2 sets neither.
        Host.Reset("Level-9.END");
        PlayerPrefs.SetInt("Hardnes", hardnes);
        Host.Add<Save_kamel>();
        Host.Frame();
        Assert.Equal(new[] { 30, easy, hard }, new[] { PlayerPrefs.GetInt("Save"), PlayerPrefs.GetInt("E_Done"), PlayerPrefs.GetInt("H_Done") });
    }

    [Fact]
    public void the_store_opens_and_closes_and_the_unpaid_gate_prompts_with_no_badge()
    {
        Host.Reset("Menue");
        Menu_Manager menu = Host.Add<Menu_Manager>();
        Gold_buy badge = Host.Add<Gold_buy>();
        badge.Gold.SetActive(false);
        badge.Silver.SetActive(false);
        menu.Buy_Screen.SetActive(false);
        Host.Frame();
        // Store shows Buy_Screen only between 1.4 s and 1.6 s, and it hides BTN_Asli. back_buy
        // reverses both at once with no delay.
        menu.Store();
        Host.Run(1.4f);
        Assert.False(menu.Buy_Screen.activeSelf);
        Host.Run(0.2f);
        Assert.Equal((true, false), (menu.Buy_Screen.activeSelf, menu.BTN_Asli.activeSelf));
        menu.back_buy();
        Assert.Equal((false, true), (menu.Buy_Screen.activeSelf, menu.BTN_Asli.activeSelf));
        // With no Buy key, neither badge is shown.
        Assert.False(badge.Gold.activeSelf || badge.Silver.activeSelf);

        Load("Level-5");
        Cheak_Buy gate = Trigger<Cheak_Buy>(0);
        gate.Go_buy.SetActive(false);
        Hero(0);
        Host.Frame();
        Assert.True(gate.Go_buy.activeSelf);
        // Entering the gate with no Buy shows Go_buy. Buy is read with default -1 to confirm the
        // gate did not write the key.
        Assert.Equal(-1, PlayerPrefs.GetInt("Buy", -1));
    }

    [Theory]
    [InlineData(1, false)]
    [InlineData(2, true)]
    public void a_paid_Buy_shows_its_badge_and_no_prompt(int buy, bool gold)
    {
        // Buy 1 shows Silver and Buy 2 shows Gold. In both cases the gate prompt stays hidden.
        Host.Reset("Level-5");
        PlayerPrefs.SetInt("Buy", buy);
        Gold_buy badge = Host.Add<Gold_buy>();
        badge.Gold.SetActive(false);
        badge.Silver.SetActive(false);
        Cheak_Buy gate = Trigger<Cheak_Buy>(0);
        gate.Go_buy.SetActive(false);
        Hero(0);
        Host.Frame();
        Assert.Equal((false, gold, !gold), (gate.Go_buy.activeSelf, badge.Gold.activeSelf, badge.Silver.activeSelf));
    }
}
