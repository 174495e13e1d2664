/*
 * Same badge and tap logic as moregamesBtn, but using the "ms" texture set. Start registers a new
 * LoadXML.newgamename in the pending "newgamename" list and sizes the badge from its part count,
 * and a tap archives the list into "oldgames" and opens the web view.
 */
using UnityEngine;

public class moregamesBtnSm : MonoBehaviour {
	
	GameObject count;
	GUIText countext;
	GUITexture notification;
	// Use this for initialization
	void  Start (){
		
		string allGames = PlayerPrefs.GetString("newgamename");
		// The name is appended only when neither "oldgames" nor the pending list contains it, so
		// it is never counted twice.
		if(System.Array.IndexOf(PlayerPrefs.GetString("oldgames").Split(new char[]{'_'}), LoadXML.newgamename) < 0 && System.Array.IndexOf(allGames.Split(new char[]{'_'}), LoadXML.newgamename) < 0){
			PlayerPrefs.SetString("newgamename", allGames + "_" + LoadXML.newgamename);
		}else{
			print("Unity no new game..");
		}
		
		allGames = PlayerPrefs.GetString("newgamename");
		
		string[] AllTheGames = allGames.Split(new char[]{'_'});
		print("Unity all new games" + AllTheGames.Length);
		count = GameObject.Find("countTxt");
		// One part (only the seed) shows "ms"; 2 to 5 parts show ms1 to ms4; 6 or more show ms5.
		if(AllTheGames.Length > 1){
			
			if(AllTheGames.Length == 2){
				guiTexture.texture = Resources.Load("ms1") as Texture2D;
			}else if(AllTheGames.Length == 3){
				guiTexture.texture = Resources.Load("ms2") as Texture2D;
			}else if(AllTheGames.Length == 4){
				guiTexture.texture = Resources.Load("ms3") as Texture2D;
			}else if(AllTheGames.Length == 5){
				guiTexture.texture = Resources.Load("ms4") as Texture2D;
			}else if(AllTheGames.Length >= 6){
				guiTexture.texture = Resources.Load("ms5") as Texture2D;
			}
		}else{
			guiTexture.texture = Resources.Load("ms") as Texture2D;		
		}
		
	}
	
	void OnMouseDown() {
		// The archived list keeps every tapped name out of future counts; "newgms" becomes the
		// lone pending part.
		PlayerPrefs.SetString("oldgames", (PlayerPrefs.GetString("oldgames") + "_" + PlayerPrefs.GetString("newgamename")));
		guiTexture.texture = Resources.Load("ms") as Texture2D;
		PlayerPrefs.SetString("newgamename", "newgms");	
		
		
		print("more games clicked..");
		gameConfigs.moreGames();
	}
	
	
}
