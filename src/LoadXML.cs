/*
 * Parses the config text resource once, in Awake, into static fields that other scripts read once
 * this component has woken. Each setting is the text of a named child of the root element. Each
 * page's action elements become an ordered list of strings, chosen by the page element's name
 * attribute.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Reads Resources/config.xml in Awake: the ad and link settings, the new game's name, the web
/// view pages and the actions run on each page.
/// </summary>
public class LoadXML : MonoBehaviour {
	
	public const string MENU_page = "menu";
	public const string INGAME_page = "ingame";
	public const string LEVELCOMPLETE_page = "levelcomplete";
	public const string LEVELFAIL_page = "levelfail";
	public const string ACTION_Admob = "admob";
	public const string ACTION_Chart = "chartboost";
	public const string ACTION_Rate = "rate";
	public const string ACTION_Promo = "promo";
	
	public static bool ForMobile = false;
	public static string CHARTBOOST_ID, CHARTBOOST_ID2;
	public static string imgLinkTo;
	public static int AdmobTimer;
	public static int AdmobMaxReq;
	public static string newgamename;
	public static string moreGamesLink, exitLink;
	public static List<string> MENUfs, INGAMEfs, LEVELCOMPLETEfs, LEVELFAILfs;
	
	void Awake () {
		XmlDocument xml = new XmlDocument();
		xml.LoadXml((Resources.Load("config") as TextAsset).text);
		XmlElement config = xml.DocumentElement;
		// Only the exact text "true" turns this on; "True" gives false.
		ForMobile = config["ForMobile"].InnerText == "true";
		CHARTBOOST_ID = config["CHARTBOOST_ID"].InnerText;
		CHARTBOOST_ID2 = config["CHARTBOOST_ID2"].InnerText;
		imgLinkTo = config["imgLinkTo"].InnerText;
		// Non-numeric text makes int.Parse throw, which ends Awake before the later fields are
		// set.
		AdmobTimer = int.Parse(config["AdmobTimer"].InnerText);
		AdmobMaxReq = int.Parse(config["AdmobMaxReq"].InnerText);
		newgamename = config["newgamename"].InnerText;
		moreGamesLink = config["moreGamesLink"].InnerText;
		exitLink = config["exitLink"].InnerText;
		MENUfs = pageActions(config, MENU_page);
		INGAMEfs = pageActions(config, INGAME_page);
		LEVELCOMPLETEfs = pageActions(config, LEVELCOMPLETE_page);
		LEVELFAILfs = pageActions(config, LEVELFAIL_page);
	}
	
	List<string> pageActions(XmlElement config, string page){
		List<string> actions = new List<string>();
		// The XPath picks the action children of page elements whose name attribute equals the
		// page, in document order. No matching page gives an empty list, and several matching
		// pages are concatenated.
		foreach(XmlNode action in config.SelectNodes("page[@name='" + page + "']/action")){
			actions.Add(action.InnerText);
		}
		return actions;
	}
}
