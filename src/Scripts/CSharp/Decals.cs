/*
 * Fills bulletArr at start with twenty copies of the bullet prefab, all placed at this object's
 * position with no rotation, then prints the array to the console.
 */
using System;
using UnityEngine;

[Serializable]
public class Decals : MonoBehaviour
{
    public UnityScript.Lang.Array bulletArr = new UnityScript.Lang.Array();
    public GameObject bullet;

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
        CreateBullets();
    }

    public virtual void CreateBullets()
    {
        for (int i = 0; i < 20; i++)
        {
            bulletArr.Add(Instantiate(bullet, transform.position, Quaternion.identity) as GameObject);
        }

        print(bulletArr);
    }
}
