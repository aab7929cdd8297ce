/*
 * Aims and fires the shooting arm. MoveArmL, MoveArmR, MoveArmDraw and MoveSideArm store a target
 * in the static hitObject and set a flag that LateUpdate uses to slerp this transform toward it;
 * the side aim calls ShootSide on its own once the turn completes. The shoot methods play arm, gun
 * and sound clips, spawn smoke and set castRay. The next Update then casts a ray along
 * transform.forward, moves a pooled bullet hole onto Sign hits and spawns blood on tagged body
 * parts. SwitchGuns sets the gun object, shot clips and audio used.
 */
using System;
using UnityEngine;

[Serializable]
public class ShootingArm : MonoBehaviour
{
    public GameObject armHolder;
    public GameObject armAnimate;
    public GameObject armAnimateEvents;
    public GameObject armCocker;
    public GameObject gunSmoke;
    public GameObject gunSound;
    public GameObject gun;
    public GameObject navyGun;
    public GameObject coltSGun;
    public GameObject coltLGun;
    public GameObject hcGun;
    public GameObject sparks;
    public GameObject blood;
    public GameObject armsMain;
    /// <summary>
    /// Pool of bullet-hole objects filled in Start; Update reuses them in turn through bListNum
    /// instead of spawning new ones.
    /// </summary>
    public UnityScript.Lang.Array bulletArr = new UnityScript.Lang.Array();
    public GameObject bullet;
    bool preparing;
    bool shotReady;
    public bool castRay;
    [NonSerialized]
    public static float moveSpeed = 20f;
    [NonSerialized]
    public static Vector3 gunTarget;
    [NonSerialized]
    public static Vector3 hitObject;
    [NonSerialized]
    public static bool dual = false;
    public bool bossReady = false;
    [NonSerialized]
    public static int shotSpotRemove;
    public GameObject enemy;
    public GameObject enemyRoot;
    public string hitName;
    /// <summary>
    /// Index of the next pooled bullet hole to move; Update wraps it from 24 back to 0.
    /// </summary>
    public int bListNum;
    public AudioClip coltAudio;
    public AudioClip navyAudio;
    public AudioClip hcAudio;
    public AudioClip gunAudio;
    public string sideShotAnimation;
    public string shotAnimation;
    public bool moveArmLeft;
    public bool moveArmRight;
    public bool moveArmDraw;
    public bool moveArmSide;

    public virtual void Awake()
    {
        bossReady = false;
        gun = navyGun;
        shotAnimation = "ShootNavy";
        sideShotAnimation = "ShootNavySide";
    }

    public virtual void Start()
    {
        CreateBullets();
    }

    public virtual void LateUpdate()
    {
        Quaternion rotationResetArm;
        // The four aim flags are independent, and this code never clears the first three. If more
        // than one is set, each slerp runs in turn on the same frame toward the same hitObject.
        if (moveArmLeft)
        {
            rotationResetArm = Quaternion.LookRotation(hitObject - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotationResetArm, Time.deltaTime * moveSpeed);
        }

        if (moveArmRight)
        {
            Quaternion rotationResetArmR = Quaternion.LookRotation(hitObject - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotationResetArmR, Time.deltaTime * moveSpeed);
        }

        if (moveArmDraw)
        {
            Quaternion rotationResetArmDraw = Quaternion.LookRotation(hitObject - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotationResetArmDraw, Time.deltaTime * moveSpeed);
        }

        if (moveArmSide)
        {
            Quaternion rotationResetArmSide = Quaternion.LookRotation(hitObject - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotationResetArmSide, Time.deltaTime * moveSpeed);
            // Unity's quaternion equality allows a small tolerance, so this holds once the slerp
            // has all but converged. Clearing the flag first makes ShootSide fire only once per
            // side aim.
            if (rotationResetArmSide == transform.rotation)
            {
                moveArmSide = false;
                ShootSide();
            }
        }

    }

    public virtual void Update()
    {
        RaycastHit hit = new RaycastHit();
        // The ray starts at this transform and runs along its forward axis, which the LateUpdate
        // aiming has pointed at hitObject.
        Ray ray = new Ray(transform.position, transform.forward);
        // The yellow debug line is drawn only on frames where the ray hits something.
        if (Physics.Raycast(ray.origin, ray.direction * 1000f, out hit))
            Debug.DrawRay(ray.origin, ray.direction * 1000f, Color.yellow);
        // With no hit, castRay is cleared, so a shot into empty space is dropped before the block
        // below reads hit.collider.
        if (hit.collider == null)
            castRay = false;
        // The shoot methods set castRay; the first Update that sees it handles one hit and clears
        // it at the end.
        if (castRay)
        {
            enemy = hit.collider.gameObject;
            enemyRoot = enemy.transform.root.gameObject;
            // The rotation that turns the up axis onto the surface normal, so bullet holes and
            // blood face out of the struck surface.
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, hit.normal);
            // Reads the current pooled hole; bulletArr must already hold an entry at bListNum,
            // which CreateBullets in Start provides.
            GameObject bul = (GameObject)bulletArr[bListNum];
            if (hit.collider.CompareTag("Sign"))
            {
                UnityEngine.Object.Instantiate(sparks, hitObject, Quaternion.identity);
                bul.transform.position = hit.point;
                bul.transform.rotation = rot;
                ((BholeRefresh)bul.GetComponent(typeof(BholeRefresh))).FadeIn();
                // The index runs 0, 1 … 24 and then back to 0, so after 25 Sign hits the oldest of
                // those holes is moved to the newest hit.
                if (bListNum < 24)
                    bListNum++;
                else
                    bListNum = 0;
            }

            Vector3 hitSpot = hit.point;
            // A collider carries one tag, so at most one of these body-part branches runs per hit.
            // Each branch stores the tag in hitName, calls ShootEnemy and spawns blood at
            // hitObject with the normal-facing rotation.
            if (hit.collider.CompareTag("Head"))
            {
                hitSpot = hit.point;
                hitName = "Head";
                ShootEnemy();
                UnityEngine.Object.Instantiate(blood, hitObject, rot);
            }

            if (hit.collider.CompareTag("Spine"))
            {
                hitName = "Spine";
                hitSpot = hit.point;
                ShootEnemy();
                UnityEngine.Object.Instantiate(blood, hitObject, rot);
            }

            if (hit.collider.CompareTag("ArmL"))
            {
                hitName = "ArmL";
                hitSpot = hit.point;
                ShootEnemy();
                UnityEngine.Object.Instantiate(blood, hitObject, rot);
            }

            if (hit.collider.CompareTag("ArmR"))
            {
                hitName = "ArmR";
                hitSpot = hit.point;
                ShootEnemy();
                UnityEngine.Object.Instantiate(blood, hitObject, rot);
            }

            if (hit.collider.CompareTag("ElbowR"))
            {
                hitName = "ElbowR";
                hitSpot = hit.point;
                ShootEnemy();
                UnityEngine.Object.Instantiate(blood, hitObject, rot);
            }

            if (hit.collider.CompareTag("ElbowL"))
            {
                hitName = "ElbowL";
                hitSpot = hit.point;
                ShootEnemy();
                UnityEngine.Object.Instantiate(blood, hitObject, rot);
            }

            if (hit.collider.CompareTag("Root"))
            {
                hitName = "Root";
                hitSpot = hit.point;
                ShootEnemy();
                UnityEngine.Object.Instantiate(blood, hitObject, rot);
            }

            if (hit.collider.CompareTag("LegR"))
            {
                hitName = "LegR";
                hitSpot = hit.point;
                ShootEnemy();
                UnityEngine.Object.Instantiate(blood, hitObject, rot);
            }

            if (hit.collider.CompareTag("LegL"))
            {
                hitName = "LegL";
                hitSpot = hit.point;
                ShootEnemy();
                UnityEngine.Object.Instantiate(blood, hitObject, rot);
            }

            if (hit.collider.CompareTag("KneeL"))
            {
                hitName = "KneeL";
                hitSpot = hit.point;
                ShootEnemy();
                UnityEngine.Object.Instantiate(blood, hitObject, rot);
            }

            if (hit.collider.CompareTag("KneeR"))
            {
                hitName = "KneeR";
                hitSpot = hit.point;
                ShootEnemy();
                UnityEngine.Object.Instantiate(blood, hitObject, rot);
            }

            if (hit.collider.CompareTag("ShoulderR"))
            {
                hitName = "ShoulderR";
                hitSpot = hit.point;
                ShootEnemy();
                UnityEngine.Object.Instantiate(blood, hitObject, rot);
            }

            // Cleared after any hit, so each shot is processed at most once.
            castRay = false;
        }

    }

    public virtual void CreateBullets()
    {
        // Twenty-six holes, each spawned at this arm's position until a Sign hit first moves it.
        for (int i = 0; i < 26; i++)
        {
            bulletArr.Add(Instantiate(bullet, transform.position, Quaternion.identity) as GameObject);
        }

    }

    /// <summary>
    /// Starts an aimed shot: it stores the target, sets the aim flag LateUpdate reads, and
    /// cross-fades the arm into PrepareShot.
    /// </summary>
    public virtual void MoveArmL(Vector3 hitSpot)
    {
        hitObject = hitSpot;
        preparing = true;
        moveArmLeft = true;
        armAnimate.animation.CrossFade("PrepareShot", 0.01f);
    }

    public virtual void MoveArmR(Vector3 hitSpot)
    {
        hitObject = hitSpot;
        preparing = true;
        moveArmLeft = true;
        armAnimate.animation.CrossFade("PrepareShot", 0.01f);
    }

    public virtual void MoveArmDraw(Vector3 hitSpot)
    {
        hitObject = hitSpot;
        preparing = true;
        moveArmDraw = true;
        armAnimate.animation.CrossFade("PrepareShot", 0.01f);
    }

    /// <summary>
    /// Plays no PrepareShot cross-fade. The shot follows from LateUpdate, which calls ShootSide
    /// when the aim arrives.
    /// </summary>
    public virtual void MoveSideArm(Vector3 hitSpot)
    {
        hitObject = hitSpot;
        preparing = true;
        moveArmSide = true;
    }

    /// <summary>
    /// Values outside 1 to 4 leave every field unchanged. The two Colt choices share coltAudio but
    /// use different shot clips.
    /// </summary>
    public virtual void SwitchGuns(int gunNum)
    {
        if (gunNum == 1)
        {
            gun = navyGun;
            shotAnimation = "ShootNavy";
            sideShotAnimation = "ShootNavySide";
            gunAudio = navyAudio;
        }

        if (gunNum == 2)
        {
            gun = coltSGun;
            shotAnimation = "ShootColtS";
            sideShotAnimation = "ShootColtSidesS";
            gunAudio = coltAudio;
        }

        if (gunNum == 3)
        {
            gun = coltLGun;
            shotAnimation = "ShootColtL";
            sideShotAnimation = "ShootColtSideL";
            gunAudio = coltAudio;
        }

        if (gunNum == 4)
        {
            gun = hcGun;
            shotAnimation = "ShootHC";
            sideShotAnimation = "ShootHCSide";
            gunAudio = hcAudio;
        }

    }

    public virtual void ShootL()
    {
        // Smoke spawns at the position and rotation of gunSound's transform, the same point used
        // by every shoot method.
        armAnimate.animation.CrossFade("ShoulderShootL", 0.01f);
        gun.animation.Play(shotAnimation);
        gunSound.audio.PlayOneShot(gunAudio);
        UnityEngine.Object.Instantiate(gunSmoke, gunSound.transform.position, gunSound.transform.rotation);
        // Marks the shot so the next Update raycast resolves what it hit.
        castRay = true;
        // Only the left shot consumes dual, calling DeleteSpots on the ArmsHolder of armsMain.
        if (dual)
        {
            dual = false;
            ((ArmsHolder)armsMain.GetComponent(typeof(ArmsHolder))).DeleteSpots();
        }

    }

    public virtual void ShootR()
    {
        armAnimate.animation.CrossFade("ShoulderShootR", 0.01f);
        gun.animation.Play(shotAnimation);
        gunSound.audio.PlayOneShot(gunAudio);
        UnityEngine.Object.Instantiate(gunSmoke, gunSound.transform.position, gunSound.transform.rotation);
        castRay = true;
    }

    public virtual void ShootDraw()
    {
        armAnimate.animation.CrossFade("DualDraw", 0.01f);
        armAnimateEvents.animation.CrossFade("DualDrawEvents", 0.01f);
        gun.animation.Play(shotAnimation);
        gunSound.audio.PlayOneShot(gunAudio);
        UnityEngine.Object.Instantiate(gunSmoke, gunSound.transform.position, gunSound.transform.rotation);
        castRay = true;
    }

    public virtual void ShootSide()
    {
        // Incremented before the call, so DeleteBulletSideR receives 1 on the first side shot, 2
        // on the second, and so on.
        shotSpotRemove++;
        gunSound.audio.PlayOneShot(gunAudio);
        UnityEngine.Object.Instantiate(gunSmoke, gunSound.transform.position, gunSound.transform.rotation);
        castRay = true;
        ((ArmsHolder)armsMain.GetComponent(typeof(ArmsHolder))).DeleteBulletSideR(shotSpotRemove);
        // Unlike the other shots, this one also cross-fades armCocker into CockAction and plays
        // the side clip chosen by SwitchGuns.
        armCocker.animation.CrossFade("CockAction", 0.05f);
        gun.animation.Play(sideShotAnimation);
    }

    public virtual void ShootEnemy()
    {
        if (!bossReady)
        {
        }

    }
}
