/*
 * Shows the end-of-race result panel for a win or a loss and handles its button taps. Rank1 to
 * Rank5 are the entry points, and none of them is called within this class. The three winning
 * ranks record the next level in shared statics and PlayerPrefs, fill and fit the "completed"
 * widgets, then slide them in after a delay. The two losing ranks do the same with the "failed"
 * widgets. Update reads taps only after lcompleted or lfailed is set, and the rank methods use
 * player, which FindPlayer assigns only after 3 seconds.
 */
using UnityEngine;
using System.Collections;
public class Inlevelrank : MonoBehaviour {
	
	public GameObject player;
	/// <summary>
	/// Level number stored as the current and unlocked level when a winning rank is reached.
	/// </summary>
	public int nextno;
	/// <summary>
	/// Gates which button set Update listens to; Awake clears both, and a Rank method sets exactly
	/// one.
	/// </summary>
	public bool lcompleted, lfailed;
	public GUIText fscore;
	public GUIText ftime;
	public GUIText lscore,ltime;
	public string homelevel="3d menu";
	public string nlevel="3d menu";
	public GameObject Levelcomp;
	public GameObject Levelfail;
	public GUITexture lc,lfail,sidedecor,postionorb,one,two,three,achvmnt,leaderboard,fb,nextlevel,more,retry,home,sidedecorf,five,four,store,money,time;
	// Use this for initialization
	void Awake () {
		// Everything on the result screen starts hidden, so nothing shows or reacts until a Rank
		// method runs.
		Levelcomp.gameObject.active=false;
		Levelfail.gameObject.active=false;
		lscore.gameObject.active=false;
		ltime.gameObject.active=false;
		fscore.gameObject.active=false;
		ftime.gameObject.active=false;
		lfailed=false;
		lcompleted=false;
		StartCoroutine("FindPlayer");
	}
	#region Level Fail
	/// <summary>
	/// Waits 3.5 seconds, then tweens the failure buttons and panels to their on-screen positions
	/// and reveals the score and time texts.
	/// </summary>
	IEnumerator LevelFailAnim()
	{
		yield return new WaitForSeconds(3.5f);
		
		iTween.MoveTo(more.gameObject, iTween.Hash("x", 0.07f,"easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(home.gameObject, iTween.Hash("x", 0.85,"easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(time.gameObject, iTween.Hash("y", 0.37f,"easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(money.gameObject, iTween.Hash("y", 0.37f,"easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(retry.gameObject, iTween.Hash("y", 0.25f,"easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(store.gameObject, iTween.Hash("y", 0.16f,"easeType", iTween.EaseType.easeOutSine));
		
		fscore.gameObject.active=true;
		ftime.gameObject.active=true;
	}
	void addDelayLFail(){}
	#endregion
	#region LevelComplete

	/// <summary>
	/// Waits 5.5 seconds, which is just after the panel tween started by Rank1 to Rank3 ends (5 s
	/// delay plus 0.3 s), then slides in the completion buttons and reveals the texts.
	/// </summary>
	IEnumerator LevelCompleteAnim()
	{
		yield return new WaitForSeconds(5.5f);
		
		iTween.MoveTo(more.gameObject, iTween.Hash("y", 0.15f,"easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(nextlevel.gameObject, iTween.Hash("y", 0.15f,"easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(retry.gameObject, iTween.Hash("y", 0.15f,"easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(achvmnt.gameObject, iTween.Hash("x", 0.06f,"easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(leaderboard.gameObject, iTween.Hash("x", 0.12f,"easeType", iTween.EaseType.easeOutSine));
				
		iTween.MoveTo(home.gameObject, iTween.Hash("y", 0.65f,"easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(time.gameObject, iTween.Hash("y", 0.335f,"easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(money.gameObject, iTween.Hash("y", 0.335f,"easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(fb.gameObject, iTween.Hash("x", 0.43f,"easeType", iTween.EaseType.easeOutSine));
		lscore.gameObject.active=true;
		ltime.gameObject.active=true;
	}
	void addDelayLCompl(){}
	
	/// <summary>
	/// Submits MotorControl.totalscore to the GSConfig.LB_1 leaderboard; LevelCompleted runs it 0.5
	/// seconds later through Invoke.
	/// </summary>
	void delaySubmitScore()
	{
		PlayGameServices.submitScore(GSConfig.LB_1,MotorControl.totalscore);
	}
	#endregion
	/// <summary>
	/// Win in first place: tells the player object it won, unlocks and saves nextno, and shows the
	/// completion screen with only the "one" badge active. The panel itself moves to x = 0 after a
	/// 5 second delay.
	/// </summary>
	void Rank1(){		
		player.gameObject.SendMessage("YouWin");
		
		iTween.MoveTo(gameObject,iTween.Hash("x",0,"delay",5,"time",0.3f,"easeType",iTween.EaseType.easeOutSine));
		mynewmeu.levelstoopen=nextno;
		BikeSelection.levelselected=nextno;
		mynewmeu.LevelNum = nextno;
		PlayerPrefs.SetInt("currentLevel",mynewmeu.LevelNum);
		lcompleted=true;
		LevelCompleted();
		First();
	}
	
	void Rank2(){
		player.gameObject.SendMessage("YouWin");
		mynewmeu.levelstoopen=nextno;
		BikeSelection.levelselected=nextno;
		mynewmeu.LevelNum = nextno;
		PlayerPrefs.SetInt("currentLevel",mynewmeu.LevelNum);
		iTween.MoveTo(gameObject,iTween.Hash("x",0,"delay",5,"time",0.3f,"easeType",iTween.EaseType.easeOutSine));
		lcompleted=true;
		LevelCompleted();
		
		Second();
	}
	
	void Rank3(){
		
		player.gameObject.SendMessage("YouWin");
		mynewmeu.levelstoopen=nextno;
		BikeSelection.levelselected=nextno;
		mynewmeu.LevelNum = nextno;
		PlayerPrefs.SetInt("currentLevel",mynewmeu.LevelNum);
		iTween.MoveTo(gameObject,iTween.Hash("x",0,"delay",5,"time",0.3f,"easeType",iTween.EaseType.easeOutSine));
		lcompleted=true;
		LevelCompleted();
		Third();
	}
	#region Level comp common functions
	/// <summary>
	/// The font size scales with screen width, so a 1280-pixel-wide screen gives (int)(25.6) = 25.
	/// Each widget is looked up by its scene name and fitted again before the animation moves it.
	/// </summary>
	void LevelCompleted()
	{
		lscore.guiText.text=MotorControl.score.ToString();
		lscore.guiText.fontSize=(int)(Screen.width*0.02f);
		ltime.guiText.text=RaceUIMobileSample.time;
		ltime.guiText.fontSize=(int)(Screen.width*0.02f);
		lc=GUIUtils.FindAndFit("lc");
		sidedecor=GUIUtils.FindAndFit("sidedecor");
		postionorb=GUIUtils.FindAndFit("postionorb");
		achvmnt=GUIUtils.FindAndFit("achvmnt");
		leaderboard=GUIUtils.FindAndFit("leaderboard");
		fb=GUIUtils.FindAndFit("fb");
		nextlevel=GUIUtils.FindAndFit("next level");
		more=GUIUtils.FindAndFit("more");
		retry=GUIUtils.FindAndFit("retry");
		home=GUIUtils.FindAndFit("home");
		money=GUIUtils.FindAndFit("money");
		time=GUIUtils.FindAndFit("time");
		StartCoroutine("LevelCompleteAnim");
		// Rate stuffs
		if(mynewmeu.LevelNum==4)
		{
			RateMe.askToRate(gameConfigs.APP_ID,"Congratulations..! You have cleared 3rd level!","Love BIKE RACING 2014 Pro ? Rate it Five star to support free updates.", "Rate it", "No Thanks");			
		}
		
		if(mynewmeu.LevelNum==6)
		{	RateMe.askToRate(gameConfigs.APP_ID,"","Would you like to rate BIKE RACING 2014 Pro  and possibly give some feedback ? By Giving us constructive feedback you help us create the best possible experience for our users.", "Rate it", "No Thanks");
	    
		}
		if(mynewmeu.LevelNum==8)
		{	RateMe.askToRate(gameConfigs.APP_ID,"","Please rate BIKE RACING 2014 Pro  and Play Next Level!", "Rate Now", "No Later");
			
		}
		Invoke("addDelayLCompl",2);
		Invoke("delaySubmitScore",0.5f);		
		// Runs after the score and level statics above have been updated.
		GSConfig.checkAchievments();
	}
	/// <summary>
	/// Shows the "one" badge and hides the other two, then refits it. Second and Third do the same
	/// for their own badge.
	/// </summary>
	void First()
	{
		one.gameObject.active=true;
		two.gameObject.active=false;
		three.gameObject.active=false;
		one=GUIUtils.FindAndFit("one");
	}
	void Second()
	{
		one.gameObject.active=false;
		two.gameObject.active=true;
		three.gameObject.active=false;
		two=GUIUtils.FindAndFit("two");
	}
	void Third()
	{
		one.gameObject.active=false;
		two.gameObject.active=false;
		three.gameObject.active=true;
		three=GUIUtils.FindAndFit("three");
	}
	/// <summary>
	/// Fills and fits the failure widgets and starts their 3.5 second animation. Unlike a win,
	/// nothing about level progress is changed or saved.
	/// </summary>
	void LevelFailed()
	{
		fscore.guiText.text=MotorControl.score.ToString();
		fscore.guiText.fontSize=(int)(Screen.width*0.02f);
		ftime.guiText.text=RaceUIMobileSample.time;
		ftime.guiText.fontSize=(int)(Screen.width*0.02f);
		lfail=GUIUtils.FindAndFit("lfail");
		sidedecorf=GUIUtils.FindAndFit("sidedecorf");
		home=GUIUtils.FindAndFit("home");
		more=GUIUtils.FindAndFit("more");
		retry=GUIUtils.FindAndFit("retry");
		store=GUIUtils.FindAndFit("store");
		money=GUIUtils.FindAndFit("money");
		time=GUIUtils.FindAndFit("time");
		StartCoroutine("LevelFailAnim");
		Invoke("addDelayLFail",2);
		
	}
	
	#endregion
	/// <summary>
	/// Loss at fourth place: shows "four", hides "five", and moves the panel to x = 0 at once, with
	/// no delay.
	/// </summary>
	void Rank4(){
		player.gameObject.SendMessage("YouLose");
		lfailed=true;
		LevelFailed();
		four.gameObject.active=true;
		five.gameObject.active=false;
		four=GUIUtils.FindAndFit("four");
		iTween.MoveTo(gameObject,iTween.Hash("x",0,"time",0.3f,"easeType",iTween.EaseType.easeOutSine));
	}
	
	void Rank5(){
		
		player.gameObject.SendMessage("YouLose");
		lfailed=true;
		LevelFailed();
		four.gameObject.active=false;
		five.gameObject.active=true;
		five=GUIUtils.FindAndFit("five");
		iTween.MoveTo(gameObject,iTween.Hash("x",0,"time",0.3f,"easeType",iTween.EaseType.easeOutSine));
	}
	// Update is called once per frame
	void Update () {

		// Taps are ignored while WebViewTest.ismoreGamesShowing is set. Each button rectangle is
		// tested separately against the tap position.
		if(Input.GetMouseButtonDown(0) && lcompleted && !WebViewTest.ismoreGamesShowing)
		{
			if(retry.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			if(home.GetScreenRect().Contains(Input.mousePosition))
			{
				// The menu scene gets 4 here for home, while the failure screen's store button
				// passes 2.
				mynewmeu.numbers=4;
				Application.LoadLevel("new menu");
			}
			
			if(achvmnt.GetScreenRect().Contains(Input.mousePosition))
			{
				print("Achievement");
				if (!PlayGameServices.isSignedIn()) {
					PlayGameServices.authenticate();
				} 
				else {
					PlayGameServices.showAchievements();
				}
				
			}
			
			
			if(leaderboard.GetScreenRect().Contains(Input.mousePosition))
			{
				print("leader board");
				if (!PlayGameServices.isSignedIn()) {
					PlayGameServices.authenticate();
				} 
				else {
					PlayGameServices.showLeaderboard(GSConfig.LB_1, GPGLeaderboardTimeScope.AllTime);
				}
				
			}
			if(nextlevel.GetScreenRect().Contains(Input.mousePosition))
			{
				// Next level goes through the "garage 3" scene. BikeSelection.levelselected was
				// already set to nextno by the Rank method.
				Application.LoadLevel("garage 3");
			}
			if(fb.GetScreenRect().Contains(Input.mousePosition))
			{
				print("facebook");
				gameConfigs.postOnFacebook();
			}
		}
		
		if(Input.GetMouseButtonDown(0) && lfailed && !WebViewTest.ismoreGamesShowing)
		{
			if(store.GetScreenRect().Contains(Input.mousePosition))
			{
				print("store");
				mynewmeu.numbers=2;
				Application.LoadLevel("new menu");
			}
			if(retry.GetScreenRect().Contains(Input.mousePosition))
			{
				
				Application.LoadLevel(Application.loadedLevel);
			}
			if(home.GetScreenRect().Contains(Input.mousePosition))
			{
				mynewmeu.numbers=4;
				Application.LoadLevel("new menu");
			}
		}
	
	}
	/// <summary>
	/// Waits 3 seconds before looking up the object tagged Player. A Rank method called earlier
	/// than that would find player unassigned.
	/// </summary>
	IEnumerator FindPlayer() {
		yield return new WaitForSeconds(3);
		player=GameObject.FindWithTag("Player");
	}
}
