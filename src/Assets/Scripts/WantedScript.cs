/*
 * Sets up a level's wanted poster from AssetHolder.levelNumber. Start stores the level number,
 * then calls GetEnemies to choose which enemy objects are active and which number textures the
 * poster shows. Start then begins PlayLevel, which animates the level and stage panels in.
 * PosterDown plays the panels' out-animations and the poster's down animation, then starts the
 * level music.
 */
using UnityEngine;
using System.Collections;

public class WantedScript : MonoBehaviour {

	public GameObject posterBG;
	public GameObject enemy01;
	public GameObject enemy02;
	public GameObject enemy03;
	public GameObject enemyMexican;
	public GameObject enemyShotgun;
	public GameObject levelObject;
	public GameObject stagesObject;
	public GameObject levelNumberObject;
	public GameObject stagesNumberObject;
	public GameObject levelMusicHolder;
	public GameObject stageClear;
	public GameObject stageNext;
	public GameObject finalStage;
	public Texture texture1;
	public Texture texture2;
	public Texture texture3;
	public Texture texture4;
	public Texture texture5;
	public Texture texture6;
	public Texture texture7;
	public Texture texture8;
	public Texture texture9;
	public Texture texture10;
	/// <summary>
	/// Copied in Start before GetEnemies runs, since GetEnemies reads it.
	/// </summary>
	public int lNum;

	void  Start (){
		this.lNum = AssetHolder.levelNumber;
		GetEnemies();
		StartCoroutine (PlayLevel ());
	}
	
	/// <summary>
	/// Enemies are added one per level: level 1 shows enemy01, level 2 adds enemy02, level 3 adds
	/// enemy03, level 4 adds enemyMexican, and levels 5 to 9 show all five. A level number outside
	/// 1 to 9 matches no branch and leaves the objects and textures as the scene sets them.
	/// </summary>
	public void GetEnemies (){
		if(this.lNum == 1){
			enemy01.SetActive(true);
			enemy02.SetActive(false);
			enemy03.SetActive(false);
			enemyMexican.SetActive(false);
			enemyShotgun.SetActive(false);
			this.levelNumberObject.renderer.material.mainTexture = this.texture1;
			// The stage texture follows bands: texture3 for levels 1 to 3, texture4 for levels 4
			// to 8, and texture5 for level 9.
			this.stagesNumberObject.renderer.material.mainTexture = texture3;
			}
		if(this.lNum == 2){
			enemy01.SetActive(true);
			enemy02.SetActive(true);
			enemy03.SetActive(false);
			enemyMexican.SetActive(false);
			enemyShotgun.SetActive(false);
			this.levelNumberObject.renderer.material.mainTexture = this.texture2;
			this.stagesNumberObject.renderer.material.mainTexture = texture3;
			}
		if(this.lNum == 3){
			enemy01.SetActive(true);
			enemy02.SetActive(true);
			enemy03.SetActive(true);
			enemyMexican.SetActive(false);
			enemyShotgun.SetActive(false);
			this.levelNumberObject.renderer.material.mainTexture = this.texture3;
			this.stagesNumberObject.renderer.material.mainTexture = texture3;
			}
		if(this.lNum == 4){
			enemy01.SetActive(true);
			enemy02.SetActive(true);
			enemy03.SetActive(true);
			enemyMexican.SetActive(true);
			enemyShotgun.SetActive(false);
			this.levelNumberObject.renderer.material.mainTexture = this.texture4;
			this.stagesNumberObject.renderer.material.mainTexture = texture4;
			}
		if(this.lNum == 5){
			enemy01.SetActive(true);
			enemy02.SetActive(true);
			enemy03.SetActive(true);
			enemyMexican.SetActive(true);
			enemyShotgun.SetActive(true);
			this.levelNumberObject.renderer.material.mainTexture = this.texture5;
			this.stagesNumberObject.renderer.material.mainTexture = texture4;
			}
		if(this.lNum == 6){
			enemy01.SetActive(true);
			enemy02.SetActive(true);
			enemy03.SetActive(true);
			enemyMexican.SetActive(true);
			enemyShotgun.SetActive(true);
			this.levelNumberObject.renderer.material.mainTexture = this.texture6;
			this.stagesNumberObject.renderer.material.mainTexture = texture4;
			}
		if(this.lNum == 7){
			enemy01.SetActive(true);
			enemy02.SetActive(true);
			enemy03.SetActive(true);
			enemyMexican.SetActive(true);
			enemyShotgun.SetActive(true);
			this.levelNumberObject.renderer.material.mainTexture = this.texture7;
			this.stagesNumberObject.renderer.material.mainTexture = texture4;
			}
		if(this.lNum == 8){
			enemy01.SetActive(true);
			enemy02.SetActive(true);
			enemy03.SetActive(true);
			enemyMexican.SetActive(true);
			enemyShotgun.SetActive(true);
			this.levelNumberObject.renderer.material.mainTexture = this.texture8;
			this.stagesNumberObject.renderer.material.mainTexture = texture4;
			}
		if(this.lNum == 9){
			enemy01.SetActive(true);
			enemy02.SetActive(true);
			enemy03.SetActive(true);
			enemyMexican.SetActive(true);
			enemyShotgun.SetActive(true);
			this.levelNumberObject.renderer.material.mainTexture = this.texture9;
			this.stagesNumberObject.renderer.material.mainTexture = texture5;
			}
	}
	
	/// <summary>
	/// Started from Start. It waits one second before LevelsIn, then starts StagesIn 0.2 s later,
	/// so the two panels arrive staggered.
	/// </summary>
	public IEnumerator PlayLevel (){
		yield return new WaitForSeconds(1);
		this.levelObject.animation.Play("LevelsIn");
		yield return new WaitForSeconds(.2f);
		this.stagesObject.animation.Play("StagesIn");
		}
		
	/// <summary>
	/// Must be started with StartCoroutine. The three out-animations start on the same frame, and
	/// the level music begins one second later.
	/// </summary>
	public IEnumerator PosterDown (){
		this.stagesObject.animation.Play("StagesOut");
		this.levelObject.animation.Play("LevelsOut");
		posterBG.animation.Play("WantedPosterDN");
		yield return new WaitForSeconds(1);
		this.levelMusicHolder.audio.Play();
	}

}
