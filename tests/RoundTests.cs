/*
 * Exercises the round flow: the 3-2-1-GO countdown, the start, pause, resume, leave and replay
 * buttons, a full classic round and the camera shake. Buttons are driven with Press and Release,
 * and scenes with Application.LoadLevel after Arcade.Register. Most checks read Time.timeScale,
 * since these scripts pause play by freezing time. Static fields such as points2.timeleft,
 * points2.shakebool and pointsprogressive.shakeboolprog carry state between scripts, so the tests
 * set or read them directly.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : EngineTest
{
    [Fact]
    public void Countdown_freezes_time_counts_3_2_1_GO_then_runs_time_and_hides_its_texts_a_second_later()
    {
        // The texts shown from the next frame while time is frozen, up to the frame time runs.
        List<string> CountDown()
        {
            var texts = new List<string>();
            int frames = 0;
            do
            {
                Engine.Frame();
                // A text is kept only when it differs from the last one kept, so each countdown
                // step appears once however many frames it shows.
                if (texts.LastOrDefault() != Arcade.start.guiText.text) texts.Add(Arcade.start.guiText.text);
            } while (Time.timeScale == 0 && ++frames < 300);
            return texts;
        }
        Arcade.Register();
        Application.LoadLevel(1);
        Assert.Equal(new[] { "3", "2", "1", "GO" }, CountDown());
        var countdown = Arcade.start.GetComponent<stargamecountdown>();
        // The load also sets the classic length to 60 and the progressive length to 30.
        Assert.Equal((60, 30), (points2.gamelength, pointsprogressive.gamelength));
        Assert.Equal(0.74f, countdown.net.density);
        // Pausing while GO shows keeps time frozen and the text on GO.
        var pause = Script<PauseGameReal>(p => { p.startgametext = Arcade.start; p.endgame = Arcade.finished; });
        Release(pause);
        Engine.Frame();
        Assert.Equal((0f, "GO"), (Time.timeScale, Arcade.start.guiText.text));
        Release(Script<resumegame>());
        // After 55 running frames the start text still shows. By 65 frames it and the second
        // countdown text are hidden.
        Engine.Frame(55);
        Assert.True(Arcade.start.activeSelf);
        Engine.Frame(10);
        Assert.False(Arcade.start.activeSelf || countdown.startgametxt2.activeSelf);
        Assert.Equal(1, Time.timeScale);

        // Paused a few frames after GO and played again, the reloaded countdown still counts.
        Release(Script<PlayAgain>());
        Assert.Equal("GO", CountDown().Last());
        Engine.Frame(5);
        // This pause comes five frames after GO, and replaying must still give the full countdown
        // and leave time running.
        Release(Script<PauseGameReal>(p => { p.startgametext = Arcade.start; p.endgame = Arcade.finished; }));
        Release(Script<PlayAgain>());
        Assert.Equal(new[] { "3", "2", "1", "GO" }, CountDown());
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Start_buttons_keep_time_frozen_until_released()
    {
        var start = Script<PauseGame>();
        Engine.Frame(30);
        // Pressing turns the text green, and on release time stays frozen until the next frame.
        Press(start);
        Assert.Equal(Color.green, start.guiText.material.color);
        Release(start);
        Assert.Equal(0, Time.timeScale);
        Engine.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.False(start.startgamestuff.activeSelf);
        Assert.Equal(0.74f, start.net.density);

        Engine.Reset();
        var again = Script<PauseGame1>();
        Engine.Frame(30);
        Assert.Equal(0, Time.timeScale);
        Release(again);
        Engine.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.False(again.startgamestuff.activeSelf);
        // The first release of PauseGame1 sets the density to 0.76, and a second release sets it
        // to 0.77.
        Assert.Equal(0.76f, again.net.density, 4);
        Release(again);
        Engine.Frame();
        Assert.Equal(0.77f, again.net.density, 4);
    }

    [Fact]
    public void Pause_freezes_a_running_game_and_resume_runs_it_again()
    {
        var pause = Script<PauseGameReal>();
        pause.pausegamestuff.SetActive(false);
        var resume = Script<resumegame>(r => { r.pausegamestuff = pause.pausegamestuff; r.net = pause.net; });
        Engine.Frame();
        // At the default screen width the button scales to 0.12 across; at width 1024 it scales to
        // 0.09.
        Assert.Equal(0.12f, pause.transform.localScale.x);
        Release(pause);
        // A release does not pause while the start text is active.
        Assert.Equal(1, Time.timeScale);

        pause.startgametext.SetActive(false);
        Release(pause);
        Assert.Equal(0, Time.timeScale);
        Assert.True(pause.pausegamestuff.activeSelf);
        // Pausing sets the net density to 0.744, and resuming sets it to 0.745.
        Assert.Equal(0.744f, pause.net.density);
        Release(resume);
        Assert.Equal(1, Time.timeScale);
        Assert.False(pause.pausegamestuff.activeSelf);
        Assert.Equal(0.745f, pause.net.density);

        Engine.Reset();
        Screen.width = 1024;
        pause = Script<PauseGameReal>();
        Engine.Frame();
        Assert.Equal(0.09f, pause.transform.localScale.x);
    }

    [Fact]
    public void Leave_and_replay_buttons_load_their_scenes()
    {
        Time.timeScale = 0;
        Release(Script<resetgamead>());
        Engine.Frame(2);
        // resetgamead loads scene 3 and resetgame loads scene 0, each restoring time within two
        // frames. PlayAgain loads its currentlevel at once and leaves time frozen.
        Assert.Equal((3, 1f), (Application.loadedLevel, Time.timeScale));
        Time.timeScale = 0;
        Release(Script<resetgame>());
        Engine.Frame(2);
        Assert.Equal((0, 1f), (Application.loadedLevel, Time.timeScale));
        Time.timeScale = 0;
        Release(Script<PlayAgain>(p => p.currentlevel = 2));
        Assert.Equal((2, 0f), (Application.loadedLevel, Time.timeScale));
    }

    [Fact]
    public void Classic_round_scores_streaks_ends_on_time_and_keeps_the_best_score()
    {
        Arcade.Register();
        Application.LoadLevel(0);
        Engine.Frame();
        // OnMouseUp on the play object starts the round, and the 200 frames get past its
        // countdown.
        Arcade.play.SendMessage("OnMouseUp");
        Engine.Frame(200);
        var round = Arcade.round;
        var reports = round.googlescript.GetComponent<googlescript>().received;
        Arcade.Shoot(round, round.ball1, true);
        Arcade.Shoot(round, round.ball1, true);
        Assert.Equal("4", round.gamescorered.text);
        round.gameObject.SendMessage("OnTriggerExit", round.ball2.collider);
        // A ball2 exit on the hoop sets the shake flag, and its later exit from the zone brings
        // the score to 10 with a 3X multiplier.
        Assert.True(points2.shakebool);
        Engine.Frame();
        Arcade.zone.SendMessage("OnTriggerExit", round.ball2.collider);
        Engine.Frame(5);
        Assert.Equal(("10", "3X"), (round.gamescorered.text, round.multipliertext.guiText.text));
        Arcade.Shoot(round, round.ball1, false);
        // A miss clears the multiplier text.
        Assert.Equal("", round.multipliertext.guiText.text);
        Arcade.Shoot(round, round.ball1, true);
        Assert.Equal("12", round.gamescorered.text);
        Assert.InRange(float.Parse(round.gametimered.text), 50, 59.9f);
        // Setting 198 lets the next make reach 200, which sends the twohundredclub report once.
        round.collisioncount = 198;
        Arcade.Shoot(round, round.ball1, true);
        Assert.Equal(new[] { "twohundredclub" }, reports);

        while (points2.timeleft > 0) Engine.Frame();
        Engine.Frame(5);
        Assert.True(Arcade.finished.activeSelf);
        Assert.Equal("Final Score = 200!", round.finaltxt.text);
        // 83.3% is 5/6 to one decimal.
        Assert.Equal("FG % = 83.3%", round.fgpercentagetext.text);
        Assert.Equal("Max Multiplier = 3X", round.maxmultipliertext.text);
        // The final 200 is saved under Scorel1 and shows as the best score once level 1 loads.
        Assert.Equal(200, PlayerPrefs.GetInt("Scorel1"));
        Assert.Contains("reportscoreclassic", reports);
        Assert.Contains(round.audio.played, s => s.clip == round.airhorn);

        Application.LoadLevel(1);
        Engine.Frame();
        Assert.Equal("200", Arcade.round.gamehscore.text);
    }

    [Fact]
    public void Camera_shakes_on_the_streak_flag_with_the_sfx_volume_then_settles()
    {
        PlayerPrefs.SetFloat("Sfx", 0.5f);
        var shake = Script<camera_shake>();
        var origin = new Vector3(1, 2, 3);
        shake.transform.position = origin;
        points2.shakebool = true;
        Engine.Frame(2);
        // Two frames clear the flag, play expl once at the Sfx volume and move the camera.
        Assert.False(points2.shakebool);
        Assert.Equal((shake.expl, 0.5f), shake.audio.played.Single());
        Assert.NotEqual(origin, shake.transform.position);
        Engine.Frame(20);
        var settled = shake.transform.position;
        Engine.Frame(5);
        Assert.Equal(settled, shake.transform.position);
        // After 20 more frames the camera stops moving and ends within 0.01 of its start.
        Near(origin, settled, 0.01f);

        pointsprogressive.shakeboolprog = true;
        Engine.Frame();
        // The progressive flag also triggers a shake, adding a second sound.
        Assert.Equal(2, shake.audio.played.Count);
    }
}
