/*
 * Loads the GSMainMenu scene as soon as Start runs, and OnGUI draws nothing.
 */
using UnityEngine;

public class loadMenu : MonoBehaviour 
{

	#region Start

	public virtual void  Start (){
		LoadMainMenu();
	}
	
	#endregion
	
	#region LoadMainMenu
	
	// LOAD GAME MENU
	public virtual void  LoadMainMenu (){
		Application.LoadLevel("GSMainMenu");
	}
	
	#endregion
	
	#region OnGUI
	public virtual void  OnGUI (){
		
		
	}
	
	#endregion
}
