/*
 * ShootGun clears CamHoverPoint's shooting flag and marks the gun drawn; CockWeapon plays Cock on
 * cocker.
 */
using System;
using UnityEngine;

[Serializable]
public class Shoot : MonoBehaviour
{
    public GameObject cocker;

    public virtual void ShootGun()
    {
        CamHoverPoint.shooting = false;
        CamHoverPoint.gunDrawn = true;
    }

    public virtual void CockWeapon()
    {
        cocker.animation.Play("Cock");
    }
}
