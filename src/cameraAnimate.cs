/*
 * Runs a timed camera sequence using clips on the attached Animation component. Start slows
 * several clips, plays camera1, activates the fader after 4 seconds and stops camera1 after 5.
 * Each playCamera method plays one clip alone and schedules AnimationCompleted, which activates
 * the fader after a fixed delay.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class cameraAnimate : MonoBehaviour
{
	public GameObject fader;
    public virtual void Start()
    {
		// Speed scales playback, so 0.35 makes a clip last about 2.9 times its length; camera5 to
		// camera8 keep their speed.
		transform.GetComponent<Animation>()["camera1"].speed = 0.35f;
		transform.GetComponent<Animation>()["camera2"].speed = 0.35f;
		transform.GetComponent<Animation>()["camera3"].speed = 0.35f;
		transform.GetComponent<Animation>()["camera4"].speed = 0.25f;
		transform.GetComponent<Animation>()["camera9"].speed = 0.75f;
        GetComponent<Animation>().Play("camera1", PlayMode.StopAll);
		// Invoke finds methods by name string, so renaming turnShaderOn or firstAnimCompleted
		// breaks these timers.
		Invoke("turnShaderOn",4);
		Invoke("firstAnimCompleted",5);
    }    public virtual void firstAnimCompleted()
    {
		print("inside");
		GetComponent<Animation>().Stop("camera1");
    }    public virtual void turnShaderOn()
    {
		fader.SetActive(true);
    }    public virtual void Update()
    {
    }    public virtual void playCamera2()
    {
		print("cam2");
        GetComponent<Animation>().Play("camera2", PlayMode.StopAll);
		// The delay is fixed in seconds, not taken from clip length or speed.
		Invoke("AnimationCompleted",3.25f);
		
		
    }    public virtual void playCamera3()
    {
        print("cam3");
        GetComponent<Animation>().Play("camera3", PlayMode.StopAll);
		Invoke("AnimationCompleted",2.25f);
    }    public virtual void playCamera4()
    {
        print("cam4");
        GetComponent<Animation>().Play("camera4", PlayMode.StopAll);
		Invoke("AnimationCompleted",2.25f);
    }    public virtual void playCamera5()
    {
        print("cam5");
        GetComponent<Animation>().Play("camera5", PlayMode.StopAll);
		Invoke("AnimationCompleted",6.5f);
    }    public virtual void playCamera6()
    {
        print("cam6");
        GetComponent<Animation>().Play("camera6", PlayMode.StopAll);
		Invoke("AnimationCompleted",6.5f);
    }    public virtual void playCamera7()
    {
        print("cam7");
        GetComponent<Animation>().Play("camera7", PlayMode.StopAll);
		Invoke("AnimationCompleted",3.5f);
    }    public virtual void playCamera8()
    {
        print("cam7");
        GetComponent<Animation>().Play("camera8", PlayMode.StopAll);
		Invoke("AnimationCompleted",3.5f);
    }    public virtual void playCamera9()
    {
        print("cam9");
        GetComponent<Animation>().Play("camera9", PlayMode.StopAll);
		Invoke("AnimationCompleted",6.5f);
    }    public virtual void AnimationCompleted()
    {
		fader.SetActive(true);
    }
}
