/*
 * Drives game scripts through simulated physics messages and checks the results: ball and floor
 * sounds scaled by contact force, net contacts passed to the ignore list, particle hits written to
 * the console, a trigger counting tagged exits, a tilt-driven rolling ball and an oblique water
 * camera. Each test builds its objects with Script or Other and sends Unity's message names
 * through SendMessage. It then advances time with Engine.Frame, so the assertions read the state
 * those frames leave.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class PhysicsTests : EngineTest
{
    /// <summary>
    /// Builds a bare object whose name and tag are both the given string, with a Collider. It
    /// serves as the other side of a contact or trigger.
    /// </summary>
    static Collider Other(string tag) => Build(() => new GameObject(tag) { tag = tag }.AddComponent<Collider>());

    // A contact after which the ball's velocity changed by dv in one physics step.
    static void Contact(Component ball, Rigidbody body, Vector3 dv, Collider other)
    {
        // The velocity changes before the message is sent, and the two frames after it give the
        // script time to react to the change.
        body.velocity += dv;
        ball.gameObject.SendMessage("OnCollisionEnter", new Collision(other));
        Engine.Frame(2);
    }

    [Fact]
    public void Ball_sounds_play_by_the_force_of_each_contact()
    {
        // The ball's audio source is expected to take on this 0.3 volume within its first frames.
        PlayerPrefs.SetFloat("Sfx", 0.3f);
        var ball = Script<ballaudio>(b => b.gameObject.AddComponent<Rigidbody>());
        Engine.Frame(2);
        Assert.Equal(0.3f, ball.audio.volume);
        Contact(ball, ball.rigidbody, new Vector3(0, 1, 0), Other("board"));
        Assert.Equal(ball.bounced, ball.audio.played.Single().clip);
        // A velocity change of 1 plays the bounce at volume 0.5. The later change of 0.2 plays
        // nothing, while a rim contact plays the rim clip even with no change.
        Assert.Equal(0.5f, ball.audio.played.Single().volume, 3);
        Contact(ball, ball.rigidbody, new Vector3(0, 0.2f, 0), Other("board"));
        Assert.Single(ball.audio.played);
        Contact(ball, ball.rigidbody, Vector3.zero, Other("rim"));
        Assert.Equal(ball.rim, ball.audio.played.Last().clip);

        var wooden = Script<ballaudiowood>();
        wooden.gameObject.SendMessage("OnCollisionEnter", new Collision(Other("floor")));
        // The wooden ball plays its bounce at full volume on a floor contact, with no velocity
        // change given.
        Assert.Equal((0.3f, wooden.bounced, 1f), (wooden.audio.volume, wooden.audio.played.Single().clip, wooden.audio.played.Single().volume));

        var floor = Script<wood>();
        var balls = new[] { floor.ball1, floor.ball2, floor.ball3, floor.ball4, floor.ball5 }.Select(b => b.AddComponent<Rigidbody>()).ToArray();
        Engine.Frame(2);
        Contact(floor, balls[0], new Vector3(0, 0.1f, 0), Other("ball"));
        Assert.Empty(floor.audio.played);
        // A change of 0.1 on the first ball stays silent, while a change of 2 along z on the third
        // plays the bounce clip.
        Contact(floor, balls[2], new Vector3(0, 0, 2), Other("ball"));
        Assert.Equal(floor.bounce, floor.audio.played.Single().clip);
        Assert.Equal(1, floor.audio.volume, 3);
    }

    [Fact]
    public void Net_ignores_rim_and_netnoncollide_contacts_and_particles_hitting_the_net_log_damage()
    {
        var net = Script<netignorecollision>(n => n.gameObject.AddComponent<Collider>());
        var contacts = new[] { Other("netnoncollide"), Other("rim"), Other("ball") };
        foreach (var other in contacts) net.gameObject.SendMessage("OnCollisionEnter", new Collision(other));
        // Only the netnoncollide and rim contacts are recorded, each paired with the net's own
        // collider; the ball contact adds nothing.
        Assert.Equal(new[] { (contacts[0], net.collider), (contacts[1], net.collider) }, Physics.ignored);

        var particles = Script<particle_collisions>();
        var log = new StringWriter();
        var console = Console.Out;
        // Output is captured for the two particle hits and restored in finally, so a failing send
        // cannot leave later tests writing into this writer.
        Console.SetOut(log);
        try
        {
            particles.gameObject.SendMessage("OnParticleCollision", Other("ball").gameObject);
            particles.gameObject.SendMessage("OnParticleCollision", Other("net").gameObject);
        }
        finally { Console.SetOut(console); }
        // Of the two hits, only one writes the line.
        Assert.Equal("Damage" + Environment.NewLine, log.ToString());
    }

    [Fact]
    public void Multiplier_counts_points_objects_leaving_its_trigger()
    {
        var counter = Script<mulitplier>();
        foreach (var tag in new[] { "Points", "ball", "Points", "net" }) counter.gameObject.SendMessage("OnTriggerExit", Other(tag));
        // Two of the four exits carry the Points tag.
        Assert.Equal(2, counter.multipliercount);
    }

    [Fact]
    public void Tilt_pushes_the_ball_which_turns_by_the_distance_rolled()
    {
        var ball = Script<RollABall>(r =>
        {
            r.speed = 60;
            // A box 2 units wide gives the ball radius 1, which the rotation check below relies
            // on.
            r.gameObject.AddComponent<Collider>().size = new Vector3(2, 2, 2);
        });
        Engine.Frame();
        Input.acceleration = new Vector3(0, -1, 0);
        // A tilt with y at -1 pushes the ball along positive x only.
        Engine.Frame(60);
        var rolled = ball.transform.position;
        Assert.True(rolled.x > 0.1f && ball.rigidbody.velocity.x > 0);
        Assert.Equal((0f, 0f), (rolled.y, rolled.z));
        // Radius 1: a roll of one circumference (2 pi) along x turns it -360 degrees about z.
        double angle = -rolled.x;
        Near(new Vector3((float)Math.Cos(angle), (float)Math.Sin(angle), 0), ball.transform.rotation * Vector3.right);

        // A tilt along x pushes the ball along positive z.
        Input.acceleration = new Vector3(1, 0, 0);
        Engine.Frame(30);
        Assert.True(ball.rigidbody.velocity.z > 0);
    }

    [Fact]
    public void Water_camera_puts_its_near_plane_on_the_plane()
    {
        var water = Script<ObliqueNear>(o => o.gameObject.AddComponent<Camera>());
        water.transform.position = new Vector3(0, 0, -10);
        water.plane.position = new Vector3(0, -2, 0);
        var plain = water.camera.projectionMatrix;
        Engine.Frame(2);
        var oblique = water.camera.projectionMatrix;
        Assert.NotEqual(plain, oblique);
        Vector4 Clip(Vector3 world)
        {
            var p = water.camera.worldToCameraMatrix.MultiplyPoint(world);
            return oblique * new Vector4(p.x, p.y, p.z, 1);
        }
        foreach (var onPlane in new[] { new Vector3(1, -2, 5), new Vector3(-3, -2, 20) })
            Assert.Equal(-Clip(onPlane).w, Clip(onPlane).z, 3);
        Assert.NotEqual(-Clip(new Vector3(1, 0, 5)).w, Clip(new Vector3(1, 0, 5)).z, 3);
    }
}
