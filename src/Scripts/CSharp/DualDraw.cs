/*
 * Turns this transform back toward lookReset once DrawCocked has set resetArm, easing a little
 * each LateUpdate. DrawCocked also cross-fades the arm to IdleArm and clears the right-hand
 * cocking and reloading statics on ArmsHolder and CamHoverPoint.
 */
using System;
using UnityEngine;

[Serializable]
public class DualDraw : MonoBehaviour
{
    public Transform target;
    [NonSerialized]
    public static float tweenSpeed = 0.5f;
    public float damping = 6.0f;
    public bool smooth = true;
    public GameObject armAnimate;
    public GameObject MainCam;
    public Transform lookReset;
    public GameObject gun;
    public bool resetArm;

    public virtual void GunReady()
    {
        armAnimate.animation.Play("IdleArm");
    }

    public virtual void DrawCocked()
    {
        resetArm = true;
        armAnimate.animation.CrossFade("IdleArm", 0.03f);
        ArmsHolder.cockingR = false;
        CamHoverPoint.rReloading = false;
    }

    public virtual void LateUpdate()
    {
        if (resetArm)
        {
            Quaternion rotationResetArm = Quaternion.LookRotation(lookReset.position - transform.position);
            // The slerp factor is deltaTime times damping, so at 60 fps with damping 6 each frame
            // closes about a tenth of the remaining angle.
            transform.rotation = Quaternion.Slerp(transform.rotation, rotationResetArm, Time.deltaTime * damping);
        }

    }
}
