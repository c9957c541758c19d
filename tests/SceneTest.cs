/*
 * Base for the scene tests. The constructor empties the static scene and clock before each test,
 * because xUnit makes a new instance for every test, and the helpers build objects, run the clock
 * and compare vectors. Parallel runs are off because the scene is shared. PlayerPrefs and static
 * script fields are not reset.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The tests share the static scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected SceneTest() => SceneManager.Clear();

    protected static GameObject Make(string name, float x = 0, float y = 0, float z = 0, bool active = true, string tag = "Untagged")
    {
        var o = new GameObject(name) { active = active, tag = tag };
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    // Steps frames of deltaTime until the clock reaches the given time.
    protected static void RunTo(float time, float deltaTime = 0.1f)
    {
        while (Time.time < time - 1e-3f) SceneManager.Step(deltaTime);
    }

    protected static GameObject Copy(string name) => SceneManager.objects.Find(o => o.name == name + "(Clone)");

    protected static void AssertNear(Vector3 expected, Vector3 actual, int precision = 3)
    {
        Assert.Equal(expected.x, actual.x, precision);
        Assert.Equal(expected.y, actual.y, precision);
        Assert.Equal(expected.z, actual.z, precision);
    }

    protected static void AssertFaces(Transform transform, Vector3 direction)
    {
        var length = System.MathF.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
        // The direction is scaled to length 1 and compared with the transform's forward: (10, -5,
        // 0) becomes about (0.894, -0.447, 0).
        AssertNear(direction * (1 / length), transform.rotation * Vector3.forward);
    }

    protected static int Copies(string name) => SceneManager.objects.FindAll(o => o.name == name + "(Clone)").Count;
}
