/*
 * Plays a boss's gun draw and shot. Awake finds the tagged main camera and asset holder, and Start
 * has the camera's CamHoverPoint find the boss and rolls waitTime. The Ready coroutine waits three
 * seconds, clears the camera's holding flag, sets its enemyDraw flag and cross-fades to the draw
 * animation. GunSwitch shows the gun in hand instead of the holster, and Shoot fires it with sound
 * and smoke.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BossMain : MonoBehaviour
{
    public GameObject bossMan;
    public GameObject gunHand;
    public GameObject gunHolster;
    public GameObject gunSound;
    public GameObject smoke;

    public GameObject mainCam;
    public GameObject assetHolder;

    public int waitTime;
    
    public virtual void Awake()
    {
        // Awake runs before Start, so mainCam is already set when Start uses it.
        mainCam = GameObject.FindWithTag("MainCamera") as GameObject;
        assetHolder = GameObject.FindWithTag("AssetHolder") as GameObject;
    }
    
    public virtual void Start()
    {
        ((CamHoverPoint)(mainCam.GetComponent(typeof(CamHoverPoint)))).FindBoss();
        // Integer Random.Range excludes its maximum, so waitTime is 0 to 9.
        waitTime = Random.Range(0, 10);
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void GunSwitch()
    {
        gunHand.renderer.enabled = true;
        gunHolster.renderer.enabled = false;
    }
    
    public virtual void Shoot()
    {
        animation.Play("Shoot");
        
        gunSound.audio.Play();
        
        // Smoke spawns at the gun sound object's position and rotation, not the boss's.
        Object.Instantiate(smoke, gunSound.transform.position, gunSound.transform.rotation);
    }
    
    public virtual void Draw()
    {
        animation.CrossFade("Draw1", 0.1f);
        CalculateHitPoints();
    }
    
    public virtual IEnumerator Ready()
    {
        print(waitTime);
        yield return new WaitForSeconds(3);
        ((CamHoverPoint)(mainCam.GetComponent(typeof(CamHoverPoint)))).holding = false;
        ((CamHoverPoint)(mainCam.GetComponent(typeof(CamHoverPoint)))).enemyDraw = true;
        animation.CrossFade("Draw1", 0.1f);
        
        
        CalculateHitPoints();
    }
    
    public virtual void CalculateHitPoints()
    {
        int hitChance = new int();
        
        hitChance = Random.Range(1, 100);
    }
}
