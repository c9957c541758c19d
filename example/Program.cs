// Plays the host's part: builds the chase scene in code and runs the scripts on the stand-in's frame loop.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

// Both arguments are optional: seconds of simulated time, 12 by default, and the value saved as
// SoundOff, 0 by default.
int seconds = 12, soundOff = 0;
// More than two arguments, or either one not an integer, prints the usage and exits with code 2.
// For example, "-- 5 1" runs 300 frames with SoundOff saved as 1.
if (args.Length > 2 || args.Length > 0 && !int.TryParse(args[0], out seconds) || args.Length > 1 && !int.TryParse(args[1], out soundOff))
{
    Console.Error.WriteLine("usage: dotnet run --project example -- [seconds] [soundOff]");
    return 2;
}
// Saved before the first Step, in which every component's Start runs, so scripts that read it at
// start see this value.
PlayerPrefs.SetInt("SoundOff", soundOff);

// The object adds itself to SceneManager.objects in its constructor; the initializer then sets
// active and tag, and the position goes on its Transform.
static GameObject Make(string name, float x = 0, float y = 0, float z = 0, bool active = true, string tag = "Untagged")
{
    var o = new GameObject(name) { active = active, tag = tag };
    o.transform.position = new Vector3(x, y, z);
    return o;
}

var music = Make("Music");
var audio = music.AddComponent<AudioSource>();
music.AddComponent<AudioControl>();

var car = Make("MainCar", 3, 0, 0, tag: "maincar");
var jeep = Make("EnemyJeep");
var wheel = Make("JeepWheel").AddComponent<EnemyCar_WheelRotation>();

// The frame loop skips inactive objects, while copies made by Instantiate start active, so these
// prefabs stay idle and only their copies run.
var heliExplosion = Make("HeliExplosion", active: false);
var heliRocket = Make("HeliRocket", active: false);
heliRocket.AddComponent<HeliMissle1>().explotion = heliExplosion;
// FindGameObjectWithTag skips inactive objects, so while this prefab stays off only active objects
// with the tag can match.
var target = Make("Target", active: false, tag: "HeliMissle1");
target.AddComponent<TargetDestroy>();

var heli = Make("Heli", 3, 10, 200);
var heliShooting = heli.AddComponent<HeliMissleShooting1>();
heliShooting.rocket1 = heliRocket;
heliShooting.target = target;
heli.AddComponent<HeliMovement>().enemyJeep = jeep;
var blades = Make("Blades").AddComponent<BladeRotation>();

var explosion = Make("Explosion", active: false);
explosion.AddComponent<rampDownParticle>().delayTime = 0.5f;
explosion.AddComponent<moveThisAdvanced>();
explosion.AddComponent<rotateThis>();
explosion.AddComponent<destroyThisTimed>().destroyTime = 3;
var missile = Make("Missile", active: false);
missile.AddComponent<Missle>().explotion = explosion;
var shooting = Make("Turret", 3, 20, 60).AddComponent<Shooting>();
shooting.car = car;
shooting.rocket = missile;

var popup = Make("Popup", 3, 2, 0);
popup.AddComponent<TextMesh>().text = "+100";
popup.AddComponent<Popup>();

var followCamera = Make("FollowCamera", 3, 5, -10);
followCamera.AddComponent<SmoothFollow>().target = car.transform;
var levelCamera = Make("LevelCamera", 0, 50, 0);
levelCamera.AddComponent<followLevelCamera>().target = car.transform;

var fader = Make("Fader", active: false);
var introCamera = Make("IntroCamera");
var animation = introCamera.AddComponent<Animation>();
introCamera.AddComponent<cameraAnimate>().fader = fader;

static string Show(Vector3 v) => $"({v.x:0.0}, {v.y:0.0}, {v.z:0.0})";
// Counts copies by the "(Clone)" suffix Instantiate gives them; destroyed copies have left
// SceneManager.objects and are not counted.
int Count(GameObject prefab) => SceneManager.objects.Count(o => o.name == prefab.name + "(Clone)");
// A destroyed object converts to false, so it reads "gone" before its active flag is looked at.
string OnOff(GameObject o) => !o ? "gone" : o.active ? "on" : "off";

// Frames are a fixed 1/60 s, so the default 12 seconds is 720 frames.
for (int frame = 1; frame <= seconds * 60; frame++)
{
    SceneManager.Step(1f / 60);
    // Physics' part: rocket and missile copies near the car hit it.
    foreach (var copy in SceneManager.objects.Where(o => o.name == "HeliRocket(Clone)" || o.name == "Missile(Clone)").ToArray())
    {
        // Compared squared: a squared distance under 9 means within 3 units of the car.
        var d = copy.transform.position - car.transform.position;
        if (d.x * d.x + d.y * d.y + d.z * d.z >= 9) continue;
        // No physics runs in the frame loop, so the hit is delivered by calling OnCollisionEnter
        // directly. Each copy carries only one of the two scripts, hence the null-conditional
        // calls.
        copy.transform.GetComponent<HeliMissle1>()?.OnCollisionEnter(new Collision(car));
        copy.transform.GetComponent<Missle>()?.OnCollisionEnter(new Collision(car));
    }
    // Reports once every 60 frames, that is once per simulated second.
    if (frame % 60 != 0) continue;
    // Reading a clip through the indexer creates a disabled state for it if needed, so asking
    // about all nine is harmless; if none is enabled, "none" is printed.
    var clip = Enumerable.Range(1, 9).Select(i => "camera" + i).FirstOrDefault(c => animation[c].enabled) ?? "none";
    Console.WriteLine($"{Time.time:0.0}s heli z {heli.transform.position.z:0} | rockets {Count(heliRocket)} targets {Count(target)} missiles {Count(missile)}"
        + $" | heli explosion {OnOff(heliExplosion)} explosion {OnOff(explosion)} | blades {blades.transform.eulerAngles.y:0} wheel {wheel.rot.x:0}"
        + $" | popup {(popup ? popup.transform.position.y.ToString("0.0") : "gone")} | follow {Show(followCamera.transform.position)} level {Show(levelCamera.transform.position)}"
        + $" | clip {clip} fader {OnOff(fader)} | volume {audio.volume}");
}
return 0;
