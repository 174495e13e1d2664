/*
 * Level picker screen. Tapping one of the ten textures L1 to L10 writes its number, 1 to 10, into
 * BikeSelection.levelselected and loads the "garage 3" scene. Taps count only while levels is
 * true, which Start sets through Levelsel and LFalse clears. A swipe strip, swipecontrol, is
 * dragged sideways by touch and by the Vertical input axis, and is kept between x = -1.265463 and
 * 0.
 */
using UnityEngine;
using System.Collections;

public class LevelSelect : MonoBehaviour {
	
	// Use this for initialization
	
	public GameObject settingsholder;
	/// <summary>
	/// Scene loaded after any level tap, whichever level was chosen.
	/// </summary>
	private string level="garage 3";
	public static int levelno=1;
	private bool levels;
	public bool moving;
	public GUITexture[] L;
	GUITexture box;
	public GUITexture back,moregames;
	public GameObject swipecontrol;
	public float speed;
	public GUITexture L1,L2,L3,L4,L5,L6,L7,L8,L9,L10;
	
	void Start () {
		
		Levelsel();
		box=GUIUtils.FindAndFit("lbox");
		L1=GUIUtils.FindAndFit("L1");
		L2=GUIUtils.FindAndFit("L2");
		L3=GUIUtils.FindAndFit("L3");
		L4=GUIUtils.FindAndFit("L4");
		L5=GUIUtils.FindAndFit("L5");
		L6=GUIUtils.FindAndFit("L6");
		L7=GUIUtils.FindAndFit("L7");
		L8=GUIUtils.FindAndFit("L8");
		L9=GUIUtils.FindAndFit("L9");
		L10=GUIUtils.FindAndFit("L10");
		moregames=GUIUtils.FindAndFit("lMOREGAMES");
	}
	IEnumerator Icheck()
	{
		yield return new WaitForSeconds(1f);
	}
	
	void Levelsel()
	{
		levels=true;
	}
	
	/// <summary>
	/// Puts the more-games button at y = 1, waits a second, then eases it down to y = 0.08 after a
	/// further 0.2 s delay.
	/// </summary>
	IEnumerator Rembuttons()
	{
		moregames.transform.position = new Vector3(moregames.transform.position.x,1,1);
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(moregames.gameObject,iTween.Hash("y",0.08f,"delay",0.2f,"easeType",iTween.EaseType.easeInOutSine));
	}
	void Update()
	{
		if(Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing && levels)
		{
			if(L1.GetScreenRect().Contains(Input.mousePosition))
			{
				
				BikeSelection.levelselected=1;
				
				
				Application.LoadLevel(level);
			}
			if(L2.GetScreenRect().Contains(Input.mousePosition))
			{
				BikeSelection.levelselected=2;
				
				
				
				Application.LoadLevel(level);
			}
			if(L3.GetScreenRect().Contains(Input.mousePosition))
			{
				BikeSelection.levelselected=3;
				
				
				
				Application.LoadLevel(level);
			}
			if(L4.GetScreenRect().Contains(Input.mousePosition))
			{
				BikeSelection.levelselected=4;
				
				
				
				Application.LoadLevel(level);
			}
			if(L5.GetScreenRect().Contains(Input.mousePosition))
			{
				BikeSelection.levelselected=5;
				
				
				
				Application.LoadLevel(level);
			}
			if(L6.GetScreenRect().Contains(Input.mousePosition))
			{
				BikeSelection.levelselected=6;
				
				
				
				Application.LoadLevel(level);
			}
			if(L7.GetScreenRect().Contains(Input.mousePosition))
			{
				BikeSelection.levelselected=7;
				
				
				
				Application.LoadLevel(level);
			}
			if(L8.GetScreenRect().Contains(Input.mousePosition))
			{
				BikeSelection.levelselected=8;
				
				
				
				Application.LoadLevel(level);
			}
			if(L9.GetScreenRect().Contains(Input.mousePosition))
			{
				BikeSelection.levelselected=9;
				
				
				
				Application.LoadLevel(level);
			}
			if(L10.GetScreenRect().Contains(Input.mousePosition))
			{
				BikeSelection.levelselected=10;
				
				
				
				Application.LoadLevel(level);
			}
			if(moregames.GetScreenRect().Contains(Input.mousePosition))
			{
				print("moregames");
			}
		}
		
		// The clamp runs before this frame's drag is applied, so a drag can push the strip past a
		// bound until the next frame pulls it back.
		if(swipecontrol.gameObject.transform.position.x<=-1.265463f)
		{
			swipecontrol.gameObject.transform.position=new Vector3(-1.265463f,swipecontrol.transform.position.y,0);
			
		}
		if(swipecontrol.transform.position.x>=0)
		{
			swipecontrol.transform.position=new Vector3(0,swipecontrol.transform.position.y,0);
		}
		
		if(Input.touchCount>0)
		{
			
			if(Input.GetTouch(0).phase==TouchPhase.Moved)
			{
				
				// A drag to the right moves the strip left. For example, delta.x = 10, speed = 0.1
				// and deltaTime = 0.02 give a move of -0.02.
				Vector2 touchdelta=Input.GetTouch(0).deltaPosition;
				
				swipecontrol.gameObject.transform.Translate(-touchdelta.x*speed*Time.deltaTime,0,0);
				
			}
			
		}
		swipecontrol.gameObject.transform.Translate(Input.GetAxis("Vertical")*5*Time.deltaTime,0,0);
		
	}
	
	void LFalse()
	{
		levels=false;
	}
}
