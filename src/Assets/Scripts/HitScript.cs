/*
 * Holds the player's health and handles enemy fire. Shot rolls against hitPercent: a hit flashes
 * this object's material alpha, lowers healthPoints and updates the health text and
 * IconCamera.healthNumber, while a miss, or a shot at a hidden player, plays a positional miss
 * sound. Update fades the flash, music and time scale, and keeps a blink running at low health.
 * Dead sets flags on this object and on the CameraHit, HideScript and IconCamera components, then
 * starts the death animations. The static hidden and special flags gate Shot for every instance
 * and are reset in Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HitScript : MonoBehaviour{
	
	public static bool hidden;
	public static bool special;
	
	public bool slowTime; // special
	
	public bool dying;
	public bool dead;
	
	public bool fadeAudio;
	
	public GUIStyle healthStyle;
	
	public AudioClip[] woodSoundArr;
	public AudioClip dirtThudSound;
	public AudioClip[] ricochetSoundArr;
	
	public GameObject uiCamera;
	public GameObject shootCam;
	public GameObject deadCam;
	public GameObject rightArm;
	public GameObject leftArm;
	
	public GameObject hideHolder;
	public int timesHit;
	public GameObject hitSquare;
	
	public GameObject dyingBlink;
	
	public GameObject musicHolder;
	
	public GameObject[] missObjectWoodArr;
	public GameObject[] missObjectRicochetArr;
	public GameObject[] missObjectThudArr;
	
	public Vector3 missVectorWood;
	public Vector3 missVectorThud;
	public Vector3 missVectorRicochet;
    
	public TextMesh healthText;
	
	public float hitSquareAlpha;
	public float ovalAlpha;
	
	public int healthPoints;
	public int healthX = 50;
	public int healthY = 50;

	public virtual void Start(){		
		StatsMain.levelBounty = 0;
		
		hidden = false;
		special = false;
		dying = false;
		dead = false;
		timesHit = 0;
		
		hitSquareAlpha = 0;
		
		// Clears any leftover hit flash when the level starts.
		float tempHitAlpha = 0;
		Color tempColor = renderer.material.color;
		tempColor.a = tempHitAlpha;
		renderer.material.color = tempColor;
		
		healthPoints = 100;
		ovalAlpha = 0;
		healthText.text = healthPoints.ToString();
	}
	
	public virtual void Update(){		
		if (dying)	{
			// While dying, the hitSquare fades in at 0.6 alpha per second until its alpha passes
			// 1; from 0 that takes about 1.7 seconds.
			if (hitSquare.renderer.material.color.a <= 1){
				hitSquareAlpha += 0.6f * Time.deltaTime;
				var tempAlpha = hitSquareAlpha;
				Color tempColor = hitSquare.renderer.material.color;
				tempColor.a = tempAlpha;
				hitSquare.renderer.material.color = tempColor;
			}
			else{
				dying = false;
			}
		}
		
		// Music volume drops 0.5 per second, so full volume reaches 0 and stops after about 2
		// seconds.
		if (fadeAudio){
			float tempAudio;
			tempAudio = musicHolder.audio.volume;
			tempAudio -= 0.5f * Time.deltaTime;
			musicHolder.audio.volume = tempAudio;
			if (tempAudio <= 0){
				musicHolder.audio.Stop();
				fadeAudio = false;
			}
		}
		
		// Time scale drops 3 per scaled second. Because deltaTime shrinks as time slows, the drop
		// eases off until the scale reaches 0.2.
		if(slowTime){
			float speed = Time.timeScale;
			speed-= 3*Time.deltaTime;
			Time.timeScale = speed;
			if(speed <= 0.2f){
				slowTime = false;
			}
		}
		
		// The hit flash fades 0.36 alpha per second toward ovalAlpha, so 0.8 fades out in about
		// 2.2 seconds. Fading stops at 20 health or below, which keeps the flash visible.
		if (renderer.material.color.a > ovalAlpha && healthPoints > 20){
			float tempOpacity;
			
			tempOpacity = renderer.material.color.a;
			tempOpacity -= 0.36f * Time.deltaTime;
			var tempAlpha = tempOpacity;
			Color tempColor = renderer.material.color;
			tempColor.a = tempAlpha;
			renderer.material.color = tempColor;
		}
		
		// At 20 health or less, the fade floor rises to 0.5 and DeathBlink restarts whenever it is
		// not playing.
		if (healthPoints <= 20){
			ovalAlpha = 0.5f;
			
			if (dyingBlink.animation.IsPlaying("DeathBlink") == false)
				dyingBlink.animation.Play("DeathBlink");
		}
	}

	/// <summary>
	/// The roll is 0 to 100 inclusive, and the shot lands only when it exceeds hitPercent. For
	/// example, hitPercent 70 lands on 71 to 100, which is 30 of 101 outcomes, so a higher
	/// hitPercent means fewer hits.
	/// </summary>
	public virtual void Shot(int hitPercent, int hitPoints){
		if(special == false && dead == false){
			
			if (hidden == false){
				int tempHitChance;
				tempHitChance = Random.Range(0, 101);
				
				if(tempHitChance > hitPercent){
				
					float tempMaxAlpha = 0.8f;
					var temphit = renderer.material.color;
					temphit.a = tempMaxAlpha;
					renderer.material.color = temphit;
					
					healthPoints -= hitPoints;
					healthText.animation.Play("HealthNumberShot");
					
					IconCamera.healthNumber = healthPoints;
					
					healthText.text = healthPoints.ToString();
					
					audio.Play();
				}
				else{
					ChooseMissSound();
				}
				
				// This runs after misses too. It clamps health to 0 and calls Dead, which sets
				// dead so later calls to Shot do nothing.
				if (healthPoints <= 0){
					healthPoints = 0;
					healthText.text = healthPoints.ToString();
					Dead();
				}
			}
			else{
				ChooseMissSound();
			}
		}
	} // end of shot
	
	/// <summary>
	/// Splits the 0 to 100 roll into ricochet (0 to 29), wood (30 to 39), thud (40 to 59) and
	/// silence (60 to 100).
	/// </summary>
	public virtual void ChooseMissSound(){
		int hitChance;
		hitChance = Random.Range(0, 101);
		
		if (hitChance >= 0 && hitChance < 30)
			StartCoroutine(PlayRicochet());
		else if (hitChance >= 30 && hitChance < 40)
			StartCoroutine(PlayWoodSound());
		else if (hitChance >= 40 && hitChance < 60)
			StartCoroutine(PlayThud());
		else if (hitChance >= 60){}
			// miss
	}
	
	/// <summary>
	/// Picks a random emitter object and a random clip, then plays the clip at that position after
	/// 0.1 s of scaled time. Both arrays must be non-empty, or indexing throws.
	/// </summary>
	public virtual IEnumerator PlayWoodSound() {
		
		int tempPosition;
		int tempSoundArrPos;
		GameObject tempSoundObject;
		AudioClip tempSound;
		
		tempPosition = Random.Range(0, missObjectWoodArr.Length);
		tempSoundObject = missObjectWoodArr[tempPosition];
		
		tempSoundArrPos = Random.Range(0, woodSoundArr.Length);
		tempSound = woodSoundArr[tempSoundArrPos];
		
		missVectorWood = tempSoundObject.transform.position;
		
		yield return new WaitForSeconds(0.1f); 
		
		AudioSource.PlayClipAtPoint(tempSound, missVectorWood, 0.6f);
	}
	
	public virtual IEnumerator PlayRicochet() {
		
		int tempPosition;
		int tempSoundArrPos;
		GameObject tempSoundObject;
		AudioClip tempSound;
		
		tempPosition = Random.Range(0, missObjectRicochetArr.Length);
		tempSoundObject = missObjectRicochetArr[tempPosition];
		
		tempSoundArrPos = Random.Range(0, ricochetSoundArr.Length);
		tempSound = ricochetSoundArr[tempSoundArrPos];
		
		missVectorRicochet = tempSoundObject.transform.position;
		
		yield return new WaitForSeconds(0.1f); 
		
		// The first ricochet clip plays at half volume and the others at full volume.
		if (tempSoundArrPos == 0)
			AudioSource.PlayClipAtPoint(tempSound, missVectorRicochet, 0.5f);
		else
			AudioSource.PlayClipAtPoint(tempSound, missVectorRicochet, 1);
	}
	
	public virtual IEnumerator PlayThud() {
		
		int tempPosition;
		
		tempPosition = Random.Range(0, missObjectThudArr.Length);
		GameObject tempSoundObject = missObjectThudArr[tempPosition];
		
		missVectorThud = tempSoundObject.transform.position;
		
		yield return new WaitForSeconds(0.1f); 
		
		AudioSource.PlayClipAtPoint(dirtThudSound, missVectorThud);
	}
	
	public virtual void NoBlood(){
		var tempAlpha = 0;
		Color tempColor = renderer.material.color;
		tempColor.a = tempAlpha;
		renderer.material.color = tempColor;
	}
	
	/// <summary>
	/// Each call raises the hitSquare alpha by 0.05 and starts the blink. This is separate from the
	/// per-frame fade driven by the dying flag.
	/// </summary>
	public virtual void Dying(){
		hitSquareAlpha += 0.05f;
		var tempAlpha = hitSquareAlpha;
		Color tempColor = hitSquare.renderer.material.color;
		tempColor.a = tempAlpha;
		hitSquare.renderer.material.color = tempColor;
		dyingBlink.animation.Play("DeathBlink");
	}
	
	/// <summary>
	/// Setting the static hidden flag makes any later shot go down the miss branch. The other
	/// components are marked dead before their SetPrefs calls run.
	/// </summary>
	public virtual void Dead(){
		fadeAudio = true;
		
		dead = true;
		dying = true;
		hidden = true;
		
		shootCam.GetComponent<CameraHit>().dead = true;
		hideHolder.GetComponent<HideScript>().dead = true;
		uiCamera.GetComponent<IconCamera>().dead = true;
		deadCam.animation.CrossFade("Dead", 0.01f);
		rightArm.animation.CrossFade("CoverArmsIn", 0.01f);
		leftArm.animation.CrossFade("CoverArmsIn", 0.01f);
		slowTime = true;
		
		uiCamera.GetComponent<IconCamera>().SetPrefs();
		shootCam.GetComponent<CameraHit>().SetPrefs();
	}
	
	/// <summary>
	/// Clears the flash and any blink, then caps health at 100; for example, 90 plus 20 gives 100.
	/// If health is still 20 or less, the next Update raises ovalAlpha and restarts the blink.
	/// </summary>
	public virtual void Heal(int hPoints){
		healthPoints += hPoints;
		
		var tempOpacity = 0;
		Color tempColor = renderer.material.color;
		tempColor.a = tempOpacity;
		renderer.material.color = tempColor;
		ovalAlpha = 0;
		
		if (dyingBlink.animation.IsPlaying("DeathBlink")){
			dyingBlink.animation.Stop();
			var tempAlpha = 0;
			Color blinkColor = dyingBlink.renderer.material.color;
			blinkColor.a = tempAlpha;
			dyingBlink.renderer.material.color = blinkColor;
		}
		
		if (healthPoints > 100)
			healthPoints = 100;
			
		healthText.text = healthPoints.ToString();
	}
	
	public virtual void StopHealing(){}
}
