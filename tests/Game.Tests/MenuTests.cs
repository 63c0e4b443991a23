/*
 * Tests the main menu. Menu() resets to the Menue scene, adds Menu_Manager and runs one frame.
 * Press calls a button method by its name, so theories can list buttons as strings. The tests
 * check the keys written on first launch and each panel's delayed opening and instant back call.
 * They also check what a new game writes, the scene chosen from Save, and the Daesad animator
 * state.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in's scene is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    /// <summary>
    /// The frame runs before the menu is returned, so whatever Menu_Manager does on its first frame
    /// is done before any button is pressed.
    /// </summary>
    static Menu_Manager Menu()
    {
        Host.Reset("Menue");
        Menu_Manager menu = Host.Add<Menu_Manager>();
        Host.Frame();
        return menu;
    }

    /// <summary>
    /// Names must match a public Menu_Manager method exactly, case included. Any other name fails
    /// the test with NullReferenceException.
    /// </summary>
    static void Press(Menu_Manager menu, string button)
    {
        typeof(Menu_Manager).GetMethod(button).Invoke(menu, null);
    }

    [Fact]
    public void first_launch_writes_defaults_and_the_buttons_open_their_panels()
    {
        Host.Reset("Menue");
        // Point is set to 1 before Starter runs. BTN_Asli and grop_siting are hidden, so only the
        // menu's own calls can show them.
        PlayerPrefs.SetInt("Point", 1);
        Host.Add<Starter>();
        Menu_Manager menu = Host.Add<Menu_Manager>();
        menu.BTN_Asli.SetActive(false);
        menu.grop_siting.SetActive(false);
        Host.Frame();
        // After one frame the five keys must read 0, 1, 1, 1, 0, so Point is reset to 0 and Start
        // becomes 1.
        Assert.Equal(new[] { 0, 1, 1, 1, 0 }, new[] { "Lebas_Dar", "Lebas", "Chideman", "Start", "Point" }.Select(key => PlayerPrefs.GetInt(key)));

        // BTN_Asli appears between 1.9 and 2.1 seconds, and BTN_Starter is hidden. grop_siting
        // opens within 1.6 seconds, and back_sitings swaps it back with no delay.
        menu.Start_it();
        Host.Run(1.9f);
        Assert.False(menu.BTN_Asli.activeSelf);
        Host.Run(0.2f);
        Assert.True(menu.BTN_Asli.activeSelf);
        Assert.False(menu.BTN_Starter.activeSelf);

        menu.Sitings_com();
        Host.Run(1.6f);
        Assert.True(menu.grop_siting.activeSelf);
        Assert.False(menu.BTN_Asli.activeSelf);
        menu.back_sitings();
        Assert.False(menu.grop_siting.activeSelf);
        Assert.True(menu.BTN_Asli.activeSelf);
    }

    [Theory]
    [InlineData("start_story", "back_story", "grop_start")]
    [InlineData("infinit_start", "back_infinit", "grop_infinit")]
    [InlineData("Other_Game", "back_other", "grop_other")]
    [InlineData("Developer", "HM_back", "grop_develop")]
    [InlineData("Exit_Game", "back_exit", "grop_exit")]
    [InlineData("Amozeshi", "back_Amozesh", "Amozesh")]
    public void each_menu_button_shows_its_panel_and_back_returns(string button, string back, string panel)
    {
        Menu_Manager menu = Menu();
        // Each row names a button, its back method and the public field holding its panel.
        // GetField sees only public fields, and the cast requires a GameObject.
        GameObject shown = (GameObject)typeof(Menu_Manager).GetField(panel).GetValue(menu);
        shown.SetActive(false);
        Press(menu, button);
        // The panel stays hidden at 1.4 seconds and shows by 1.6, with BTN_Asli hidden. The back
        // call swaps them back at once.
        Host.Run(1.4f);
        Assert.False(shown.activeSelf);
        Host.Run(0.2f);
        Assert.True(shown.activeSelf);
        Assert.False(menu.BTN_Asli.activeSelf);
        Press(menu, back);
        Assert.False(shown.activeSelf);
        Assert.True(menu.BTN_Asli.activeSelf);
    }

    [Fact]
    public void tutorial_pages_show_one_page_and_exit_and_links_go_to_the_platform()
    {
        Menu_Manager menu = Menu();
        // Abzar must leave only Amz3 of the four pages active.
        menu.Abzar();
        Assert.Equal(new[] { false, false, true, false }, new[] { menu.Amz1, menu.Amz2, menu.Amz3, menu.Amz4 }.Select(p => p.activeSelf));
        // OpenUrl and Exit_app are checked by what they write to the console. Standard output is
        // captured in a StringWriter and restored before the asserts so that later output still
        // reaches the console.
        System.IO.StringWriter console = new System.IO.StringWriter();
        System.Console.SetOut(console);
        menu.OpenUrl("https://example.org/games");
        menu.Exit_app();
        System.Console.SetOut(new System.IO.StreamWriter(System.Console.OpenStandardOutput()) { AutoFlush = true });
        Assert.Contains("https://example.org/games", console.ToString());
        Assert.Contains("Quit", console.ToString());
    }

    [Fact]
    public void a_later_launch_keeps_the_chosen_outfit()
    {
        Host.Reset("Menue");
        // With Start already 1, Starter must keep Lebas at 4 instead of writing the first-launch
        // value 1.
        PlayerPrefs.SetInt("Start", 1);
        PlayerPrefs.SetInt("Lebas", 4);
        Host.Add<Starter>();
        Host.Frame();
        Assert.Equal(4, PlayerPrefs.GetInt("Lebas"));
    }

    [Theory]
    [InlineData("Easy_start", 0)]
    [InlineData("Harf_start", 1)]
    [InlineData("UltraEasy_start", 2)]
    public void new_game_writes_the_difficulty_and_opens_the_first_cutscene(string button, int hardnes)
    {
        Menu_Manager menu = Menu();
        // Save is 7 before the press and must be 0 after the scene change, so a new game clears
        // progress. Hardnes is written at once: Easy_start 0, Harf_start 1, UltraEasy_start 2.
        // Cut_1 loads between 0.9 and 1.1 seconds.
        PlayerPrefs.SetInt("Save", 7);
        Press(menu, button);
        Assert.Equal(hardnes, PlayerPrefs.GetInt("Hardnes"));
        Host.Run(0.9f);
        Assert.Equal("Menue", SceneManager.GetActiveScene().name);
        Host.Run(0.2f);
        Assert.Equal("Cut_1", SceneManager.GetActiveScene().name);
        Assert.Equal(0, PlayerPrefs.GetInt("Save"));
    }

    /// <summary>
    /// Save 0 stays on Menue and 5 loads Level-2.2. Both 29 and 31 load Level-9.END, each within
    /// 1.1 seconds.
    /// </summary>
    [Theory]
    [InlineData(0, "Menue")]
    [InlineData(5, "Level-2.2")]
    [InlineData(29, "Level-9.END")]
    [InlineData(31, "Level-9.END")]
    public void continue_loads_the_scene_of_the_saved_progress(int save, string scene)
    {
        Menu_Manager menu = Menu();
        PlayerPrefs.SetInt("Save", save);
        menu.Cuntiue_start();
        Host.Run(1.1f);
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// The animator state is named by a number taken from Save: 5 gives 1, 29 gives 9 and 31 gives
    /// 10. So 29 and 31 differ here even though they load the same scene.
    /// </summary>
    [Theory]
    [InlineData(5, "1")]
    [InlineData(29, "9")]
    [InlineData(31, "10")]
    public void the_progress_bar_follows_Save(int save, string state)
    {
        Host.Reset("Menue");
        PlayerPrefs.SetInt("Save", save);
        Daesad bar = Host.Add<Daesad>();
        Host.Frame();
        Assert.True(bar.self.GetCurrentAnimatorStateInfo(0).IsName(state));
    }
}
