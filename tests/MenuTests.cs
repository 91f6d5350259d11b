/*
 * Drives the menu scripts as a player would: Press and Release send OnMouseDown and OnMouseUp to a
 * button's object, Engine.Frame steps the scripts, and the tests read back the level asked for,
 * saved PlayerPrefs values, tints, scales and animation states. PlayerPrefs keys such as Ball,
 * Style, Unlock, Music and the Score keys are where the scripts keep choices and the scores that
 * unlock them. Tests that need a second scene call Engine.Reset and build again.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
    [Fact]
    public void Level_buttons_show_loading_and_load_their_scenes()
    {
        var loading = Build(() => new GameObject("loading"));
        // lprogressive shares scene 2 with LevelTwoButton, so the last pair expects level 2 as
        // well.
        var buttons = new (MonoBehaviour, int)[]
        {
            (Script<LevelOneButton>(b => b.loading = loading), 1), (Script<LevelTwoButton>(b => b.loading = loading), 2),
            (Script<LevelThreeButton>(b => b.loading = loading), 3), (Script<LevelFourButton>(b => b.loading = loading), 4),
            (Script<lprogressive>(b => b.loading = loading), 2),
        };
        foreach (var (button, scene) in buttons)
        {
            // loading is hidden before each release, so a true activeSelf proves that this button
            // showed it and not an earlier one.
            loading.SetActive(false);
            Release(button);
            Assert.True(loading.activeSelf);
            Assert.Equal(scene, Application.loadedLevel);
        }
        // Each textured button swaps to the buttondown texture on press and back to buttonup on
        // release, then loads scenes 1 to 4 in turn.
        var textured = new (MonoBehaviour, int)[] { (Script<button>(), 1), (Script<button1>(), 2), (Script<button2>(), 3), (Script<button3>(), 4) };
        foreach (var (button, scene) in textured)
        {
            Press(button);
            Assert.Equal("buttondown", button.guiTexture.texture.name);
            Release(button);
            Assert.Equal("buttonup", button.guiTexture.texture.name);
            Assert.Equal(scene, Application.loadedLevel);
        }
    }

    [Fact]
    public void Play_button_loads_the_level_the_carousel_stops_at()
    {
        // slotstart is handed the play button's level_parent, so both buttons read the same
        // carousel position.
        var play = Script<StartGameButton>();
        var slot = Script<slotstart>(s => s.level_parent = play.level_parent);
        Engine.Frame();
        // With the default 800 by 480 screen the button is expected at scale 0.2; the end of the
        // test rebuilds it on a 480 by 800 screen and expects 0.18 on y.
        Assert.Equal(0.2f, play.transform.localScale.x);
        Press(play);
        Press(slot);
        Assert.Equal(Color.green, play.guiText.color);
        Assert.Equal(0.2f, slot.guiTexture.color.a);
        // Carousel x 0 maps to scene 1 and x -1 to scene 2, and the slot button must pick the same
        // scene as the play button.
        foreach (var (x, scene) in new[] { (0f, 1), (-1f, 2) })
        {
            play.level_parent.transform.localPosition = new Vector3(x, 0, 0);
            play.loading.SetActive(false);
            Release(play);
            Assert.True(play.loading.activeSelf);
            Assert.Equal(scene, Application.loadedLevel);
            Release(slot);
            Assert.Equal(scene, Application.loadedLevel);
        }
        // One change clip for each of the two slot releases in the loop.
        Assert.Equal(new[] { slot.change, slot.change }, slot.audio.played.Select(s => s.clip));
        Assert.Equal(Color.white, play.guiText.color);

        // Level 7 is one no button asks for, so if either button loaded something at x -0.5,
        // between two stops, the check below would see it; the slot must also play no third clip.
        Application.LoadLevel(7);
        play.level_parent.transform.localPosition = new Vector3(-0.5f, 0, 0);
        Release(play);
        Release(slot);
        Assert.Equal(7, Application.loadedLevel);
        Assert.Equal(2, slot.audio.played.Count);

        // A new run, so the portrait screen size applies to a button built after it.
        Engine.Reset();
        Screen.width = 480;
        Screen.height = 800;
        Assert.Equal(0.18f, Script<StartGameButton>().transform.localScale.y);
    }

    /// <summary>
    /// Shared by both arrow pairs, which are different types with a field of the same name, so
    /// levelparent is set through reflection; last is the leftmost stop, for example -3 for the
    /// first pair.
    /// </summary>
    static void Carousel<TRight, TLeft>(int last) where TRight : MonoBehaviour where TLeft : MonoBehaviour
    {
        Engine.Reset();
        var parent = Build(() => new GameObject("levelparent")).transform;
        var right = Script<TRight>(a => a.GetType().GetField("levelparent").SetValue(a, parent.gameObject));
        var left = Script<TLeft>(a => a.GetType().GetField("levelparent").SetValue(a, parent.gameObject));
        Engine.Frame();
        Press(right);
        // A pressed arrow turns red; after its release it is expected to settle at half grey with
        // alpha 0.5.
        Assert.Equal(Color.red, right.guiTexture.color);
        Release(right);
        Engine.Frame(31);
        // The slide runs at 1.6 units a second and the expected value assumes 1/60 s per frame:
        // after 31 frames x is -1.6 × 31 / 60 ≈ -0.827, short of the stop, and by 51 frames it
        // sits exactly on -1.
        Assert.Equal(-1.6f * 31 / 60, parent.localPosition.x, 3);
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), right.guiTexture.color);
        Engine.Frame(20);
        Assert.Equal(-1, parent.localPosition.x);
        // Each further right click moves one stop left until last, and one extra click at last - 1
        // is clamped: with last -3 the stops are -2, -3, then -3 again.
        for (int stop = -2; stop >= last - 1; stop--)
        {
            Release(right);
            Engine.Frame(45);
            Assert.Equal(Math.Max(stop, last), parent.localPosition.x);
        }
        // Left clicks walk back from last + 1 up to 1, clamped at 0: with last -3 the stops are
        // -2, -1, 0 and 0.
        for (int stop = last + 1; stop <= 1; stop++)
        {
            Release(left);
            Engine.Frame(45);
            Assert.Equal(Math.Min(stop, 0), parent.localPosition.x);
        }
    }

    [Fact]
    public void Sliding_carousels_slide_one_stop_a_click_and_snap_onto_it()
    {
        Carousel<rightarrow, leftarrow>(-3);
        Carousel<rightarrowstyle, leftarrowstyle>(-2);
    }

    [Fact]
    public void Animated_carousel_plays_its_clips_forward_and_back_one_click_at_a_time()
    {
        string[] clips = { "l1_l2", "l2_l3", "l3_l4", "l4_l5" };
        var parent = Build(() => Arcade.Thing("levelparent")).animation;
        // Each clip is given half a second; the test expects forward playback at speed 2.
        foreach (var clip in clips) parent.AddClip(clip, 0.5f);
        var right = Script<rightarrowtest>(a => a.levelparent = parent.gameObject);
        var left = Script<leftarrowtest>(a => a.levelparent = parent.gameObject);
        Engine.Frame();
        Release(right);
        Engine.Frame();
        // Two more clicks arrive while l1_l2 is still playing; the test expects l2_l3 to start
        // only after l1_l2 has run.
        Release(right);
        Release(right);
        Engine.Frame(5);
        Assert.Equal((true, 2f, false), (parent["l1_l2"].enabled, parent["l1_l2"].speed, parent["l2_l3"].enabled));
        Engine.Frame(12);
        Assert.True(parent["l2_l3"].enabled);
        for (int i = 2; i < 5; i++)
        {
            Engine.Frame(20);
            Release(right);
            Engine.Frame();
            // After the last clip a right click plays nothing and levelint stays at 4.
            Assert.True(i < 4 ? parent[clips[i]].enabled : !parent.isPlaying);
            // levelint is static on rightarrowtest, and the left loop below expects left clicks to
            // lower it too.
            Assert.Equal(Math.Min(i + 1, 4), rightarrowtest.levelint);
        }
        for (int i = 3; i >= -1; i--)
        {
            Engine.Frame(20);
            // Two left releases in the same frame are expected to move only one step, playing that
            // clip backwards at speed -2; below level 0 nothing plays.
            Release(left);
            Release(left);
            Engine.Frame();
            Assert.True(i >= 0 ? parent[clips[i]].enabled && parent[clips[i]].speed == -2 : !parent.isPlaying);
            Assert.Equal(Math.Max(i, 0), rightarrowtest.levelint);
        }
    }

    // Clicks each arrow in turn: the choice saved under key and the one object shown follow it.
    static void Arrows(string key, GameObject[] shown, params (Component arrow, int expected)[] clicks)
    {
        foreach (var (arrow, expected) in clicks)
        {
            Release(arrow);
            Engine.Frame();
            Assert.Equal(expected, PlayerPrefs.GetInt(key));
            // Exactly one object must be active, the one at the saved index.
            Assert.Equal(new[] { shown[expected] }, shown.Where(o => o.activeSelf));
        }
    }

    [Fact]
    public void Ball_arrows_save_the_ball_and_show_only_it()
    {
        var right = Script<rightarrow_ballselect>();
        var left = Script<leftarrow_ballselect>();
        GameObject[] balls = { right.basketball, right.tennis, right.beachball, right.baseball, right.earthball, right.soccerball };
        Engine.Frame();
        // Right clicks step from 1 to 5 and a sixth stays at 5; left clicks step back to 0 and
        // stay there, so the choice stays within the six balls.
        Arrows("Ball", balls, new[] { 1, 2, 3, 4, 5, 5 }.Select(b => ((Component)right, b))
            .Concat(new[] { 4, 3, 2, 1, 0, 0 }.Select(b => ((Component)left, b))).ToArray());
    }

    [Fact]
    public void Ball_buttons_save_the_ball_only_when_unlocked_and_draw_the_chosen_one_larger()
    {
        var basketball = Script<basketball_select>();
        var tennis = Script<tennis_select>();
        var beachball = Script<beachball_select>();
        var baseball = Script<baseball_select>();
        Engine.Frame();
        // With no unlock and no score, clicking tennis leaves Ball at 0 and tennis stays dimmed at
        // alpha 0.2.
        Release(tennis);
        Engine.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("Ball"));
        Assert.Equal(0.2f, tennis.guiTexture.color.a);
        // The chosen ball, basketball at index 0, is drawn at scale 0.13 and red 0.5, while an
        // unchosen one like baseball gets 0.1 and 0.25.
        Assert.Equal((0.13f, 0.5f), (basketball.transform.localScale.x, basketball.guiTexture.color.r));
        Assert.Equal((0.1f, 0.25f), (baseball.transform.localScale.x, baseball.guiTexture.color.r));
        // A Scorel2 of 151 is enough to unlock tennis; the frame lets the button see the new score
        // before the click.
        PlayerPrefs.SetInt("Scorel2", 151);
        Engine.Frame();
        Release(tennis);
        Assert.Equal((1, 1f), (PlayerPrefs.GetInt("Ball"), tennis.guiTexture.color.a));

        // Unlock 1 opens every ball; two frames later beachball shows at full alpha.
        PlayerPrefs.SetInt("Unlock", 1);
        Engine.Frame(2);
        Assert.Equal(1, beachball.guiTexture.color.a);
        Release(beachball);
        Engine.Frame();
        Assert.Equal(2, PlayerPrefs.GetInt("Ball"));
        // Choosing beachball moves the larger scale to it and shrinks basketball to 0.1.
        Assert.Equal((0.13f, 0.1f), (beachball.transform.localScale.x, basketball.transform.localScale.x));
        // basketball needs no unlock and saves 0 at once, with no frame between click and read.
        Release(basketball);
        Assert.Equal(0, PlayerPrefs.GetInt("Ball"));
    }

    [Fact]
    public void Venue_buttons_and_arrows_save_the_style()
    {
        var first = Script<Style1Set>();
        var second = Script<Style2Set>();
        var third = Script<Style3Set>();
        Engine.Frame();
        // With no score and no unlock, the third venue refuses the click and stays dimmed at 0.2.
        Release(third);
        Assert.Equal(0, PlayerPrefs.GetInt("Style"));
        Assert.Equal(0.2f, third.guiTexture.color.a);
        // A ScoreProgressive of 601 is enough to open the third venue.
        PlayerPrefs.SetInt("ScoreProgressive", 601);
        Engine.Frame();
        Release(third);
        Assert.Equal((2, 1f), (PlayerPrefs.GetInt("Style"), third.guiTexture.color.a));
        PlayerPrefs.SetInt("Unlock", 1);
        Engine.Frame();
        Release(second);
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("Style"));
        // After choosing the second venue, the first button is drawn at 0.15 and the chosen one at
        // 0.2.
        Assert.Equal((0.15f, 0.2f), (first.transform.localScale.x, second.transform.localScale.x));
        Release(third);
        Assert.Equal(2, PlayerPrefs.GetInt("Style"));
        Release(first);
        Assert.Equal(0, PlayerPrefs.GetInt("Style"));

        // A second scene for the venue arrows, whose choice is clamped to the three venues, 0 to
        // 2.
        Engine.Reset();
        var right = Script<rightarrow_venueselect>();
        var left = Script<leftarrow_venueselect>();
        GameObject[] venues = { right.arcade, right.streetcade, right.peachcade };
        Engine.Frame();
        Arrows("Style", venues, (right, 1), (right, 2), (right, 2), (left, 1), (left, 0), (left, 0));
    }

    [Fact]
    public void Difficulty_is_easy_only_and_an_arrow_shows_the_buy_text()
    {
        var right = Script<rightarrow_diffselect>();
        var left = Script<leftarrow_diffselect>(a => a.buytext = right.buytext);
        Engine.Frame();
        // Before any click the right arrow has already saved Difficulty 5 and shows Easy, with the
        // buy text hidden.
        Assert.Equal((5f, "Easy"), (PlayerPrefs.GetFloat("Difficulty"), right.difftext.text));
        Assert.False(right.buytext.activeSelf);
        // Right, then left twice: every click shows the buy text and leaves diffint 0, Difficulty
        // 5 and Easy, so no other difficulty can be chosen.
        foreach (var arrow in new Component[] { right, left, left })
        {
            right.buytext.SetActive(false);
            Release(arrow);
            Engine.Frame();
            Assert.True(right.buytext.activeSelf);
            Assert.Equal((0, 5f, "Easy"), (rightarrow_diffselect.diffint, PlayerPrefs.GetFloat("Difficulty"), right.difftext.text));
        }
    }

    [Fact]
    public void Volume_sliders_follow_the_mouse_while_held_and_the_music_follows_its_slider()
    {
        // Saved before the scripts wake, so the slider and the music start from it.
        PlayerPrefs.SetFloat("Music", 0.5f);
        var music = Script<music_controller>();
        var sfx = Script<sfx_controller>();
        var player = Script<music_volume>();
        Input.mousePosition = new Vector3(400, 0, 0);
        Engine.Frame();
        // The slider maps a volume v to x 0.26 + 0.28 × v, so 0.5 puts it at 0.40 and full volume
        // at 0.54.
        Assert.Equal(0.40f, music.transform.position.x, 4);
        Assert.True(player.audio.isPlaying);
        Assert.Equal(0.5f, player.audio.volume, 4);

        Press(music);
        // While held, the slider follows the mouse x as a share of the 800-pixel screen, clamped
        // to 0.26 to 0.54: 0.9 clamps to 0.54, 0.1 to 0.26, and 0.3 stays at 0.3, saving (0.3 -
        // 0.26) / 0.28 ≈ 0.143.
        foreach (var (mouse, x) in new[] { (0.9f, 0.54f), (0.1f, 0.26f), (0.3f, 0.3f) })
        {
            Input.mousePosition = new Vector3(mouse * 800, 0, 0);
            Engine.Frame();
            Assert.Equal(x, music.transform.localPosition.x, 4);
            Assert.Equal((x - 0.26f) / 0.28f, PlayerPrefs.GetFloat("Music"), 4);
            Assert.Equal((x - 0.26f) / 0.28f, player.audio.volume, 4);
        }
        Release(music);
        // Once released, moving the mouse to the middle no longer moves the slider.
        Input.mousePosition = new Vector3(400, 0, 0);
        Engine.Frame();
        Assert.Equal(0.3f, music.transform.localPosition.x, 4);

        // The sfx slider is held for one frame with the mouse at 400, a share of 0.5, so Sfx saves
        // (0.5 - 0.26) / 0.28 ≈ 0.857, and the later move to 800 comes after the release and is
        // ignored.
        Press(sfx);
        Engine.Frame();
        Release(sfx);
        Input.mousePosition = new Vector3(800, 0, 0);
        Engine.Frame();
        Assert.Equal((0.5f - 0.26f) / 0.28f, PlayerPrefs.GetFloat("Sfx"), 4);

        // A first launch, with no volume saved, starts the music at full volume.
        Engine.Reset();
        music = Script<music_controller>();
        player = Script<music_volume>();
        Engine.Frame();
        // Full volume puts the slider at the top of its track, 0.26 + 0.28.
        Assert.Equal(0.54f, music.transform.position.x, 4);
        Assert.Equal(1f, player.audio.volume, 4);
    }

    [Fact]
    public void Menu_buttons_play_their_animations()
    {
        var start = Script<StartGame>();
        var venue = Script<VenueSelect>();
        var back = Script<ae>();
        // Each animation is given the clip the button plays, with its length in seconds.
        start.menuparent.animation.AddClip("menu_anim_1", 1);
        venue.menuparent.animation.AddClip("menu_anim_1", 1);
        venue.gameselectstuff.animation.AddClip("volume_anim", 1);
        back.styleparent.animation.AddClip("volume_anim", 1);
        back.ballup.animation.AddClip("ballup", 2);
        back.levelselect.animation.AddClip("volume_anim", 1);
        // Press tints the text material green; release plays menu_anim_1 and turns it white again.
        Press(start);
        Assert.Equal(Color.green, start.guiText.material.color);
        Release(start);
        Assert.True(start.menuparent.animation["menu_anim_1"].enabled);
        Assert.Equal(Color.white, start.guiText.material.color);

        Release(venue);
        Release(back);
        Assert.True(venue.menuparent.animation["menu_anim_1"].enabled);
        var ballup = back.ballup.animation["ballup"];
        // The back button rewinds ballup: speed -0.75 from time 2, the clip's full length, so it
        // plays backwards from its end.
        Assert.Equal((-0.75f, 2f, true), (ballup.speed, ballup.time, ballup.enabled));
        Assert.Equal((-0.75f, true), (back.styleparent.animation["volume_anim"].speed, back.styleparent.animation.isPlaying));
        // gameselectstuff and levelselect start late: neither is playing after 25 frames, and both
        // are after 35.
        Engine.Frame(25);
        Assert.False(venue.gameselectstuff.animation.isPlaying || back.levelselect.animation.isPlaying);
        Engine.Frame(10);
        Assert.True(venue.gameselectstuff.animation["volume_anim"].enabled);
        Assert.Equal((0.75f, true), (back.levelselect.animation["volume_anim"].speed, back.levelselect.animation.isPlaying));
    }

    [Fact]
    public void Unlock_all_sets_the_flag_on_click_and_a_good_first_score_opens_level_two()
    {
        // Unlock is set first to show that unlockall puts it back to 0 once a frame has run, and
        // sets it again only on a click.
        PlayerPrefs.SetInt("Unlock", 1);
        var unlock = Script<unlockall>();
        Engine.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("Unlock"));
        Press(unlock);
        Assert.Equal(Color.green, unlock.guiText.material.color);
        Release(unlock);
        Assert.Equal(1, PlayerPrefs.GetInt("Unlock"));

        // A Scorel1 of 54 keeps level two's lock showing and 55 hides it.
        PlayerPrefs.SetInt("Scorel1", 54);
        var shut = Script<unlocklevels>();
        Engine.Frame();
        PlayerPrefs.SetInt("Scorel1", 55);
        var open = Script<unlocklevels>();
        Engine.Frame();
        Assert.Equal((true, false), (shut.button2lock.guiTexture.enabled, open.button2lock.guiTexture.enabled));
    }

    [Fact]
    public void Follow_link_tints_and_opens_the_studio_page()
    {
        var link = Script<twitter>();
        Press(link);
        // Pressed, the link dims to alpha 0.25; released, it returns to 0.5 and opens its page
        // once.
        Assert.Equal(0.25f, link.guiTexture.color.a);
        Release(link);
        Assert.Equal(0.5f, link.guiTexture.color.a);
        Assert.Equal(new[] { "https://twitter.com/examplestudio" }, Application.openedURLs);
    }

    [Fact]
    public void Space_releases_take_screenshots_and_read_the_screen()
    {
        var shots = Script<screenshotscript>();
        var reader = Script<Screenshotscripttexture2d>();
        Engine.Frame();
        // A key release lasts one frame; the two space releases are two frames apart, and the
        // shots are numbered from 1 with a superSize of 2.
        Input.SetKeyUp("space");
        Engine.Frame(2);
        Input.SetKeyUp("space");
        Engine.Frame();
        Assert.Equal(new[] { ("screenshot_1.png", 2), ("screenshot_2.png", 2) }, Application.screenshots);
        // keycount counts both releases, and the last texture read covers the full 800 by 480
        // screen and was applied.
        Assert.Equal(2, reader.keycount);
        var read = Texture2D.reads.Last();
        Assert.Equal((800, 480, 800f, 480f, true), (read.width, read.height, read.readArea.width, read.readArea.height, read.applied));
    }
}
