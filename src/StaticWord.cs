/*
 * Holds shared constants: menu scene names, a twelve-entry gem price table indexed from 0, the
 * store page used by the rate button, and ad unit ids for each platform.
 */
using UnityEngine;

public class StaticWord : MonoBehaviour {
	
	public static string[] mainMenu = new string[2]{"AlienEvolution_Home","AlienEvolution_Food"};

	public static int[] buyGem = new int[12] { 0,200,200,200,200,400,400,400,600,600,600,800};

	// Finish 
	public static string androidMarket = "market://details?id=com.alreVan.TriceratopsSimulatorDinosaurPetRacing";

	// Preper It But Current Not th
	public static string iosMarket = "";
	
	// Admob Varbile
	public static string androidBanner = "YOUR_ADMOB_BANNER_UNIT_ID";
	
	public static string iosBanner = "";
	
	public static string androidInterstitial = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
	
	public static string iosInterstitial = "";

}
