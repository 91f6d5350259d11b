/*
 * Plays the progressive arcade mode and an older timed round through scene loads, simulated shots,
 * clicks and trigger exits. It checks scores, sounds, round timing and the saved best score.
 * LoadProgressive builds scene 2 and returns its game script. PlayOn advances frames until the
 * countdown reappears or the game ends, measuring how fast the backboard swings. The second test
 * registers its own scene 3 builder in Engine.scenes before loading it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ProgressiveTests : EngineTest
{
    // Scene 2 as the example's host builds it.
    static pointsprogressive LoadProgressive()
    {
        // Register comes before the load, and Arcade.progressive is read only after one frame has
        // run the new scene.
        Arcade.Register();
        Application.LoadLevel(2);
        Engine.Frame();
        return Arcade.progressive;
    }

    // Plays on until the next round's countdown or the game's end; the fastest the backboard moved
    // in a frame while the clock ran.
    static float PlayOn(pointsprogressive game)
    {
        float fastest = 0, x = game.backboard.transform.localPosition.x;
        while (!Arcade.start.activeSelf && !game.finishedlevel.activeSelf)
        {
            Engine.Frame();
            float now = game.backboard.transform.localPosition.x;
            // The backboard must stay within these x bounds on every frame.
            Assert.InRange(now, -691.5f, -558.5f);
            // Movement counts only while the clock runs, so countdown frames and frames after time
            // is up do not affect the result.
            if (pointsprogressive.timeleft > 0) fastest = System.Math.Max(fastest, System.Math.Abs(now - x));
            x = now;
        }
        return fastest;
    }

    [Fact]
    public void Progressive_mode_plays_four_rounds_each_swinging_faster_then_ends_and_keeps_the_best_score()
    {
        // Style 1 selects the chain swish for makes; Style 0, set later, selects the net swish.
        PlayerPrefs.SetInt("Style", 1);
        var game = LoadProgressive();
        Assert.Equal(("P", "0"), (game.gamelvl.text, game.gamehscore.text));
        while (Arcade.start.activeSelf) Engine.Frame();
        for (int make = 0; make < 3; make++) Arcade.Shoot(game, game.ball1, true);
        Arcade.Shoot(game, game.ball1, false);
        Assert.Equal("10", game.gamescorered.text);
        Assert.Contains(game.audio.played, s => s.clip == game.chainswish);
        Assert.DoesNotContain(game.audio.played, s => s.clip == game.netswish);
        PlayerPrefs.SetInt("Style", 0);
        Arcade.Shoot(game, game.ball1, true);
        Assert.Equal(game.netswish, game.audio.played.Last().clip);

        // Round 0 is already running, so it is measured first. Each later round starts frozen at
        // 30 seconds and is measured after its countdown.
        var fastest = new[] { PlayOn(game), 0, 0, 0 };
        for (int round = 1; round < 4; round++)
        {
            Assert.Equal((0f, 30f), (Time.timeScale, pointsprogressive.timeleft));
            while (Arcade.start.activeSelf) Engine.Frame();
            fastest[round] = PlayOn(game);
        }
        // The fastest per-frame swing grows by 0.5 each round, starting from none in the first.
        Assert.Equal(new[] { 0, 0.5f, 1, 1.5f }, fastest);
        Engine.Frame(5);
        Assert.True(game.finishedlevel.activeSelf);
        Assert.Equal("Final Score = 12!", game.finaltxt.text);
        // Five shots with four makes give 80.0%.
        Assert.Equal("FG % = 80.0%", game.fgpercentagetext.text);
        Assert.Equal("Max Multiplier = 3X", game.maxmultipliertext.text);
        Assert.Equal(12, PlayerPrefs.GetInt("ScoreProgressive"));
        Assert.Equal("12", game.gamehscore.text);
        // Long after the end, time runs again and no countdown shows.
        Engine.Frame(300);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Arcade.start.activeSelf);
    }

    [Fact]
    public void Older_round_counts_clicked_attempts_and_tagged_makes_with_a_streak_bonus_until_time_is_up()
    {
        GameObject ball = null;
        points1 round = null;
        Engine.scenes[3] = () =>
        {
            var camera = new GameObject("Main Camera") { tag = "MainCamera" };
            camera.AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
            ball = Arcade.Ball("ball1", 0);
            ball.tag = "ball1";
            round = Arcade.Script<points1>("hoop");
        };
        // These frames run before the load, so Time.time is already well past zero when the round
        // starts.
        Engine.Frame(600);
        Application.LoadLevel(3);
        Input.mousePosition = new Vector3(0, 0, 0);
        Input.SetMouseButtonDown(0);
        Engine.Frame();
        // A click at the screen corner counts no attempt; each click at (400, 240) below counts
        // one.
        Assert.Equal(0, round.ballinoutball1);

        Input.mousePosition = new Vector3(400, 240, 0);
        int[] scores = new int[4];
        for (int make = 0; make < 4; make++)
        {
            Input.SetMouseButtonDown(0);
            Engine.Frame();
            Assert.Equal(make + 1, round.ballinoutball1);
            round.gameObject.SendMessage("OnTriggerExit", ball.collider);
            Engine.Frame();
            scores[make] = round.collisioncount;
        }
        // The first three makes add 2 each and the fourth adds 8: 2, 4, 6, then 14.
        Assert.Equal(new[] { 2, 4, 6, 14 }, scores);
        Assert.Equal(4, round.ballscore1);
        Assert.Equal("Points = 14", round.points.text);
        Assert.Matches(@"^5\d\.\d$", round.timetext.text);

        // A miss, then the next click on that ball ends the streak.
        for (int click = 0; click < 2; click++)
        {
            Input.SetMouseButtonDown(0);
            Engine.Frame();
        }
        round.gameObject.SendMessage("OnTriggerExit", ball.collider);
        Engine.Frame();
        // After the streak ends, a make adds 2 again, taking the points from 14 to 16.
        Assert.Equal("Points = 16", round.points.text);

        while (round.timecount > 0) Engine.Frame();
        Assert.InRange(Time.time, 69.9f, 70.1f);
        round.gameObject.SendMessage("OnTriggerExit", ball.collider);
        Engine.Frame();
        // Once timecount reaches zero, a make no longer scores.
        Assert.Equal("Points = 16", round.points.text);
    }
}
