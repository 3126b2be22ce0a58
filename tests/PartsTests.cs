/*
 * Checks the game's standalone moving parts (bullet, rocket, mover, follow camera, waypoint boat,
 * spinners, self-hiding flash and scan line) by putting each on a fresh object in a loaded scene.
 * Time is advanced with Play's Do("wait …") commands, and the tests then assert on positions,
 * angles, health and whether the object still exists. Part builds one part at a position. Run
 * drives a coroutine by hand. Each test calls Start before anything else, because Start resets the
 * saved records and loads the scene the parts are placed into.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;
using Object = UnityEngine.Object;

/// <summary>The moving parts of job 26: put on an object and driven through their public calls.</summary>
public class PartsTests
{
    /// <summary>
    /// The GameObject and its component are made inside the lambda handed to Engine.Build. Each
    /// (field, size) pair is passed on to Placeholders.Add; the waypoint test uses ("WayPoints", 2)
    /// so that boat.WayPoints holds two objects it can reposition.
    /// </summary>
    static T Part<T>(string name, Vector3 at, params (string field, int size)[] arrays) where T : MonoBehaviour, new()
    {
        return Engine.Build(() =>
        {
            GameObject go = new GameObject(name);
            go.transform.position = at;
            return Placeholders.Add<T>(go, arrays);
        });
    }

    /// <summary>Runs a coroutine a frame per step, following the routines it yields.</summary>
    static void Run(IEnumerator routine)
    {
        // The stack stands in for nested coroutines. When the top routine yields another
        // IEnumerator, that routine is pushed and runs to its end before the outer one resumes.
        // Any other yielded value, whether null or a wait object, costs exactly one Engine.Step of
        // Host.Frame, whatever the value asks for. A finished routine is popped, so the loop stops
        // when the outer routine ends.
        Stack<IEnumerator> running = new Stack<IEnumerator>();
        running.Push(routine);
        while (running.Count > 0)
        {
            if (!running.Peek().MoveNext())
                running.Pop();
            else if (running.Peek().Current is IEnumerator inner)
                running.Push(inner);
            else
                Engine.Step(Host.Frame);
        }
    }

    [Fact]
    public void AFollowingBulletFliesToItsHitPointAndKillsWithAHeadShot()
    {
        Start("PlayGame");
        Do("Objective.tapButton");
        // Only the first soldier found is kept. A second copy of Enemy1 is spawned at x 4, z 10 to
        // serve as the target, so soldiers[0] later shows that only the target was hit: it still
        // has 100 health.
        enemy[] soldiers = Object.FindObjectsOfType<enemy>();
        foreach (enemy other in soldiers.Skip(1))
            Object.Destroy(other.gameObject);
        GameObject aside = (GameObject)Object.Instantiate(Get<EnemyController>().Enemy1, new Vector3(4, 0, 10), Quaternion.identity);
        Do("wait 0.1");
        enemy shot = aside.GetComponent<enemy>();
        Vector3 target = shot.transform.position;
        // The bullet's hit point is the spawned soldier's position and its start is the origin.
        // After 0.2 s it has moved forward (z > 0). Two seconds later it is destroyed, the
        // target's health is 0, the other soldier keeps 100, and the time scale is back at 1.
        Follow bullet = Engine.Build(() =>
        {
            Follow follow = Placeholders.Add<Follow>(new GameObject("bullet"));
            follow.HitPoint(target);
            follow.StartPoint(new Vector3(0, 0, 0));
            return follow;
        });
        Do("wait 0.2");
        Assert.True(bullet.transform.position.z > 0);
        Do("wait 2");
        Assert.False(bullet);
        Assert.Equal(0f, shot.Helth.value);
        Assert.Equal(100f, soldiers[0].Helth.value);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void ABazookaRocketCreepsToItsHitPointAndGoes()
    {
        Start("Scene01");
        // With no hit point the rocket holds still at z 0 for a full second.
        MoveBazukaRocket rocket = Part<MoveBazukaRocket>("rocket", new Vector3(0, 0, 0));
        Do("wait 1");
        Assert.Equal(0f, rocket.transform.position.z);
        // With a hit point at z 2 the rocket is near z 1 one second later, about one unit per
        // second, and it is destroyed within the next 1.2 s.
        rocket.HitPoint(new Vector3(0, 0, 2));
        Do("wait 1");
        Assert.InRange(rocket.transform.position.z, 0.9f, 1.1f);
        Do("wait 1.2");
        Assert.False(rocket);
    }

    [Fact]
    public void MoveObjectEasesPositionsAndRotations()
    {
        Start("Scene01");
        MoveObject mover = Part<MoveObject>("mover", new Vector3(0, 0, 0));
        Transform t = mover.transform;
        float start = Time.time;
        // In Time mode the third argument is the duration: x reaches 10 after Time.time has
        // advanced 2 to 2.1 s. The Speed-mode Translation then ends with y at 5, and Rotation ends
        // at 90° about y.
        Run(mover.TranslateTo(t, new Vector3(10, 0, 0), 2, MoveObject.MoveType.Time));
        Assert.Equal(10f, t.position.x, 3);
        Assert.InRange(Time.time - start, 2f, 2.1f);
        Run(mover.Translation(t, new Vector3(0, 5, 0), 5, MoveObject.MoveType.Speed));
        Assert.Equal(5f, t.position.y, 3);
        Run(mover.Rotation(t, new Vector3(0, 90, 0), 1));
        Assert.Equal(90f, t.eulerAngles.y, 0);
    }

    [Fact]
    public void SmoothFollowKeepsTheCameraBehindItsTargetLookingAtIt()
    {
        Start("Scene01");
        GameObject target = new GameObject("target");
        SmoothFollow camera = Part<SmoothFollow>("camera", new Vector3(3, 2, 1));
        // The target field is non-public, so it is set through reflection. After 0.1 s the camera,
        // which started at (3, 2, 1), sits at (0, 2, −10) behind a target at the origin and faces
        // +z toward it. RotateCamera then swings it to negative x.
        typeof(SmoothFollow).GetField("target", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(camera, target.transform);
        Do("wait 0.1");
        Assert.Equal(0f, camera.transform.position.x, 3);
        Assert.Equal(2f, camera.transform.position.y, 3);
        Assert.Equal(-10f, camera.transform.position.z, 3);
        Assert.Equal(0f, camera.transform.forward.x, 3);
        Assert.True(camera.transform.forward.z > 0.9f);
        camera.RotateCamera();
        Assert.True(camera.transform.position.x < 0);
    }

    [Fact]
    public void AWayPointMoverGoesOnlyOnceFlagged()
    {
        Start("Scene01");
        WayPoint boat = Part<WayPoint>("boat", new Vector3(0, 0, 0), ("WayPoints", 2));
        foreach (GameObject point in boat.WayPoints)
        {
            // Both waypoints are unparented and placed at z 10, so the path is a straight line
            // along z.
            point.transform.parent = null;
            point.transform.position = new Vector3(0, 0, 10);
        }
        boat.speed = 4;
        boat.MinDist = 1;
        // Until invokeFlag is called the boat stays at z 0, even with speed and MinDist set.
        Do("wait 1");
        Assert.Equal(0f, boat.transform.position.z);
        boat.invokeFlag();
        Do("wait 1");
        // At speed 4 the boat covers about 4 units in one second. Three seconds later it has
        // stopped between 9 and 9.2, roughly MinDist short of the points at z 10.
        Assert.InRange(boat.transform.position.z, 3.5f, 4.5f);
        Do("wait 3");
        Assert.InRange(boat.transform.position.z, 9f, 9.2f);
    }

    [Fact]
    public void SpinningPartsTurnAndAFlashHidesItself()
    {
        Start("Scene01");
        Rotatehelifan fan = Part<Rotatehelifan>("fan", new Vector3(0, 0, 0));
        roate_it rotor = Part<roate_it>("rotor", new Vector3(0, 0, 0));
        selfDisable flash = Part<selfDisable>("flash", new Vector3(0, 0, 0));
        Do("wait 0.03");
        // The expected angles are one Host.Frame of turning at 1000 and 2000 degrees per second
        // for the fan and the rotor.
        Assert.Equal(1000 * Host.Frame, fan.transform.eulerAngles.y, 2);
        Assert.Equal(2000 * Host.Frame, rotor.transform.eulerAngles.y, 2);
        Do("wait 0.03");
        // The flash has hidden itself within 0.06 s of starting. Reactivated, it shows through one
        // 0.03 s wait and is hidden again by the next.
        Assert.False(Showing(flash));
        flash.gameObject.SetActive(true);
        Do("wait 0.03");
        Assert.True(Showing(flash));
        Do("wait 0.03");
        Assert.False(Showing(flash));
    }

    [Fact]
    public void TheScanLineBouncesBetweenItsBounds()
    {
        Start("Scene01");
        move_line mover = Part<move_line>("scan", new Vector3(0, 0, 0));
        // Starting from y 300, the line is near 330 after 5 s and near 230 after 10 more, so it
        // rises, turns at its upper bound and falls.
        mover.line.transform.position = new Vector3(0, 300, 0);
        Do("wait 5");
        Assert.InRange(mover.line.transform.position.y, 329f, 331f);
        Do("wait 10");
        Assert.InRange(mover.line.transform.position.y, 229.5f, 231f);
    }
}
