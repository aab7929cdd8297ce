/*
 * Keeps its object alive across scene loads and plays or stops its audio on request.
 */
using UnityEngine;

[System.Serializable]
public class MainMenuMusic : MonoBehaviour {
    public virtual void Awake (){
		DontDestroyOnLoad(transform.gameObject);
	}
	
	public virtual void Start (){}
	
	public virtual void StopMusic (){
		audio.Stop();
	}
	
	/// <summary>
	/// Plays only when the audio is silent and the flag is set, so repeated calls don't restart the
	/// track.
	/// </summary>
	public virtual void StartMusic (){
		if(audio.isPlaying == false && AssetHolder.mainMenuMusic) audio.Play();
	}
	
    }
