/*
 * Drives each game script through Engine.RunFrame and checks the result frame by frame: camera
 * follow, BloodLookAt's tilt, timed destroy, animation events, named Lua schedulers and the
 * TestRespone message. The tests run one at a time because the script list, the pending destroys
 * and LuaCall's scheduler table are static and shared. Live objects from earlier tests stay in the
 * engine and keep updating.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share the engine stand-in's static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests {
    [Fact]
    public void cameraFollowKeepsItsOffsetOnlyAfterInit () {
        var player = new GameObject();
        var camera = new GameObject();
        camera.transform.position = new Vector3(0, 10, -10);
        var follow = camera.AddComponent<CameraFollow>();
        player.transform.position = new Vector3(4, 0, 0);
        Engine.RunFrame(0.1f);
        // Before Init the camera has no target, so it does not move.
        Assert.Equal(new Vector3(0, 10, -10), camera.transform.position);

        follow.Init(player.transform);
        player.transform.position = new Vector3(8, 0, 0);
        Engine.RunFrame(0.1f);
        // Init took an offset of (-4, 10, -10) from the player at (4, 0, 0), so the goal is now
        // (4, 10, -10). A 0.1 s frame moves x halfway, from 0 to 2.
        Assert.Equal(2, camera.transform.position.x, 4);
        Engine.RunFrame(0.25f);
        // A 0.25 s frame would pass the goal, but Lerp clamps t to 1, so the camera lands exactly
        // on it.
        Assert.Equal(new Vector3(4, 10, -10), camera.transform.position);
    }

    [Fact]
    public void bloodLookAtTiltsItsBackTowardTheCameraAboutXOnly () {
        var bar = new GameObject();
        var look = bar.AddComponent<BloodLookAt>();
        bar.transform.position = new Vector3(1, 2, 3);
        Engine.RunFrame(0.1f);
        Assert.Equal(Quaternion.identity, bar.transform.rotation);

        look.lookCamera = new GameObject().AddComponent<Camera>();
        look.lookCamera.transform.position = new Vector3(5, 5, -1);
        Engine.RunFrame(0.1f);
        var q = bar.transform.rotation;
        var back = System.Numerics.Vector3.Transform(-System.Numerics.Vector3.UnitZ, new System.Numerics.Quaternion(q.x, q.y, q.z, q.w));
        Assert.Equal(0, q.y, 5);
        Assert.Equal(0, q.z, 5);
        // The camera minus the bar is (4, 3, -4). With x ignored this is (0, 3, -4), length 5, so
        // the bar's -Z turns to (0, 0.6, -0.8).
        Assert.Equal(0.6f, back.Y, 5);
        Assert.Equal(-0.8f, back.Z, 5);
    }

    [Fact]
    public void autoDestroyWaitsPastItsLifeTime () {
        var effect = new GameObject();
        effect.AddComponent<AutoDestroy>().lifeTime = 0.5f;
        Engine.RunFrame(0.25f);
        Engine.RunFrame(0.25f);
        // After 0.5 s the elapsed time only equals lifeTime. The third frame passes it, and the
        // destroy applies at the end of that frame.
        Assert.True(effect);
        Engine.RunFrame(0.25f);
        Assert.False(effect);
    }

    [Fact]
    public void animationEventReachesAnimEventFun () {
        var model = new GameObject();
        string got = null;
        model.AddComponent<AnimEventListener>().animEventFun = name => got = name;
        model.SendMessage("onAnimEvent", "attack_hit");
        Assert.Equal("attack_hit", got);
    }

    [Fact]
    public void schedulerRunsAfterItsDelayCountTimesAndIsReplacedByName () {
        int first = 0, second = 0;
        LuaCall.SchedulerCreate("tick", 0.5f, 2, 1f, () => first++);
        // With a 1 s delay, 0.75 s leaves wait at 0.25, so nothing runs. The next frame brings
        // wait to 0 and runs the action. The 0.5 s frame after that runs it again and destroys the
        // scheduler. The fourth frame shows that count caps the runs.
        Engine.RunFrame(0.75f);
        Assert.Equal(0, first);
        Engine.RunFrame(0.25f);
        Engine.RunFrame(0.5f);
        Engine.RunFrame(0.5f);
        Assert.Equal(2, first);

        // Each create under "tick" zeroes and destroys the previous scheduler. Only the last one
        // runs, once, so first stays 2.
        LuaCall.SchedulerCreate("tick", 0.5f, 3, 0f, () => first++);
        LuaCall.SchedulerCreate("tick", 0.5f, 1, 0f, () => second++);
        Engine.RunFrame(0.5f);
        Engine.RunFrame(0.5f);
        Assert.Equal(2, first);
        Assert.Equal(1, second);
    }

    [Fact]
    public void testResponeDeclaresItsIdsAndFields () {
        var message = new TestRespone();
        var ids = typeof(TestRespone).GetCustomAttribute<MessageAttribute>();
        Assert.Equal((ids.mainId, ids.subId), (message.mainId, message.subId));
        // sessionId is expected to default to "".
        Assert.Equal("", message.sessionId);
        foreach (var name in new[] { "status", "sessionId", "memberId" }) {
            Assert.NotNull(typeof(TestRespone).GetField(name).GetCustomAttribute<MessageFieldAttribute>());
        }
    }
}
