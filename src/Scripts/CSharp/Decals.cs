using System;
using Boo.Lang.Runtime;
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
            object instantiated = UnityEngine.Object.Instantiate(bullet, transform.position, Quaternion.identity);
            var instantiated_casted = instantiated as GameObject;
            bulletArr.Add(instantiated_casted);
        }

        print(bulletArr);
    }

    public virtual void Main()
    {
    }
}
