using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class AmbientTests
{
    static MonoBehaviour Add(Type type)
    {
        Host.Reset("Level-1");
        // Passing a null name makes Host.Add name the new object after the type.
        return (MonoBehaviour)typeof(Host).GetMethod("Add").MakeGenericMethod(type).Invoke(null, new object[] { null });
    }

    static Animator Anim(MonoBehaviour c)
    {
        // Only public fields are searched, and the first one holding an Animator wins; without
        // one, it falls back to the object's own Animator, or null.
        return c.GetType().GetFields().Select(f => f.GetValue(c)).OfType<Animator>().FirstOrDefault() ?? c.GetComponent<Animator>();
    }

    static bool Is(Animator anim, string state) => anim.GetCurrentAnimatorStateInfo(0).IsName(state);

    static GameObject Enter(Component c, string tag)
    {
        // Both boxes sit at the origin with the default size 1, so they overlap. The body's
        // Rigidbody2D makes Contacts count the pair, and the trigger turns the contact into
        // OnTriggerEnter2D during this frame, after Start has run for any new behaviour.
        c.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        GameObject body = new GameObject(tag) { tag = tag };
        body.AddComponent<BoxCollider2D>();
        body.AddComponent<Rigidbody2D>();
        Host.Frame();
        return body;
    }

    static void Leave(GameObject body)
    {
        // The gap |5 - 0| = 5 is not below the half-sizes' sum 0.5 + 0.5 = 1, so the pair drops
        // out of contact and both sides get OnTriggerExit2D.
        body.transform.position = new Vector3(5, 0, 0);
        Host.Frame();
    }

    [Theory]
    [InlineData(1, 3, "1000")]
    [InlineData(1, 12, "1000")]
    [InlineData(2, 5, "1100")]
    [InlineData(3, 1, "0010")]
    [InlineData(4, 5, "1000")]
    [InlineData(4, 9, "0001")]
    [InlineData(0, 3, "0000")]
    public void an_NPC_runs_the_routine_of_its_Level_and_loops_it(int level, float seconds, string walkCleanShotStand)
    {
        // The expected string holds one bit each for walk, clean, shot and stand, in that order;
        // "1100", for example, means only walk and clean are set. Run(3) runs ceil(3 / 0.02) = 150
        // frames.
        NPC npc = (NPC)Add(typeof(NPC));
        npc.Level = level;
        // The Animator is added before any frame runs, so it is already there when Start first
        // runs.
        Animator anim = npc.gameObject.AddComponent<Animator>();
        Host.Run(seconds);
        Assert.Equal(walkCleanShotStand, string.Concat(new[] { "walk", "clean", "shot", "stand" }.Select(p => anim.GetBool(p) ? 1 : 0)));
    }

    [Theory]
    [InlineData(typeof(ghar), "Player", "ghaar", "ghaar2")]
    [InlineData(typeof(sebod_sound), "Player", "3D-2", "3D")]
    [InlineData(typeof(Pentaz), "Light", "Penta_2", "Penta_2")]
    [InlineData(typeof(Pentaz), "Zip", "Penta_3", "Penta_3")]
    public void props_play_on_enter_and_exit(Type type, string tag, string enter, string exit)
    {
        MonoBehaviour prop = Add(type);
        prop.gameObject.AddComponent<Animator>();
        GameObject body = Enter(prop, tag);
        Assert.True(Is(Anim(prop), enter));
        Leave(body);
        Assert.True(Is(Anim(prop), exit));
    }

    [Theory]
    [InlineData(typeof(ghiyah), "Player", "hit", false)]
    [InlineData(typeof(Tale_kandoo), "Player", "1", true)]
    [InlineData(typeof(Behine), "Behine", null, false)]
    public void props_flag_a_body_inside(Type type, string tag, string param, bool afterLeaving)
    {
        MonoBehaviour prop = Add(type);
        (prop as Behine)?.mohit.SetActive(false);
        // For Behine, the flag is whether mohit is active; for the others it is the Animator bool
        // named by param.
        Func<bool> flag = () => prop is Behine b ? b.mohit.activeSelf : Anim(prop).GetBool(param);
        GameObject body = Enter(prop, tag);
        Assert.True(flag());
        Leave(body);
        Assert.Equal(afterLeaving, flag());
    }

    [Theory]
    [InlineData(0, 3)]
    [InlineData(1, 1)]
    [InlineData(5, 2)]
    public void Sound_Roundom_starts_one_sound_at_random(int seed, int sound)
    {
        UnityEngine.Random.InitState(seed);
        Sound_Roundom sounds = (Sound_Roundom)Add(typeof(Sound_Roundom));
        GameObject[] all = { sounds.Sound1, sounds.Sound2, sounds.Sound3 };
        Array.ForEach(all, s => s.SetActive(false));
        Host.Frame();
        // Exactly one of the three sounds, numbered from 1, must be active.
        Assert.Equal(new[] { sound }, Enumerable.Range(1, 3).Where(i => all[i - 1].activeSelf));
    }

    [Fact]
    public void timed_props_remove_hide_and_show()
    {
        Dood dood = (Dood)Add(typeof(Dood));
        dood.Time = 1;
        False_ghar fake = Host.Add<False_ghar>();
        fake.Time = 1;
        True_ghar real = Host.Add<True_ghar>();
        // 0.9 s is 45 frames, just short of the Time of 1. The next 0.2 s (10 frames) passes it,
        // so dood must read as destroyed, fake must be hidden and Red must be shown again.
        Host.Run(0.9f);
        Assert.True(dood && fake.Self.activeSelf);
        real.Red.SetActive(false);
        Host.Run(0.2f);
        Assert.False(dood || fake.Self.activeSelf || !real.Red.activeSelf);
        fake.Self.SetActive(true);
        // Showing the object again must start another hide after a further Time, so it is hidden
        // again within 1.1 s.
        Host.Run(1.1f);
        Assert.False(fake.Self.activeSelf);
    }

    [Fact]
    public void drifters_move_at_their_speeds()
    {
        Right right = (Right)Add(typeof(Right));
        Up_Right diagonal = Host.Add<Up_Right>();
        up down = Host.Add<up>();
        Posh posh = Host.Add<Posh>();
        posh.gameObject.AddComponent<Rigidbody2D>();
        right.Speed = diagonal.SpeedU = 2;
        diagonal.SpeedR = down.Speed = posh.Yforce = 3;
        posh.Xforce = -1;
        Host.Run(1);
        var moved = new MonoBehaviour[] { right, diagonal, down, posh }.SelectMany(c => new[] { c.transform.position.x, c.transform.position.y });
        // Each pair is an x and a y after 1 s (50 frames). Rounding to three places before the int
        // cast makes a sum such as 1.99999 read 2 instead of being truncated to 1.
        Assert.Equal(new[] { 2, 0, 3, -2, 0, -3, -1, 3 }, moved.Select(v => (int)Math.Round(v, 3)));
    }

    [Theory]
    [InlineData(true, false, "Z1", "Z1_2")]
    [InlineData(false, true, "Out1", "Out1_2")]
    [InlineData(true, true, "Z1", "Z1_2")]
    public void a_zoom_area_zooms_on_enter_and_exit_and_Tekon_shakes(bool zoomIn, bool zoomOut, string enter, string exit)
    {
        Camera_Manager camera = (Camera_Manager)Add(typeof(Camera_Manager));
        Animator lens = camera.gameObject.AddComponent<Animator>();
        Camera_Zoom area = Host.Add<Camera_Zoom>();
        area.Zoom_in = zoomIn;
        area.Zoom_out = zoomOut;
        GameObject player = Enter(area, "Player");
        camera.Tekon = true;
        Host.Frame();
        // A single frame after Tekon is set must play "Tekan" on Cam, clear Tekon and leave Lenz
        // at 0.
        Assert.True(Is(lens, enter) && Is(camera.Cam, "Tekan") && !camera.Tekon && camera.Lenz == 0);
        Leave(player);
        Host.Frame();
        Assert.True(Is(lens, exit));
    }

    [Fact]
    public void followers_close_Speed_of_the_gap_each_frame()
    {
        Fallow a = (Fallow)Add(typeof(Fallow));
        Fallow1 b = Host.Add<Fallow1>();
        a.Speed = b.Speed = 0.5f;
        a.Target.position = b.Target.position = new Vector3(8, 4, 9);
        a.transform.position = b.transform.position = new Vector3(0, 0, -1);
        // 0.04 s is two frames. Each frame closes half the gap: x goes 0 → 4 → 6 and y goes 0 → 2
        // → 3, while z must stay at -1 although the target's z is 9.
        Host.Run(0.04f);
        Assert.Equal(new[] { new Vector3(6, 3, -1), new Vector3(6, 3, -1) }, new[] { a.transform.position, b.transform.position });
    }
}
