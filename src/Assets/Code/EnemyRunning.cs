/*
 * Moves the object forward along its own local axis at half a unit per second.
 */
using UnityEngine;

[System.Serializable]
public class EnemyRunning : MonoBehaviour
{
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        transform.Translate(Vector3.forward * Time.deltaTime * 0.5f);
    }
}
