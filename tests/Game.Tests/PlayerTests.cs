/*
 * Tests the player's movement, jetpack, shooting, reloading, power shot and damage rules. Hero
 * builds a level with a chosen difficulty, a Life_Line at 100 and a tagged, physical Player, plus
 * a ground collider the player stands on. Zone and Hit place tagged trigger colliders on the
 * player to apply hazards, and Shell builds the bullet prefabs he fires. Body and Anim look up the
 * component on every access.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests
{
    Player p;
    Life_Line life;
    GameObject ground;

    Rigidbody2D Body => p.GetComponent<Rigidbody2D>();
    Animator Anim => p.GetComponent<Animator>();

    /// <summary>
    /// Max_tir 10 is the magazine the shooting tests count down from. LayerZamin is the mask 1
    /// &lt;&lt; 8, which matches only ground's layer 8. Switching ground off therefore puts the
    /// player in the air, and switching it on lands him.
    /// </summary>
    void Hero(int hardnes = 0)
    {
        Host.Reset("Level-1");
        PlayerPrefs.SetInt("Hardnes", hardnes);
        Host.Add<GameManager>();
        life = Host.Add<Life_Line>();
        life.Life = 100;
        p = Host.Add<Player>();
        p.tag = "Player";
        p.gameObject.AddComponent<Animator>();
        p.gameObject.AddComponent<Rigidbody2D>();
        p.gameObject.AddComponent<BoxCollider2D>();
        p.Max_tir = 10;
        p.LayerZamin = 1 << 8;
        ground = new GameObject("Ground") { layer = 8 };
        ground.AddComponent<BoxCollider2D>();
        Host.Frame();
    }

    /// <summary>
    /// Builds a trigger tagged tag at x on the y = 0 line. The player starts at x 0, so Zone(tag)
    /// touches a player who has not moved.
    /// </summary>
    static BoxCollider2D Zone(string tag, float x = 0)
    {
        BoxCollider2D z = Host.Add<BoxCollider2D>(tag);
        z.isTrigger = true;
        z.tag = tag;
        z.transform.position = new Vector3(x, 0, 0);
        return z;
    }

    void Hit(string tag)
    {
        // Object.Destroy takes effect at the end of the frame, so the zone gives a single contact
        // and cannot hit twice. The 0.04-second run lets that contact be handled.
        Object.Destroy(Zone(tag, p.transform.position.x).gameObject);
        Host.Run(0.04f);
    }

    /// <summary>
    /// Speed is signed: the shooting test gives Bullet +10 and Bullet2 -10, one for each facing.
    /// The collider is a trigger unless a test changes it.
    /// </summary>
    static GameObject Shell(string name, int speed)
    {
        GameObject g = Host.Prefab(name);
        g.AddComponent<Bullet_player>().Speed = speed;
        Host.Wire(g.GetComponent<Bullet_player>());
        g.AddComponent<Rigidbody2D>();
        g.AddComponent<BoxCollider2D>().isTrigger = true;
        return g;
    }

    [Fact]
    public void he_runs_turns_sits_jumps_and_lights_up()
    {
        Hero();
        p.RunSpeed = 5;
        p.jumpforce = 12;
        // At RunSpeed 5, one second of Right puts him at x 5. After Left and one frame, scale x is
        // -1, and Stop leaves x at 4.9, so that frame moved him 0.1 back.
        p.Right();
        Host.Run(1f);
        Assert.Equal(5, p.transform.position.x, 3);
        p.Left();
        Host.Frame();
        Assert.Equal(-1, p.transform.localScale.x);
        p.Stop();
        Host.Frame();
        Assert.Equal(4.9, p.transform.position.x, 3);
        // Siting swaps Sit_btn for Stand_btn and sets the Sit parameter. Jump sets y velocity
        // straight to jumpforce. noordo toggles Nor_cheragh and nor_icon against saye.
        p.Siting();
        Host.Frame();
        Assert.True(p.Stand_btn.activeSelf && !p.Sit_btn.activeSelf && Anim.GetBool("Sit"));
        p.Standing();
        Host.Frame();
        Assert.True(p.Sit_btn.activeSelf && !p.Stand_btn.activeSelf);
        p.Jump();
        Assert.Equal(12, Body.velocity.y);
        p.noordo();
        Assert.True(p.Nor_cheragh.activeSelf && p.nor_icon.activeSelf && !p.saye.activeSelf);
        p.noordo();
        Assert.True(!p.Nor_cheragh.activeSelf && p.saye.activeSelf);
    }

    [Fact]
    public void the_jetpack_boosts_once_per_air_time()
    {
        Hero();
        p.Lanvavex = true;
        p.Rocrt_force = 9;
        jet_pack pack = Host.Add<jet_pack>();
        pack.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        // With Lanvavex set, touching jet_pack sets Rocet, shows jet_Player and destroys the
        // pickup.
        Host.Frame();
        Assert.True(p.Rocet && pack.jet_Player.activeSelf && !pack);
        // Two rounds of air time. The first jump in the air sets y velocity to Rocrt_force 9 and
        // shows jet. A second jump before landing does nothing, and landing hides jet so the next
        // round can boost again.
        for (int i = 0; i < 2; i++)
        {
            ground.SetActive(false);
            Host.Frame();
            p.Jump();
            Assert.Equal(9, Body.velocity.y);
            Assert.True(p.jet.activeSelf);
            // Velocity is zeroed, so any effect of the second jump would show as a nonzero y.
            Body.velocity = Vector2.zero;
            p.Jump();
            Assert.Equal(0, Body.velocity.y);
            ground.SetActive(true);
            Host.Frame();
            Assert.False(p.jet.activeSelf);
        }
    }

    [Theory]
    [InlineData(true, false)]
    [InlineData(false, true)]
    public void in_the_air_a_jump_needs_Rocet_and_Lanvavex(bool rocet, bool lanvavex)
    {
        Hero();
        p.Rocet = rocet;
        p.Lanvavex = lanvavex;
        // Each case leaves one of Rocet and Lanvavex false. Both forces are 9, so neither a plain
        // jump nor a boost could pass unseen.
        p.jumpforce = p.Rocrt_force = 9;
        ground.SetActive(false);
        Host.Frame();
        p.Jump();
        Assert.Equal(0, Body.velocity.y);
    }

    [Fact]
    public void a_low_ceiling_blocks_jump_and_stand()
    {
        Hero();
        p.jumpforce = 12;
        // The Jumping_btn trigger sits over the seated player: Standing and Jump do nothing, Sit
        // stays true and y velocity stays 0. Moving the zone to x 5 and running one frame clears
        // In_siting.
        Jumping_btn zone = Host.Add<Jumping_btn>();
        zone.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        p.Siting();
        Host.Frame();
        p.Standing();
        p.Jump();
        Assert.True(p.Sit && Body.velocity.y == 0);
        zone.transform.position = new Vector3(5, 0, 0);
        Host.Frame();
        Assert.False(p.In_siting);
    }

    [Fact]
    public void water_kills_out_of_the_boat()
    {
        Hero();
        p.Inside_boat = true;
        // The Abi zone stays in place and keeps touching him. Inside the boat Life stays 100, and
        // one frame after Inside_boat turns false Life is 0 and Ab is set.
        Zone("Abi");
        Host.Frame();
        Assert.Equal(100, life.Life);
        p.Inside_boat = false;
        Host.Frame();
        Assert.Equal(0, life.Life);
        Assert.True(Anim.GetBool("Ab"));
    }

    [Fact]
    public void a_shot_spends_a_round_and_fires_the_way_he_faces()
    {
        Hero();
        p.Bullet = Shell("Bullet", 10);
        p.Bullet2 = Shell("Bullet2", -10);
        Zone("Wall", 5);
        // The count text drops from 10 to 9 at once. The bullet appears on the next frame as a
        // Bullet clone, passes x 1 within 0.2 seconds and is gone by 0.6, with the Wall zone at x
        // 5 in its path.
        p.Shoting();
        Assert.Equal("9", p.Text_tir.text);
        Host.Frame();
        Bullet_player b = Object.FindObjectOfType<Bullet_player>();
        Assert.Equal("Bullet(Clone)", b.name);
        Host.Run(0.2f);
        Assert.True(b.transform.position.x > 1);
        Host.Run(0.4f);
        Assert.False(b);
        // Facing left with scale x -1, the Bullet2 clone is used instead, and it travels left.
        p.transform.localScale = new Vector3(-1, 1, 1);
        p.Shoting();
        Host.Run(0.2f);
        b = Object.FindObjectOfType<Bullet_player>();
        Assert.Equal("Bullet2(Clone)", b.name);
        Assert.True(b.transform.position.x < -1);
    }

    [Fact]
    public void reload_by_hand_and_at_the_last_round()
    {
        Hero();
        p.Shoting();
        // After one shot, Reloading sets the text back to 10 at once and shows Reload_icon for
        // about one second.
        p.Reloading();
        Assert.True(p.Reload && p.Reload_icon.activeSelf);
        Assert.Equal("10", p.Text_tir.text);
        Host.Run(1.02f);
        Assert.False(p.Reload_icon.activeSelf);
        // Ten shots empty the magazine to 0, and the next frame reloads it to 10. A shot right
        // after that leaves ax_tir at 10.
        for (int i = 0; i < 10; i++)
        {
            p.Shoting();
        }
        Assert.Equal("0", p.Text_tir.text);
        Host.Frame();
        Assert.Equal("10", p.Text_tir.text);
        p.Shoting();
        Assert.Equal(10, p.ax_tir);
    }

    [Fact]
    public void a_power_shot_spends_Power_and_blows_up()
    {
        Hero();
        // Hero's first frame leaves Power at 3, and one Power_shot makes it 2.
        Assert.Equal(3, PlayerPrefs.GetInt("Power"));
        p.Power = Host.Prefab("Power");
        Power_Player bomb = p.Power.AddComponent<Power_Player>();
        Host.Wire(bomb);
        p.Power.AddComponent<Rigidbody2D>();
        bomb.Enfj = Host.Prefab("Enfj");
        Host.Wire(bomb.Enfj.AddComponent<Shot_lanvavex>());
        p.Power_shot();
        Host.Frame();
        Assert.Equal("2", p.Text_power.text);
        bomb = Object.FindObjectOfType<Power_Player>();
        // The bomb lasts 3 seconds: it exists at 2.98 and is gone at 3.02. It leaves a
        // Shot_lanvavex blast whose one object shows first and three within 0.2 seconds.
        Host.Run(2.98f);
        Assert.True(bomb);
        Host.Run(0.04f);
        Assert.False(bomb);
        Shot_lanvavex blast = Object.FindObjectOfType<Shot_lanvavex>();
        Assert.True(blast.one.activeSelf && !blast.three.activeSelf);
        Host.Run(0.2f);
        Assert.True(blast.three.activeSelf);
    }

    [Fact]
    public void a_blast_sets_the_explosive_off_at_once()
    {
        Host.Reset();
        Power_Player bomb = Host.Add<Power_Player>();
        bomb.gameObject.AddComponent<Rigidbody2D>();
        bomb.gameObject.AddComponent<BoxCollider2D>();
        // A nano zone destroys the Power_Player on the first frame, without the 3-second fuse.
        Zone("nano");
        Host.Frame();
        Assert.False(bomb);
    }

    /// <summary>
    /// A still bullet made inside a tagged collider is removed by Wall with either trigger setting
    /// and by Felezi or Enfejar_H as a trigger. For NPC it is removed only when the bullet is not a
    /// trigger.
    /// </summary>
    [Theory]
    [InlineData("Wall", true, true)]
    [InlineData("Wall", false, true)]
    [InlineData("Felezi", true, true)]
    [InlineData("Enfejar_H", true, true)]
    [InlineData("NPC", false, true)]
    [InlineData("NPC", true, false)]
    public void a_bullet_goes_on_its_tags(string tag, bool trigger, bool removed)
    {
        Host.Reset();
        Host.Add<BoxCollider2D>().tag = tag;
        Object.Instantiate(Shell("Bullet", 0), new Vector3(), Quaternion.identity).GetComponent<BoxCollider2D>().isTrigger = trigger;
        Host.Run(0.04f);
        Assert.Equal(removed, !Object.FindObjectOfType<Bullet_player>());
    }

    [Fact]
    public void blasts_take_life_per_grace_to_game_over()
    {
        // At Hardnes 1 each Enfejar hit costs 20. Two hits leave 60, a third leaves 20 with Blood3
        // shown but not Blood4, and a fourth leaves 0, sets GameOver and plays Die. Hits are at
        // least 0.74 seconds apart, and every one counts.
        Hero(1);
        GameManager gm = Object.FindObjectOfType<GameManager>();
        Hit("Enfejar");
        Host.Run(0.7f);
        Hit("Enfejar");
        Assert.Equal("60", life.Life_text.text);
        Assert.True(life.Life_line.GetCurrentAnimatorStateInfo(0).IsName("60"));
        Host.Run(0.8f);
        Hit("Enfejar");
        Assert.True(life.Life_line.GetCurrentAnimatorStateInfo(0).IsName("20"));
        Assert.True(life.Blood3.activeSelf && !life.Blood4.activeSelf);
        Host.Run(0.8f);
        Hit("Enfejar");
        Assert.Equal(0, life.Life);
        Assert.Equal(GameState.GameOver, gm.VazBazi);
        Assert.True(gm.Player.GetCurrentAnimatorStateInfo(0).IsName("Die"));
    }

    /// <summary>
    /// Each row hits a fresh hero at Life 100 once and expects 100 minus damage. For example,
    /// Enfejar_Big costs 25, 50 and 15 at Hardnes 0, 1 and 2. Enemy_shot1 costs 0 at Hardnes 1 with
    /// Sakhti 0, but 5 at Hardnes 0 with Sakhti 1.
    /// </summary>
    [Theory]
    [InlineData("Hiter", 0, 0, 20)]
    [InlineData("Enemy", 0, 0, 0)]
    [InlineData("nano", 0, 0, 5)]
    [InlineData("Kill", 0, 0, 100)]
    [InlineData("Bache", 0, 0, 5)]
    [InlineData("Bache", 1, 0, 10)]
    [InlineData("Bache", 2, 0, 1)]
    [InlineData("Enemy_shot1", 1, 0, 0)]
    [InlineData("Enemy_shot1", 0, 1, 5)]
    [InlineData("Enemy_shot2", 0, 2, 10)]
    [InlineData("Enfejar", 0, 0, 20)]
    [InlineData("Enfejar", 2, 0, 10)]
    [InlineData("Enfejar_Big", 0, 0, 25)]
    [InlineData("Enfejar_Big", 1, 0, 50)]
    [InlineData("Enfejar_Big", 2, 0, 15)]
    [InlineData("Enfejar_H", 0, 0, 15)]
    [InlineData("Enfejar_H", 1, 0, 35)]
    [InlineData("Enfejar_H", 2, 0, 0)]
    [InlineData("Enfejar_P", 2, 0, 20)]
    [InlineData("Enfejar_mini", 1, 0, 10)]
    public void the_damage_table(string tag, int hardnes, int sakhti, int damage)
    {
        Hero(hardnes);
        PlayerPrefs.SetInt("Sakhti", sakhti);
        Hit(tag);
        Assert.Equal(100 - damage, life.Life);
    }

    /// <summary>
    /// Hiter pushes 23 against the facing: scale 1 gives -23 and scale -1 gives +23. Facing left,
    /// Enemy pushes 16 and Enemy_shot2 pushes 10.
    /// </summary>
    [Theory]
    [InlineData("Hiter", 1, -23)]
    [InlineData("Hiter", -1, 23)]
    [InlineData("Enemy", -1, 16)]
    [InlineData("Enemy_shot2", -1, 10)]
    public void the_knockback(string tag, int facing, int push)
    {
        Hero();
        p.transform.localScale = new Vector3(facing, 1, 1);
        Host.Frame();
        Hit(tag);
        Assert.Equal(push, Body.velocity.x);
    }

    [Fact]
    public void the_shield_blocks_damage_not_push()
    {
        Hero(1);
        PlayerPrefs.SetInt("Sakhti", 2);
        // With shild set, three hits at Hardnes 1 and Sakhti 2 take no life, yet x velocity ends
        // at -10, so knockback still applies under the shield.
        p.shild = true;
        foreach (string tag in new[] { "Hiter", "Enfejar", "Enemy_shot1" })
        {
            Hit(tag);
            Host.Run(0.8f);
        }
        Assert.Equal(100, life.Life);
        Assert.Equal(-10, Body.velocity.x);
    }

    /// <summary>
    /// Life 165 shows bar 100, no blood and Armo_ax. 50 shows bar 50 and one blood, 35 shows bar 30
    /// and two, and 5 shows bar 10 and all four.
    /// </summary>
    [Theory]
    [InlineData(165, "100", 0)]
    [InlineData(50, "50", 1)]
    [InlineData(35, "30", 2)]
    [InlineData(5, "10", 4)]
    public void bar_blood_and_armour_follow_Life(int value, string bar, int bloods)
    {
        Hero();
        life.Life = value;
        Host.Frame();
        Assert.True(life.Life_line.GetCurrentAnimatorStateInfo(0).IsName(bar));
        Assert.Equal(bloods, new[] { life.Blood1, life.Blood2, life.Blood3, life.Blood4 }.Count(b => b.activeSelf));
        Assert.Equal(value > 100, life.Armo_ax.activeSelf);
    }

    [Theory]
    [InlineData(2, 55)]
    [InlineData(0, 50)]
    public void ultra_easy_heals_5_per_10_s(int hardnes, int after)
    {
        // At Hardnes 2, Life rises from 50 to 55 over 10 seconds; at Hardnes 0 it stays 50.
        Hero(hardnes);
        life.Life = 50;
        Host.Run(10f);
        Assert.Equal(after, life.Life);
    }
}
