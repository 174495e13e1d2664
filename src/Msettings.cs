/*
 * Settings panel. Start finds and fits its buttons, and Update handles taps on them, ignoring taps
 * while WebViewTest.ismoreGamesShowing is set. The sound button flips test and swaps its texture
 * between on and off1. The back button slides the settings holder out and the title back, then
 * sends MenuChecking to Menu. Checking parks the buttons off screen and tweens them in after one
 * second.
 */
using UnityEngine;
using System.Collections;

public class Msettings : MonoBehaviour {
	
	public GameObject Menu;
	public GameObject mholder;
	public bool test;
	public GameObject lsettings;
	public GUITexture sett,content,off,moref,fb,back;
	public Texture on;
	public Texture off1;
	public GameObject mtitle;
	
	void Start () {
		// Find and fit GUI elements
		back=GUIUtils.FindAndFit("back");
		sett=GUIUtils.FindAndFit("sett");
		content=GUIUtils.FindAndFit("content");
		off=GUIUtils.FindAndFit("off");
		moref=GUIUtils.FindAndFit("moref");
		fb=GUIUtils.FindAndFit("fb");		
	}
	
	
	
	/// <summary>
	/// Starting positions above and below the visible 0 to 1 range let the tweens bring the buttons
	/// in from outside the screen.
	/// </summary>
	IEnumerator Checking()
	{
		off.gameObject.transform.position=new Vector3(off.transform.position.x,1.5f,off.transform.position.z);
		moref.gameObject.transform.position=new Vector3(moref.transform.position.x,-1.5f,moref.transform.position.z);
		fb.gameObject.transform.position=new Vector3(fb.transform.position.x,1.5f,fb.transform.position.z);
		back.gameObject.transform.position=new Vector3(back.transform.position.x,-1f,back.transform.position.z);
		yield return new WaitForSeconds(1f);
	
		iTween.MoveTo(off.gameObject,iTween.Hash("y",0.09f,"time",0.5f,"easeType",iTween.EaseType.easeInBack));
		iTween.MoveTo(moref.gameObject,iTween.Hash("y",0.09f,"time",0.5f,"easeType",iTween.EaseType.easeInBack));
		iTween.MoveTo(fb.gameObject,iTween.Hash("y",0.13f,"time",0.5f,"easeType",iTween.EaseType.easeOutSine));
		iTween.MoveTo(back.gameObject,iTween.Hash("y",0.53f,"time",0.5f,"easeType",iTween.EaseType.easeOutBounce));
	}	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing)
		{	
		
			if(off.GetScreenRect().Contains(Input.mousePosition))
			{
				// Only the button texture and a log line change here; test is the single source of
				// the shown state.
				test=!test;
				if(test)
				{
					off.texture=on;
					print("sound on");
				}
				if(!test)
				{
					off.texture=off1;
					print("sound off");
				}
			}
			
			if(moref.GetScreenRect().Contains(Input.mousePosition))
			{
				Debug.Log("more games");
				
			}
			if(fb.GetScreenRect().Contains(Input.mousePosition))
			{
				Debug.Log("facebook");
			}
			if(back.GetScreenRect().Contains(Input.mousePosition))
			{
				iTween.MoveTo(lsettings,iTween.Hash("x",-1.5f,"easeType",iTween.EaseType.easeOutSine));
				iTween.MoveTo(mtitle,iTween.Hash("y",0.54f,"easeType",iTween.EaseType.easeOutSine));
				
				// Hands control back to the menu object after starting the slide-out tweens.
				Menu.gameObject.SendMessage("MenuChecking");
			}
		}
		
	}
}
