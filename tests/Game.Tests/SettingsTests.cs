/*
 * Checks the settings, outfit and tutorial components by calling their public methods and reading
 * the PlayerPrefs keys and GameObjects they switch. Several theories pass method or field names as
 * strings and reach them by reflection on Sitings or Stop_Menu_Amozesh. This lets one test body
 * cover each settings button or each page press. Shown filters a set of objects down to the active
 * ones. An assertion can then name exactly which icon, cup, outfit or slot must be visible, with
 * every other one in the set hidden.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SettingsTests
{
    static GameObject[] Shown(params GameObject[] all) => all.Where(o => o.activeSelf).ToArray();

    static void Click()
    {
        Host.Click(new Vector3());
        Host.Frame();
    }

    static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Host.Frame();
    }

    /// <summary>
    /// Returns the names of the active outfit objects in a fixed order. An expected one-element
    /// array therefore means that one outfit, and no other, is shown.
    /// </summary>
    static string[] Outfits(Lebas l) => Shown(l.L_Asli, l.L_Mogavemat, l.L_313, l.L_Dr, l.L_Khaz).Select(o => o.name).ToArray();

    [Fact]
    public void the_sound_button_mutes_the_game_and_unmutes_it_and_its_icons_follow()
    {
        Host.Reset("Menue");
        // The first pass expects volume 0 and the second expects 1. Each pass adds a fresh Sitings
        // and calls sound once, so the mute state has to carry across the Level-1 and Menue loads
        // for the second call to unmute. In Level-1, GameManager applies the state to
        // AudioListener.volume.
        foreach (int volume in new[] { 0, 1 })
        {
            Sitings sitings = Host.Add<Sitings>();
            sitings.sound();
            Host.Frame();
            Assert.Equal(new[] { volume == 1, volume == 0 }, new[] { sitings.Sound_on.activeSelf, sitings.Sound_off.activeSelf });
            Load("Level-1");
            Host.Add<GameManager>();
            Host.Frame();
            Assert.Equal(volume, AudioListener.volume);
            Load("Menue");
        }
    }

    [Theory]
    [InlineData("sound", "Sound", 1, "Sound_on", "Sound_off")]
    [InlineData("graphic", "Effect", 0, "Graphic_on", "Graphic_off")]
    [InlineData("graphic", "Effect", 1, "Graphic_on", "Graphic_off")]
    [InlineData("GameControler", "Chideman", 0, "GameC1", "GameC2")]
    [InlineData("GameControler", "Chideman", 1, "GameC1", "GameC2")]
    public void each_setting_cycles_0_or_1_to_2_to_1_and_its_icons_follow(string button, string key, int start, string on, string off)
    {
        // The key starts at 0 or 1 and the button is pressed three times. The expected values are
        // start, then 2, then 1, so 0 or 1 moves to 2 and 2 moves to 1.
        Host.Reset("Menue");
        PlayerPrefs.SetInt(key, start);
        Sitings sitings = Host.Add<Sitings>();
        // Reads the icon fields by name through reflection, on first and off second, so index 1 is
        // the off icon.
        GameObject[] icons = new[] { on, off }.Select(f => (GameObject)typeof(Sitings).GetField(f).GetValue(sitings)).ToArray();
        foreach (int value in new[] { start, 2, 1 })
        {
            Host.Frame();
            Assert.Equal(value, PlayerPrefs.GetInt(key));
            // The on icon shows for any value except 2, and the off icon shows only at 2.
            Assert.Equal(new[] { icons[value == 2 ? 1 : 0] }, Shown(icons));
            typeof(Sitings).GetMethod(button).Invoke(sitings, null);
        }
    }

    [Theory]
    [InlineData("E_Done", 1, "Cup_easy")]
    [InlineData("H_Done", 1, "Cup_Hard")]
    [InlineData("Buy", 2, "Cup_Buy")]
    [InlineData("Buy", 1, null)]
    public void the_cups_follow_E_Done_H_Done_and_Buy(string key, int value, string cup)
    {
        // E_Done 1 or H_Done 1 shows its own cup. Buy shows Cup_Buy only at 2, and Buy 1 shows no
        // cup.
        Host.Reset("Menue");
        PlayerPrefs.SetInt(key, value);
        Sitings sitings = Host.Add<Sitings>();
        // All cups are hidden first, so only what Sitings turns on during the frame counts.
        GameObject[] cups = { sitings.Cup_easy, sitings.Cup_Hard, sitings.Cup_Buy };
        foreach (GameObject c in cups)
        {
            c.SetActive(false);
        }
        Host.Frame();
        Assert.Equal(cup == null ? new string[0] : new[] { cup }, Shown(cups).Select(c => c.name));
    }

    [Theory]
    [InlineData(1, 3, 3, "L_Dr")]
    [InlineData(4, 2, 4, "L_Mogavemat")]
    public void the_wardrobe_plays_then_dresses_its_outfit_frees_the_player_and_never_lowers_Lebas_Dar(int owned, int chand, int after, string shown)
    {
        // Lebas starts at 1 and Lebas_Dar at owned. On contact the wardrobe plays Lebas_bde, and
        // Lebas is still 1 at 2.1 s. By 2.3 s Lebas holds Chand, and Lebas_Dar has been raised to
        // Chand only if Chand is higher: owned 1 with Chand 3 gives 3, while owned 4 with Chand 2
        // stays 4.
        Host.Reset("Level-3");
        PlayerPrefs.SetInt("Lebas", 1);
        PlayerPrefs.SetInt("Lebas_Dar", owned);
        Host.Add<GameManager>();
        Player player = Host.Add<Player>("Player");
        player.tag = "Player";
        player.gameObject.AddComponent<Animator>();
        player.gameObject.AddComponent<BoxCollider2D>();
        player.gameObject.AddComponent<Rigidbody2D>();
        Lebas outfit = Host.Add<Lebas>();
        Lebas_Dar wardrobe = Host.Add<Lebas_Dar>();
        wardrobe.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        wardrobe._Player = player;
        wardrobe.Chand = chand;
        wardrobe.lebas.SetActive(false);
        Host.Frame();
        Assert.True(wardrobe.self.GetCurrentAnimatorStateInfo(0).IsName("Lebas_bde"));
        Host.Run(2.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("Lebas"));
        Host.Run(0.2f);
        Assert.Equal(new[] { chand, after }, new[] { PlayerPrefs.GetInt("Lebas"), PlayerPrefs.GetInt("Lebas_Dar") });
        Assert.True(wardrobe.lebas.activeSelf && player.Move);
        // Lebas 3 dresses L_Dr and Lebas 2 dresses L_Mogavemat, with every other outfit hidden.
        Assert.Equal(new[] { shown }, Outfits(outfit));
    }

    [Theory]
    [InlineData(false, 0, "L_Asli")]
    [InlineData(false, 2, "L_Mogavemat")]
    [InlineData(false, 4, "L_313")]
    [InlineData(true, 3, "L_Dr")]
    [InlineData(true, 4, "L_313")]
    public void the_chosen_or_previewed_outfit_is_the_only_one_shown(bool testing, int n, string shown)
    {
        // When not testing, Choze_Ln writes the choice that Lebas shows, and all five slots stay
        // visible. When testing, Lebasn previews outfit n and leaves only slot Ln visible. With n
        // 4 the preview shows L_313 although Lebas is 3, so the preview wins over the stored
        // value.
        Host.Reset("Menue");
        PlayerPrefs.SetInt("Lebas", 3);
        Sitings sitings = Host.Add<Sitings>();
        Lebas outfit = Host.Add<Lebas>();
        outfit.Testing = testing;
        if (n > 0)
        {
            typeof(Sitings).GetMethod((testing ? "Lebas" : "Choze_L") + n).Invoke(sitings, null);
        }
        else
        {
            // There is no Choze_L0 call, so outfit 0 is chosen by writing Lebas directly.
            PlayerPrefs.SetInt("Lebas", 0);
        }
        Host.Frame();
        Assert.Equal(new[] { shown }, Outfits(outfit));
        Assert.Equal(testing ? new[] { "L" + n } : new[] { "L1", "L2", "L3", "L4", "L5" }, Shown(sitings.L1, sitings.L2, sitings.L3, sitings.L4, sitings.L5).Select(o => o.name));
    }

    [Theory]
    [InlineData(1, 0, false)]
    [InlineData(2, 1, true)]
    [InlineData(3, 3, false)]
    [InlineData(5, 4, true)]
    public void outfit_slots_lock_until_Lebas_Dar_reaches_them_and_picking_one_writes_Lebas(int level, int owned, bool locked)
    {
        // slot.Gofl stays off for level 1 even with owned 0, and is otherwise on while owned is
        // below level. item.Gofl is on whenever owned is below level, and Tik starts hidden even
        // though Tiking is set.
        Host.Reset("Menue");
        PlayerPrefs.SetInt("Lebas_Dar", owned);
        Stop_Lebas slot = Host.Add<Stop_Lebas>();
        slot.level = level;
        Stop_Lebas preview = Host.Add<Stop_Lebas>();
        Gofl_Lebas item = Host.Add<Gofl_Lebas>();
        item.addd = level;
        item.Tiking = true;
        Host.Frame();
        Assert.Equal(new[] { locked, owned < level, false }, new[] { slot.Gofl.activeSelf, item.Gofl.activeSelf, item.Tik.activeSelf });
        // Lebasing writes level into Lebas. After a frame, Tik shows for the item whose addd
        // equals that value, and the second Stop_Lebas plays the animator state named after the
        // new value.
        slot.Lebasing();
        Host.Frame();
        Assert.Equal((level, true), (PlayerPrefs.GetInt("Lebas"), item.Tik.activeSelf));
        Assert.True(preview.Change.GetCurrentAnimatorStateInfo(0).IsName(level.ToString()));
    }

    [Fact]
    public void the_tutorial_pauses_the_game_after_2_s_and_the_second_click_on_it_resumes()
    {
        // The click at 1 s must not cut the delay short: timeScale is still 1 at 1.9 s and is 0 by
        // 2.1 s, with only Amoz shown. After that, the first click keeps the pause, and the second
        // resumes play and swaps Amoz for the two buttons.
        Host.Reset("Level-1");
        Amozesh tutorial = Host.Add<Amozesh>();
        tutorial.Amoz.SetActive(false);
        GameObject[] all = { tutorial.Amoz, tutorial.btn_butum, tutorial.Btn_grafic };
        Host.Run(1f);
        Host.Click(new Vector3());
        Host.Run(0.9f);
        Assert.Equal(1, Time.timeScale);
        Host.Run(0.2f);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(new[] { tutorial.Amoz }, Shown(all));
        Click();
        Assert.Equal(0, Time.timeScale);
        Click();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(new[] { tutorial.btn_butum, tutorial.Btn_grafic }, Shown(all));
    }

    [Theory]
    [InlineData("Rasti", "2")]
    [InlineData("Chapi", "3")]
    [InlineData("Rasti,Rasti,Rasti", "1")]
    public void the_tutorial_pages_wrap_between_1_and_maximom_minus_1(string presses, string page)
    {
        Host.Reset("Menue");
        Stop_Menu_Amozesh pager = Host.Add<Stop_Menu_Amozesh>();
        // maximom 4 gives pages 1 to 3, starting on 1. Rasti moves to 2, Chapi wraps back to 3,
        // and three Rasti presses go 2, 3 and then 1.
        pager.maximom = 4;
        Host.Frame();
        foreach (string press in presses.Split(','))
        {
            typeof(Stop_Menu_Amozesh).GetMethod(press).Invoke(pager, null);
            Host.Frame();
        }
        Assert.True(pager.Self.GetCurrentAnimatorStateInfo(0).IsName(page));
        // The Shomar label is read one frame after the animator state is checked.
        Host.Frame();
        Assert.Equal(page, pager.Shomar.text);
    }

    [Fact]
    public void a_note_pauses_the_game_in_InCutsean_and_the_second_click_returns_to_InGame()
    {
        // Touching the note sets InCutsean and timeScale 0 and shows Stric. The first click
        // changes nothing. The second restores InGame and timeScale 1, hides Stric and destroys
        // the note.
        Host.Reset("Level-1");
        GameManager game = Host.Add<GameManager>();
        Dast_Nevesht note = Host.Add<Dast_Nevesht>();
        note.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        note.Stric.SetActive(false);
        GameObject hero = new GameObject("Player") { tag = "Player" };
        hero.AddComponent<BoxCollider2D>();
        hero.AddComponent<Rigidbody2D>();
        Host.Frame();
        Assert.Equal((GameState.InCutsean, 0f, true), (game.VazBazi, Time.timeScale, note.Stric.activeSelf));
        Click();
        Assert.Equal(GameState.InCutsean, game.VazBazi);
        Click();
        Assert.Equal((GameState.InGame, 1f, false), (game.VazBazi, Time.timeScale, note.Stric.activeSelf));
        Assert.False(note);
    }
}
