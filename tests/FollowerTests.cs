/*
 * Checks scripts that move objects every frame: three backboards that swing between fixed stops at
 * their own speeds, and followers that copy or chase a target transform. Each test builds its
 * scripts, places the target, steps frames through Engine and compares positions, with Near
 * allowing for float error.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FollowerTests : EngineTest
{
    [Fact]
    public void Backboards_swing_between_their_stops_at_their_speeds_and_stand_still_while_time_is_frozen()
    {
        // All three boards start at x -600 so their speeds can be compared: after one frame the
        // test expects steps of 0.5, 0.5 and 1 to the left.
        var boards = Build(() => new Component[] { Arcade.Script<backboardmove>("a"), Arcade.Script<backboardmove_med1>("b"), Arcade.Script<backboardmove_high>("c") });
        foreach (var board in boards) board.transform.localPosition = new Vector3(-600, 0, 0);
        Engine.Frame();
        Assert.Equal(new[] { -600.5f, -600.5f, -601f }, boards.Select(b => b.transform.localPosition.x));
        // min starts at 0 and max at -1000, both outside the swing, so the first frame overwrites
        // them; each board must touch both stops, -690 and -560, within 600 frames.
        float[] min = { 0, 0, 0 }, max = { -1000, -1000, -1000 };
        for (int frame = 0; frame < 600; frame++)
        {
            Engine.Frame();
            for (int i = 0; i < 3; i++)
            {
                min[i] = System.Math.Min(min[i], boards[i].transform.localPosition.x);
                max[i] = System.Math.Max(max[i], boards[i].transform.localPosition.x);
            }
        }
        Assert.Equal(new[] { -690f, -690f, -690f }, min);
        Assert.Equal(new[] { -560f, -560f, -560f }, max);

        // With timeScale at zero the boards must not move, so their positions are taken first and
        // compared after thirty frames.
        Time.timeScale = 0;
        var frozen = boards.Select(b => b.transform.localPosition.x).ToArray();
        Engine.Frame(30);
        Assert.Equal(frozen, boards.Select(b => b.transform.localPosition.x));
    }

    [Fact]
    public void Followers_follow_their_targets()
    {
        var target = new GameObject("target").transform;
        var follow = Script<FollowTransform>(f => { f.targetTransform = target; f.faceForward = true; });
        var smooth = Script<SmoothFollow2D>(s => s.target = target);
        // ball3 is moved below, and projector3 is expected to hold the same local position after a
        // single frame.
        var projectors = Script<parentprojector>();
        target.position = new Vector3(3, 4, 5);
        target.forward = Vector3.right;
        projectors.ball3.transform.localPosition = new Vector3(1, 2, 3);

        Engine.Frame();
        Near(new Vector3(3, 4, 5), follow.transform.position);
        Near(Vector3.right, follow.transform.forward);
        // After one frame the smooth follower has covered only part of the way toward x 3, so both
        // ends are left out of the range.
        Assert.InRange(smooth.transform.position.x, 0.01f, 2.9f);
        Assert.Equal(new Vector3(1, 2, 3), projectors.projector3.transform.localPosition);

        Engine.Frame(120);
        // z ends at 0 rather than the target's 5, because the 2D follower is expected to chase x
        // and y only.
        Near(new Vector3(3, 4, 0), smooth.transform.position, 0.01f);

        // Racing after a far target that then stops just ahead, it lands on it without passing.
        target.position = new Vector3(100, 4, 5);
        Engine.Frame(20);
        // The new target sits one unit ahead of wherever the follower got to after 20 frames
        // racing toward x 100, so it arrives while still moving fast.
        target.position = smooth.transform.position + new Vector3(1, 0, 5);
        for (int frame = 0; frame < 60; frame++)
        {
            Engine.Frame();
            Assert.InRange(smooth.transform.position.x, 0, target.position.x);
        }
        Assert.Equal(target.position.x, smooth.transform.position.x);

        // With smoothTime 0 the follower is expected to land on the new target within one frame.
        smooth.smoothTime = 0;
        target.position = new Vector3(-2, 1, 5);
        Engine.Frame();
        Near(new Vector3(-2, 1, 0), smooth.transform.position, 0.01f);
    }
}
