/*
 * Drives the in-race pause menu and a temporary camera switch to the ragdoll. Start stores the
 * instance in the static mee and finds the pause widgets by name. Check1 points the Race_Camera at
 * the ragdoll root for about 3.1 seconds, then restores the normal target and damping. PauseGame
 * and Returntogame mute or unmute audio and slide the pause holder in or out, and Update accepts
 * home, retry and close taps only while Time.timeScale is 0.
 */
using UnityEngine;
using System.Collections;
using RacingGameKit;

[AddComponentMenu("Racing Game Kit/UI/Race UI Mobile Sample")]
[RequireComponent(typeof(Race_Camera))]
public class Mycamera : MonoBehaviour {
	private GameObject counting;              
	public GUITexture pause;
	private GameObject target1;
	private Race_Camera _Gamecamera;
	private GameObject player;
	private GameObject ragdoll;
	private GUITexture pause1,close,home,retry,more;
	private bool time;
	private GameObject pauseholder;
	
	public static int soundoff=0;
	
	public GameObject AirEffect;
	
	
	public static Mycamera mee;
	// Use this for initialization
	
	void Start () {
		mee = this;
		AirEffect.SetActive(false);
		pause = GUIUtils.FindAndFit("pause");          	
		_Gamecamera = GetComponent(typeof(Race_Camera)) as Race_Camera;
		StartCoroutine("CheckPlayer");
		close=GUIUtils.FindAndFit("CLOSE");
		home=GUIUtils.FindAndFit("HOME");
		more=GUIUtils.FindAndFit("more gam");
		pause1=GUIUtils.FindAndFit("PAUSE");
		retry=GUIUtils.FindAndFit("REPLAY");
		pauseholder=GameObject.Find("Pausemenu");
		
	}
	
	/// <summary>
	/// Waits 2 seconds before finding the Player-tagged object that FollowRagdoll later messages.
	/// </summary>
	IEnumerator CheckPlayer()
	{
		yield return new WaitForSeconds(2);
		player=GameObject.FindWithTag("Player");
	}
	void Check1(){
		target1 = GameObject.Find("ragdoll(Clone)/Root");		
		// With damping at 0 the camera turns at once with the ragdoll; FollowRagdoll puts it back
		// to 2.
		_Gamecamera.GameCameraSettings.RotationDamping = 0;
		StartCoroutine("FollowRagdoll");
	}
	/// <summary>
	/// The 0.1 s wait lets the ragdoll found in Check1 settle before it becomes the target. After 3
	/// more seconds the player gets PlayerPosition, and the camera returns to _CameraTarget.
	/// </summary>
	IEnumerator FollowRagdoll(){
		
		yield return new WaitForSeconds(0.1f);
		_Gamecamera.target = target1.transform;		
		_Gamecamera.DynamicFOVSettings.Enabled = true;		
		yield return new WaitForSeconds(3);
		player.gameObject.SendMessage("PlayerPosition");
		_Gamecamera.target = GameObject.Find("_CameraTarget").transform;
		_Gamecamera.GameCameraSettings.RotationDamping = 2;
	}
	
	void Update(){
		if (Input.GetKeyDown("escape"))
		{
			StartCoroutine("PauseGame");
		}
		if (Input.GetMouseButtonDown (0) && !WebViewTest.ismoreGamesShowing )
			
		{
			
			if(this.pause.GetScreenRect().Contains(Input.mousePosition))
			{
				StartCoroutine("PauseGame");
			}
			
			
			// Time.timeScale stays 0 after the pause tween, so this is the paused state. Home and
			// retry set it back to 1 first because the scale is global and would carry into the
			// next scene.
			if(Time.timeScale==0)
			{
				
				if(home.GetScreenRect().Contains(Input.mousePosition))
				{
					Time.timeScale=1f;
					mynewmeu.numbers=4;
					Application.LoadLevel("new menu");
				}
				
				if(retry.GetScreenRect().Contains(Input.mousePosition))
				{
					Time.timeScale=1f;
					Application.LoadLevel(Application.loadedLevel);
				}
				if(close.GetScreenRect().Contains(Input.mousePosition))
				{
					StartCoroutine("Returntogame");
				}
				
			}
			
		}
		
	}
	/// <summary>
	/// Restores audio and time scale first, then slides the pause holder off to x = 2.
	/// </summary>
	IEnumerator Returntogame()
	{
		AudioListener.volume = 1;
		GameObject.Find("FINISH").audio.enabled=true;
		GameObject.FindWithTag("Player").audio.enabled=true;
		
		Time.timeScale=1;
		iTween.MoveTo(pauseholder,iTween.Hash("x",2,"time",0.2f,"easeType",iTween.EaseType.easeOutSine));
		yield return new WaitForSeconds(0.3f);
	}
	/// <summary>
	/// Leaves at once if already paused. The 0.25 s wait runs in scaled time, so it has to happen
	/// before timeScale drops to 0; it also lets the 0.2 s slide-in finish.
	/// </summary>
	IEnumerator PauseGame()
	{
		if(Time.timeScale==0)
			yield break;
		AudioListener.volume = 0;
		GameObject.Find("FINISH").audio.enabled=false;
		GameObject.FindWithTag("Player").audio.enabled=false;
		iTween.MoveTo(pauseholder,iTween.Hash("x",0,"time",0.2f,"easeType",iTween.EaseType.easeOutSine));
		yield return new WaitForSeconds(0.25f);
		
		Time.timeScale=0;
	}
}
