/*
 * Shows a more-games button whose badge texture reflects how many game names are pending, and
 * opens the more-games web view when tapped. Start adds LoadXML.newgamename to the pending
 * "newgamename" list when it is new, then picks a texture by the list's part count. A tap moves
 * the pending list into "oldgames", clears the badge and calls gameConfigs.moreGames.
 */
using UnityEngine;

public class moregamesBtn : MonoBehaviour {
	
	GameObject count;
	GUIText countext;
	GUITexture notification;
	// Use this for initialization
	void  Start (){
		
		// The name is appended only if it is a part of neither list. Example: "somegame_racer"
		// splits into 2 parts, which shows m1.
		string allGames = PlayerPrefs.GetString("newgamename");
		if(System.Array.IndexOf(PlayerPrefs.GetString("oldgames").Split(new char[]{'_'}), LoadXML.newgamename) < 0 && System.Array.IndexOf(allGames.Split(new char[]{'_'}), LoadXML.newgamename) < 0){
			PlayerPrefs.SetString("newgamename", allGames + "_" + LoadXML.newgamename);
		}else{
			print("Unity no new game..");
		}
		
		allGames = PlayerPrefs.GetString("newgamename");
		
		string[] AllTheGames = allGames.Split(new char[]{'_'});
		print("Unity all new games" + AllTheGames.Length);
		count = GameObject.Find("countTxt");
		// The seed value counts as one part, so a single part shows the plain "m"; six or more
		// parts share m5.
		if(AllTheGames.Length > 1){
			
			if(AllTheGames.Length == 2){
				guiTexture.texture = Resources.Load("m1") as Texture2D;
			}else if(AllTheGames.Length == 3){
				guiTexture.texture = Resources.Load("m2") as Texture2D;
			}else if(AllTheGames.Length == 4){
				guiTexture.texture = Resources.Load("m3") as Texture2D;
			}else if(AllTheGames.Length == 5){
				guiTexture.texture = Resources.Load("m4") as Texture2D;
			}else if(AllTheGames.Length >= 6){
				guiTexture.texture = Resources.Load("m5") as Texture2D;
			}
			
		}else{
			guiTexture.texture = Resources.Load("m") as Texture2D;		
		}
		
	}
	
	void OnMouseDown() {
		
		// After this, "newgms" is the only pending part and the tapped names sit in "oldgames", so
		// the next Start shows the plain badge unless a name in neither list arrives.
		PlayerPrefs.SetString("oldgames", (PlayerPrefs.GetString("oldgames") + "_" + PlayerPrefs.GetString("newgamename")));
		guiTexture.texture = Resources.Load("m") as Texture2D;
		PlayerPrefs.SetString("newgamename", "newgms");	
		
		print("more games clicked..");
		gameConfigs.moreGames();
	}
	
	
}
