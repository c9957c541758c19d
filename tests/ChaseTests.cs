/*
 * Checks the chase scripts: the helicopter's movement and its static heliMove flag, the rocket and
 * target it drops, and the turret's missiles. Each test wires prefabs as inactive objects, steps
 * frames and finds the copies Instantiate makes by their "(Clone)" names. Hits are given by
 * calling OnCollisionEnter directly, and printed messages are caught by redirecting the console.
 * heliMove is static, so SceneManager.Clear does not reset it.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ChaseTests : SceneTest
{
    [Fact]
    public void HeliMovesAlongItsBackAndLoopsPastTheJeep()
    {
        var heli = Make("Heli", 0, 10, 100);
        heli.AddComponent<HeliMovement>().enemyJeep = Make("EnemyJeep", 0, 0, 50);
        SceneManager.Step(0.1f);
        // With no rotation the heli moves 3 units toward -z, its back, in a 0.1 s frame.
        AssertNear(new Vector3(0, 10, 97), heli.transform.position);
        Assert.False(HeliMovement.heliMove);

        // Put 3 units past the jeep at z 50; the expected 244 equals 47 + 200 - 3, and the flag
        // must go up.
        heli.transform.position = new Vector3(0, 10, 47);
        SceneManager.Step(0.1f);
        AssertNear(new Vector3(0, 10, 244), heli.transform.position);
        Assert.True(HeliMovement.heliMove);

        // Turned to yaw 90, the heli's back is -x, so the same 3-unit move now changes x.
        heli.transform.eulerAngles = new Vector3(0, 90, 0);
        SceneManager.Step(0.1f);
        AssertNear(new Vector3(-3, 10, 244), heli.transform.position);
    }

    [Fact]
    public void HeliDropsOneRocketAndOneTargetASecondAfterTheFlag()
    {
        var rocket = Make("HeliRocket", active: false);
        var target = Make("Target", 2, 0, 0, active: false, tag: "HeliMissle1");
        var shooting = Make("Heli", 3, 10, 50).AddComponent<HeliMissleShooting1>();
        shooting.rocket1 = rocket;
        shooting.target = target;
        // Raised directly, with no HeliMovement present. The shooter must clear it in the first
        // frame and turn the inactive rocket prefab, at the origin, to face the target at (2, 0,
        // 0) along +x.
        HeliMovement.heliMove = true;
        SceneManager.Step(0.1f);
        Assert.False(HeliMovement.heliMove);
        AssertFaces(rocket.transform, new Vector3(1, 0, 0));
        RunTo(1);
        // Nothing is dropped within the first second after the flag.
        Assert.Equal(0, Copies("HeliRocket") + Copies("Target"));

        RunTo(3);
        Assert.Equal(1, Copies("HeliRocket"));
        Assert.Equal(1, Copies("Target"));
        // The rocket copy appears 0.5 below the heli. The target copy lands at height 0.139 and z
        // 40, at an x the test only bounds between 1.2 and 4.5.
        AssertNear(new Vector3(3, 9.5f, 50), Copy("HeliRocket").transform.position);
        var landed = Copy("Target").transform.position;
        Assert.InRange(landed.x, 1.2f, 4.5f);
        AssertNear(new Vector3(landed.x, 0.139f, 40), landed);
        Assert.True(Copy("Target").active);
    }

    [Fact]
    public void HeliRocketFliesAtTheTargetAndExplodesOnlyOnTheCar()
    {
        var explosion = Make("HeliExplosion", active: false);
        var prefab = Make("HeliRocket", active: false);
        prefab.AddComponent<HeliMissle1>().explotion = explosion;
        Make("Target", 0, 0, 10, tag: "HeliMissle1");
        // Aimed from (0, 10, 0) at the target at (0, 0, 10), the rocket's 10-unit move splits
        // evenly: 10/√2 ≈ 7.0711 on each of y and z.
        var rocket = Object.Instantiate(prefab, new Vector3(0, 10, 0), Quaternion.Euler(0, 0, 0));
        SceneManager.Step(0.1f);
        AssertNear(new Vector3(0, 10 - 7.0711f, 7.0711f), rocket.transform.position);

        var script = rocket.transform.GetComponent<HeliMissle1>();
        var output = new StringWriter();
        System.Console.SetOut(output);
        // A hit by anything not tagged "maincar" leaves the rocket alive and the explosion off;
        // the console is captured to check the single message printed on the car hit.
        script.OnCollisionEnter(new Collision(Make("EnemyJeep")));
        SceneManager.Step(0.1f);
        Assert.True(rocket);
        Assert.False(explosion.active);

        script.OnCollisionEnter(new Collision(Make("MainCar", tag: "maincar")));
        SceneManager.Step(0.1f);
        // The rocket is destroyed at the end of that frame, and the explosion object itself is
        // switched on.
        Assert.False(rocket);
        Assert.True(explosion.active);
        Assert.Equal("Heli bomb Hitted", output.ToString().Trim());
    }

    [Fact]
    public void OldTargetGoesOnlyWhenTheFlagIsSeenBeforeItIsCleared()
    {
        var heli = Make("Heli", 0, 10, 100);
        var shooting = heli.AddComponent<HeliMissleShooting1>();
        heli.AddComponent<HeliMovement>().enemyJeep = Make("EnemyJeep", 0, 0, 50);
        shooting.rocket1 = Make("HeliRocket", active: false);
        shooting.target = Make("Target", active: false, tag: "HeliMissle1");
        // Named like a dropped copy and already active, so it plays the target that the next drop
        // should clear.
        var old = Make("Target(Clone)", tag: "HeliMissle1");
        old.AddComponent<TargetDestroy>();
        SceneManager.Step(0.1f);
        Assert.True(old);

        heli.transform.position = new Vector3(0, 10, 47);
        // Past the jeep the flag goes up. The old target goes in that frame only if TargetDestroy
        // reads the flag before HeliMissleShooting1 clears it, and that depends on message order
        // over objects and components.
        SceneManager.Step(0.1f);
        Assert.False(old);
    }

    [Fact]
    public void TurretFacesTheCarAndFiresFromFiveSecondsAtOneInterval()
    {
        var car = Make("MainCar", tag: "maincar");
        var turret = Make("Turret", 0, 20, 60);
        var shooting = turret.AddComponent<Shooting>();
        shooting.car = car;
        shooting.rocket = Make("Missile", active: false);
        var shots = new List<float>();
        while (shots.Count < 3)
        {
            SceneManager.Step(0.25f);
            // A shot is logged at the clock time of the frame whose step made a new copy.
            if (Copies("Missile") > shots.Count) shots.Add(Time.time);
        }
        AssertFaces(turret.transform, new Vector3(0, -20, -60));
        // 5.25 is the first 0.25 s frame after five seconds; the copy starts 1.5 below the turret,
        // facing the car.
        Assert.Equal(5.25f, shots[0]);
        AssertNear(new Vector3(0, 18.5f, 60), Copy("Missile").transform.position);
        AssertFaces(Copy("Missile").transform, new Vector3(0, -20, -60));
        var interval = shots[1] - shots[0];
        // The interval is one of 2, 3 or 4 seconds and stays the same from shot to shot.
        Assert.Contains(interval, new[] { 2f, 3f, 4f });
        Assert.Equal(interval, shots[2] - shots[1]);
    }

    [Fact]
    public void MissileFliesExplodesLowAndStopsOnlyOnTheCar()
    {
        var explosion = Make("Explosion", active: false);
        var missile = Make("Missile", 0, 10, 0);
        var script = missile.AddComponent<Missle>();
        script.explotion = explosion;
        SceneManager.Step(0.1f);
        // At rest rotation the missile moves 1.6 units along +z per 0.1 s frame.
        AssertNear(new Vector3(0, 10, 1.6f), missile.transform.position);
        Assert.False(explosion.active);

        // Lowered to 3.15, it must switch the explosion on.
        missile.transform.position = new Vector3(0, 3.15f, 0);
        SceneManager.Step(0.1f);
        Assert.True(explosion.active);

        script.OnCollisionEnter(new Collision(Make("EnemyJeep")));
        SceneManager.Step(0.1f);
        Assert.True(missile);
        // The jeep hit does not stop it: z goes from 1.6 to 3.2 over the next frame.
        Assert.Equal(3.2f, missile.transform.position.z, 4);

        script.OnCollisionEnter(new Collision(Make("MainCar", tag: "maincar")));
        SceneManager.Step(0.1f);
        // Only the car hit destroys it.
        Assert.False(missile);
    }
}
