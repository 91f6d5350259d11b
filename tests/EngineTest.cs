using System;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time, each from a new run.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
    protected EngineTest() => Engine.Reset();

    // Builds as a scene is built: the scripts wake once their fields are set.
    protected static T Build<T>(Func<T> make)
    {
        T made = default;
        Engine.Build(() => made = make());
        return made;
    }

    protected static T Script<T>(Action<T> setup = null) where T : Component => Build(() => Arcade.Script(typeof(T).Name, setup));

    protected static void Press(Component button) => button.gameObject.SendMessage("OnMouseDown");
    protected static void Release(Component button) => button.gameObject.SendMessage("OnMouseUp");

    protected static void Near(Vector3 expected, Vector3 actual, float within = 1e-3f)
    {
        Assert.InRange(actual.x, expected.x - within, expected.x + within);
        Assert.InRange(actual.y, expected.y - within, expected.y + within);
        Assert.InRange(actual.z, expected.z - within, expected.z + within);
    }
}
