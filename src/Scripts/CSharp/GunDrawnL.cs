/*
 * Runs the left gun arm. SwitchGuns picks which gun object and cocking clip CockAction plays, and
 * Awake defaults both to the navy gun so CockAction works before any switch. GunReady, Cocked and
 * Reloaded update shared static flags on ArmsHolder and CamHoverPoint as each step finishes.
 * Cocked and Reloaded also set resetGun, after which every LateUpdate eases this transform toward
 * lookReset.
 */
using System;
using UnityEngine;

[Serializable]
public class GunDrawnL : MonoBehaviour
{
    public GameObject armAnimate;
    public GameObject MainCam;
    public Transform lookReset;
    public GameObject gun;
    public GameObject navyGun;
    public GameObject coltSGun;
    public GameObject coltLGun;
    public GameObject hcGun;
    public string cockAnimation;
    [NonSerialized]
    public static float tweenSpeed = 0.5f;
    [NonSerialized]
    public static bool haveAmmo = true;
    public bool resetGun;

    public virtual void Awake()
    {
        gun = navyGun;
        cockAnimation = "CockNavy";
    }

    public virtual void LateUpdate()
    {
        if (resetGun)
        {
            Quaternion rotationResetArm = Quaternion.LookRotation(lookReset.position - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotationResetArm, Time.deltaTime * tweenSpeed);
        }

    }

    public virtual void GunReady()
    {
        ArmsHolder.cockingL = false;
        CamHoverPoint.gunDrawn = true;
        CamHoverPoint.lReloading = false;
        armAnimate.animation.Play("IdleArm");
    }

    public virtual void Cocked()
    {
        // Both branches set resetGun and clear the left cocking flag; only the arm clip differs.
        if (haveAmmo)
        {
            armAnimate.animation.CrossFade("IdleArm", 0.03f);
            resetGun = true;
            ArmsHolder.cockingL = false;
        }
        else
        {
            armAnimate.animation.CrossFade("DrawDown", 0.03f);
            resetGun = true;
            ArmsHolder.cockingL = false;
        }

    }

    public virtual void CockSound()
    {
        audio.Play();
    }

    public virtual void Reloaded()
    {
        // Before the flags are cleared, this calls DrawArmL on the CamHoverPoint of MainCam; if
        // MainCam has no such component, the cast yields null and the call throws.
        resetGun = true;
        ((CamHoverPoint)MainCam.GetComponent(typeof(CamHoverPoint))).DrawArmL();
        ArmsHolder.reloadL = false;
        ArmsHolder.reloadingL = false;
    }

    public virtual void SwitchGuns(int gunNum)
    {
        // Values outside 1 to 4 match no branch and leave the current gun and clip unchanged.
        if (gunNum == 1)
        {
            gun = navyGun;
            cockAnimation = "CockNavy";
        }

        if (gunNum == 2)
        {
            gun = coltSGun;
            cockAnimation = "CockColtS";
        }

        if (gunNum == 3)
        {
            gun = coltLGun;
            cockAnimation = "CockColtL";
        }

        if (gunNum == 4)
        {
            gun = hcGun;
            cockAnimation = "CockHC";
        }

    }

    /// <summary>
    /// Plays whatever clip SwitchGuns or Awake last chose, on the gun object chosen with it.
    /// </summary>
    public virtual void CockAction()
    {
        gun.animation.Play(cockAnimation);
    }
}
