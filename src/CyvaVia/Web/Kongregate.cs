/*
 * Connects to the Kongregate page API when the game is hosted there. It stores the player's id,
 * name and token from the callback and submits named stats through browser calls.
 */
using UnityEngine;

[System.Serializable]
public class Kongregate : MonoBehaviour {
	
	public bool isKongregate;
	public int userId;
	public string username = "Guest";
	public string gameAuthToken = string.Empty;
	public string submitted = string.Empty;
	[System.NonSerialized]
	public static int trackID;
	
	/// <summary>
	/// Expects the form "id|name|token". A non-numeric id makes Int32.Parse throw, and fewer than
	/// three parts throws when indexing.
	/// </summary>
	public virtual void OnKongregateAPILoaded (string userInfoString  ){
		isKongregate = true;
		string[] parts = userInfoString.Split('|');
		userId = System.Int32.Parse(parts[0]);
		username = parts[1];
		gameAuthToken = parts[2];
	}
	
	public virtual void Awake (){
		DontDestroyOnLoad(this);
		
		// Asks the page to set up the API only if its support object exists, passing KongAPI and
		// OnKongregateAPILoaded as the callback target.
		Application.ExternalEval(
			"if(typeof(kongregateUnitySupport) != 'undefined'){" +
			" kongregateUnitySupport.initAPI('KongAPI', 'OnKongregateAPILoaded');" +
			"};"
		);
	}
	
	public virtual void BountyTotal (int tBounty  ){
		Application.ExternalCall("kongregate.stats.submit", "TotalBounty", tBounty);
	}

	public virtual void BountyLevel (int lNum , int lbounty ){
		// The stat name joins "Level" with the number, so 3 gives "Level3".
		Application.ExternalCall("kongregate.stats.submit", "Level"+lNum, lbounty);
	}
	
	public virtual void HitPercent (float hitPercent  ){
		Application.ExternalCall("kongregate.stats.submit", "HitPercentage", hitPercent);
	}
	
	public virtual void ShotsHead (int headShots  ){
		Application.ExternalCall("kongregate.stats.submit", "HeadShots", headShots);
	}
	
}
