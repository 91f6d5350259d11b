// The start. It does the engine's and the player's part: builds what scenes 0 (the menu), 1 (the
// classic round) and 2 (the progressive mode) would hold, with the game's own scripts, then plays a
// classic round from the menu: Play, the countdown, a run of shots as the physics engine would report
// them, the end of the round, and back to the menu; then the level carousel's right arrow, Play
// again, and the progressive mode's four rounds.
using System;
using System.Linq;
using UnityEngine;

public static class Arcade
{
    public static GameObject play, right, start, finished, zone;
    public static points2 round;
    public static pointsprogressive progressive;

    public static void Register()
    {
        Engine.scenes[0] = Menu;
        Engine.scenes[1] = Classic;
        Engine.scenes[2] = Progressive;
    }

    // An object that carries the GUI, sound, particle and animation parts a script may ask for.
    public static GameObject Thing(string name)
    {
        var o = new GameObject(name);
        foreach (var type in new[] { typeof(GUIText), typeof(GUITexture), typeof(AudioSource), typeof(ParticleSystem), typeof(Animation) })
            o.AddComponent(type);
        return o;
    }

    // A script on a new object, its fields set by setup first, then filled.
    public static T Script<T>(string name, Action<T> setup = null) where T : Component
    {
        var script = Thing(name).AddComponent<T>();
        setup?.Invoke(script);
        return Fill(script);
    }

    // Gives each unset object field of a script an object of its own, named after the field, as a
    // scene would.
    public static T Fill<T>(T script) where T : Component
    {
        foreach (var field in typeof(T).GetFields())
        {
            var type = field.FieldType;
            if (field.IsStatic || !typeof(UnityEngine.Object).IsAssignableFrom(type) || field.GetValue(script) != null) continue;
            if (type == typeof(GameObject)) field.SetValue(script, Thing(field.Name));
            else if (typeof(Component).IsAssignableFrom(type))
            {
                var o = Thing(field.Name);
                field.SetValue(script, o.GetComponent(type) ?? o.AddComponent(type));
            }
            else
            {
                var made = (UnityEngine.Object)Activator.CreateInstance(type);
                made.name = field.Name;
                field.SetValue(script, made);
            }
        }
        return script;
    }

    public static GameObject Ball(string name, float z)
    {
        var ball = Thing(name);
        ball.tag = "ball";
        ball.AddComponent<Collider>();
        ball.transform.position = new Vector3(0, 0, z);
        return ball;
    }

    static void Menu()
    {
        var button = Script<StartGameButton>("Play");
        button.loading.SetActive(false);
        play = button.gameObject;
        right = Script<rightarrow>("rightarrow", r => r.levelparent = button.level_parent).gameObject;
        Script<leftarrow>("leftarrow", l => l.levelparent = button.level_parent);
        Script<rightarrow_diffselect>("difficulty");
    }

    // The countdown sits on its start text, so it rests (Update and coroutines) once it hides it.
    public static stargamecountdown Countdown()
    {
        var countdown = Script<stargamecountdown>("startgametxt", c => c.startgametxt = c.gameObject);
        start = countdown.gameObject;
        return countdown;
    }

    public static GameObject Google()
    {
        var google = Thing("googlescript");
        google.AddComponent<googlescript>();
        return google;
    }

    // Scene 1: the countdown on its start text, the hoop's trigger with points2, the shot zone, the
    // main camera that shakes, the pause and resume buttons, and the finished group that leads back.
    public static void Classic()
    {
        var net = Countdown().net;

        finished = Thing("finishedlevel");
        finished.AddComponent<resetgame>();
        round = Script<points2>("hoop", r =>
        {
            r.finishedlevel = finished;
            r.ball1 = Ball("ball1", 460);
            r.ball2 = Ball("ball2", 460);
            r.ball3 = Ball("ball3", 460);
            r.ball4 = Ball("ball4", 460);
            r.googlescript = Google();
        });
        zone = Script<mulipliercheck>("shotzone").gameObject;

        Script<camera_shake>("Main Camera", c =>
        {
            c.gameObject.tag = "MainCamera";
            c.gameObject.AddComponent<Camera>();
        });

        var pause = Script<PauseGameReal>("pause", p =>
        {
            p.net = net;
            p.startgametext = start;
            p.endgame = finished;
        });
        pause.pausegamestuff.SetActive(false);
        Script<resumegame>("resume", r =>
        {
            r.pausegamestuff = pause.pausegamestuff;
            r.net = net;
        });
    }

    // Scene 2: the countdown on its start text, the hoop's trigger with pointsprogressive and its
    // swinging backboard, and the progressive shot zone.
    public static void Progressive()
    {
        var countdown = Countdown();
        progressive = Script<pointsprogressive>("hoop", g =>
        {
            g.startgametxt = start;
            g.startgametxt2 = countdown.startgametxt2;
            g.netclth = countdown.net;
            g.ball1 = Ball("ball1", 460);
            g.ball2 = Ball("ball2", 460);
            g.ball3 = Ball("ball3", 460);
            g.ball4 = Ball("ball4", 460);
            g.googlescript = Google();
        });
        progressive.backboard.transform.localPosition = new Vector3(-600, 0, 0);
        zone = Script<mulipliercheckprogressive>("shotzone").gameObject;
    }

    // Presses and releases a button, a frame each.
    static void Click(GameObject button)
    {
        button.SendMessage("OnMouseDown");
        Engine.Frame();
        button.SendMessage("OnMouseUp");
        Engine.Frame();
    }

    // A shot: the ball leaves the rack, a make leaves the hoop's trigger, then every shot leaves the
    // shot zone, and the ball rolls back.
    public static void Shoot(Component hoop, GameObject ball, bool make)
    {
        ball.transform.position = new Vector3(0, 0, 400);
        Engine.Frame(20);
        if (make) hoop.gameObject.SendMessage("OnTriggerExit", ball.collider);
        Engine.Frame(5);
        zone.SendMessage("OnTriggerExit", ball.collider);
        ball.transform.position = new Vector3(0, 0, 460);
        Engine.Frame(10);
    }

    public static void Main()
    {
        Register();
        Application.LoadLevel(0);
        Engine.Frame();
        Console.WriteLine("Menu: scene " + Application.loadedLevel + ", Play pressed and released");
        Click(play);
        Console.WriteLine("Classic round: scene " + Application.loadedLevel + ", best score " + round.gamehscore.text);

        string shown = null;
        while (start.activeSelf)
        {
            if (start.guiText.text != shown) Console.WriteLine("Countdown: " + (shown = start.guiText.text) + ", time scale " + Time.timeScale);
            Engine.Frame();
        }
        for (int shot = 0; shot < 17; shot++)
        {
            Shoot(round, round.ball1, shot != 14);
            if (shot == 2 || shot == 13 || shot == 14 || shot == 16)
                Console.WriteLine($"Shot {shot + 1}: {(shot != 14 ? "make" : "miss")}, score {round.gamescorered.text}, multiplier '{round.multipliertext.guiText.text}'");
        }
        while (points2.timeleft > 0) Engine.Frame();
        Engine.Frame(10);
        Console.WriteLine("Time up. " + round.finaltxt.text + " " + round.fgpercentagetext.text + ", " + round.maxmultipliertext.text + ", best score " + round.gamehscore.text);
        Console.WriteLine("Buzzer played: " + round.audio.played.Any(s => s.clip == round.airhorn));
        Console.WriteLine("Reported to googlescript: " + string.Join(", ", round.googlescript.GetComponent<googlescript>().received.Distinct()));

        finished.SendMessage("OnMouseUp");
        Engine.Frame(2);
        Console.WriteLine("Menu button released: scene " + Application.loadedLevel + " loaded again");

        var levels = play.GetComponent<StartGameButton>().level_parent.transform;
        Click(right);
        while (levels.localPosition.x > -1) Engine.Frame();
        Console.WriteLine("Right arrow released: carousel at x " + levels.localPosition.x);
        Click(play);
        Console.WriteLine("Progressive mode: scene " + Application.loadedLevel + ", best score " + progressive.gamehscore.text);
        for (int level = 1; !progressive.finishedlevel.activeSelf; level++)
        {
            while (start.activeSelf) Engine.Frame();
            for (int shot = 0; shot < 4; shot++) Shoot(progressive, progressive.ball1, shot != 2);
            while (!start.activeSelf && !progressive.finishedlevel.activeSelf) Engine.Frame();
            Console.WriteLine("Round " + level + " time up, score " + progressive.gamescorered.text);
        }
        Console.WriteLine("Game over. " + progressive.finaltxt.text + " " + progressive.fgpercentagetext.text + ", " + progressive.maxmultipliertext.text + ", best score " + PlayerPrefs.GetInt("ScoreProgressive"));
        Console.WriteLine("Reported to googlescript: " + string.Join(", ", progressive.googlescript.GetComponent<googlescript>().received.Distinct()));
    }
}
