/*
 * Drives iTween from Lua through xLua: each test gets a new LuaEnv with V3, GameObject and iTween
 * bound as globals, runs a script that starts tweens, then steps Player frames and checks the
 * transforms and callbacks. The constructor resets the player and clears the static iTween.tweens
 * list, so counts start at zero in every test. The expected positions fit 60 steps per second of
 * tween time; for example, 30 steps reach halfway through a one-second linear move.
 */
using System;
using UnityEngine;
using XLua;
using Xunit;

// iTween from Lua through its generated wrap (src/XLua/CSObjectWrap/iTweenWrap.cs), frames driven by the player.
[Collection("Player")]
public class ITweenTests : IDisposable
{
    readonly LuaEnv env;

    public ITweenTests()
    {
        Player.Reset();
        // The tween list is static and would otherwise carry tweens over from earlier tests.
        iTween.tweens.Clear();
        env = new LuaEnv();
        env.DoString("V3 = CS.UnityEngine.Vector3 GameObject = CS.UnityEngine.GameObject iTween = CS.iTween");
    }

    public void Dispose()
    {
        env.Dispose();
        Player.Reset();
    }

    /// <summary>
    /// Allows 0.01 for frame rounding in eased values.
    /// </summary>
    static void Near(float expected, float actual) => Assert.InRange(actual, expected - 0.01f, expected + 0.01f);

    [Fact]
    public void MoveTo_WithHashAndWithVector_MovesOverFrames()
    {
        var r = env.DoString(@"
            local a, b = GameObject('a'), GameObject('b')
            iTween.MoveTo(a, iTween.Hash('position', V3(10, 0, 0), 'time', 1, 'easetype', 'linear'))
            iTween.MoveTo(b, V3(0, 5, 0), 0.5)
            return a, b");
        Transform a = ((GameObject)r[0]).transform, b = ((GameObject)r[1]).transform;

        // 30 steps: a is halfway to 10, and b's 0.5 s move has already reached 5.
        Player.Step(30);
        Near(5f, a.position.x);
        Near(5f, b.position.y);
        // One step past 60 lets a finish and remove its tween, leaving none.
        Player.Step(31);
        Near(10f, a.position.x);
        Assert.Equal(0, iTween.Count());
    }

    [Fact]
    public void ScaleRotateAndValueTo_CallOnUpdateEachFrame()
    {
        var r = env.DoString(@"
            local go = GameObject('t')
            seen = { scale = 0, values = {} }
            iTween.ScaleTo(go, iTween.Hash('scale', V3(2, 2, 2), 'time', 0.5, 'onupdate', function() seen.scale = seen.scale + 1 end))
            iTween.RotateTo(go, iTween.Hash('rotation', V3(0, 90, 0), 'time', 0.5, 'easetype', iTween.EaseType.easeInOutQuad))
            iTween.ValueTo(go, iTween.Hash('from', 0, 'to', 100, 'time', 0.5, 'easetype', 'linear',
                'onupdate', function(v) seen.values[#seen.values + 1] = v end))
            return go");
        var go = (GameObject)r[0];

        // 31 steps cover the 0.5 s tweens plus one finishing step.
        Player.Step(31);
        var seen = env.DoString("return seen.scale, #seen.values, seen.values[15], seen.values[#seen.values]");
        Assert.Equal(new Vector3(2, 2, 2), go.transform.localScale);
        Near(90f, go.transform.eulerAngles.y);
        // Lua integers come back to C# as long.
        Assert.Equal(30L, seen[0]);
        Assert.Equal(30L, seen[1]);
        // The 15th of 30 linear updates from 0 to 100 is 50.
        Near(50f, Convert.ToSingle(seen[2]));
        Near(100f, Convert.ToSingle(seen[3]));
    }

    [Fact]
    public void PingPong_KeepsGoingUntilStop()
    {
        var go = (GameObject)env.DoString(@"
            local go = GameObject('pp')
            iTween.MoveTo(go, iTween.Hash('x', 1, 'time', 0.25, 'easetype', 'linear', 'looptype', 'pingPong'))
            return go")[0];

        // Each 0.25 s leg is 15 steps: out to 1, then back to 0.
        Player.Step(15);
        Near(1f, go.transform.position.x);
        Player.Step(15);
        Near(0f, go.transform.position.x);
        // 135 steps are 9 more legs; an odd count ends at 1, and the tween keeps running.
        Player.Step(135);
        Near(1f, go.transform.position.x);
        Assert.Equal(1, iTween.Count(go));

        env.Global.Set("go", go);
        env.DoString("iTween.Stop(go)");
        Player.Step(10);
        // After Stop the object stays where it was, and the tween is removed.
        Near(1f, go.transform.position.x);
        Assert.Equal(0, iTween.Count());
    }

    [Fact]
    public void CountStopAndStopByName_OnNamedTweens()
    {
        var counts = env.DoString(@"
            local a, b = GameObject('a'), GameObject('b')
            iTween.MoveTo(a, iTween.Hash('name', 'walk', 'x', 5, 'time', 1))
            iTween.ScaleTo(a, iTween.Hash('name', 'grow', 'scale', V3(2, 2, 2), 'time', 1))
            iTween.RotateBy(b, iTween.Hash('name', 'spin', 'y', 1, 'time', 1))
            local c = { iTween.Count(), iTween.Count(a), iTween.Count('move'), iTween.Count(a, 'scale') }
            iTween.StopByName('walk')
            c[#c + 1] = iTween.Count(a)
            iTween.Stop('rotate')
            c[#c + 1] = iTween.Count()
            iTween.Stop(a)
            c[#c + 1] = iTween.Count()
            return table.unpack(c)");

        // Totals are 3 in all, 2 on a, 1 of type move, 1 scale on a; stopping "walk" leaves a with
        // 1, stopping type rotate leaves 1 in all, and stopping a leaves 0.
        Assert.Equal(new object[] { 3L, 2L, 1L, 1L, 1L, 1L, 0L }, counts);
    }

    [Fact]
    public void PauseAndResume_HoldAndContinueTheTween()
    {
        var r = env.DoString(@"
            local go = GameObject('p')
            iTween.MoveTo(go, iTween.Hash('name', 'walk', 'x', 6, 'time', 1, 'easetype', 'linear'))
            return go");
        var go = (GameObject)r[0];
        env.Global.Set("go", go);

        Player.Step(30);
        var state = env.DoString("iTween.Pause(go) local t = go:GetComponent('iTween') return t.isPaused, t._name, t.type, t.method");
        // A paused tween keeps its name, type and method.
        Assert.Equal(new object[] { true, "walk", "move", "to" }, state);
        Player.Step(30);
        // The 30 paused steps hold x at 3, halfway to 6.
        Near(3f, go.transform.position.x);

        env.DoString("iTween.Resume(go)");
        // Resuming continues from 3; the remaining half plus one step reaches 6.
        Player.Step(31);
        Near(6f, go.transform.position.x);
    }

    [Fact]
    public void PathLengthAndPointOnPath_FollowThePoints()
    {
        var r = env.DoString(@"
            local function point(x, y) local g = GameObject('p') g.transform.position = V3(x, y, 0) return g.transform end
            local line = { V3(0, 0, 0), V3(10, 0, 0), V3(20, 0, 0) }
            local bend = { point(0, 0), point(10, 0), point(10, 10) }
            return iTween.PathLength(line), iTween.PointOnPath(line, 0.25), iTween.PointOnPath(bend, 0.5), iTween.PathLength(bend)");

        // Two straight 10-unit segments give a length of 20.
        Near(20f, Convert.ToSingle(r[0]));
        // A quarter of the way along the straight line is (5, 0, 0).
        Assert.Equal(new Vector3(5, 0, 0), (Vector3)r[1]);
        Assert.Equal(new Vector3(10, 0, 0), (Vector3)r[2]);
        // The range leaves room for the bend to run longer than its two 10-unit legs.
        Assert.InRange(Convert.ToSingle(r[3]), 20f, 25f);
    }

    /// <summary>
    /// oncomplete invokes OnMoved by name on this object and stores the oncompleteparams value.
    /// </summary>
    public class Receiver : MonoBehaviour
    {
        public object got;
        void OnMoved(object param) => got = param;
    }

    [Fact]
    public void MoveFrom_AfterDelay_ReturnsAndSendsOnComplete()
    {
        var go = new GameObject("from");
        var receiver = go.AddComponent<Receiver>();
        env.Global.Set("go", go);
        env.DoString("iTween.MoveFrom(go, iTween.Hash('position', V3(4, 0, 0), 'time', 0.5, 'delay', 0.5, 'easetype', 'linear', 'oncomplete', 'OnMoved', 'oncompleteparams', 7))");

        Player.Step(29);
        // During the 0.5 s (30-step) delay, the object has not moved yet.
        Assert.Equal(Vector3.zero, go.transform.position);
        Player.Step(16);
        // Once started, the object runs from (4, 0, 0) back toward its start, so mid-way x lies
        // between 1 and 3.
        Assert.InRange(go.transform.position.x, 1f, 3f);
        Assert.Null(receiver.got);
        Player.Step(20);
        Assert.Equal(Vector3.zero, go.transform.position);
        // The object ends at its original place, and the parameter arrives as a Lua integer, that
        // is a long.
        Assert.Equal(7L, receiver.got);
        Assert.Empty(iTween.tweens);
    }
}
