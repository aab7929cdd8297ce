/*
 * Destroys a runner enemy reaching this trigger and starts the spawner's delayed respawn.
 */
using UnityEngine;

public class RunnerCollider : MonoBehaviour {

	public GameObject mainSpawn;
	public bool activeTrigger = true;
	
	// Use this for initialization
	void Start () {
		// Overrides the field initializer, so the trigger stays off until
		// Spawnrunner.ActivateTrigger arms it.
		activeTrigger = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){
		Transform collisionTransform = other.gameObject.transform.root;

		if (activeTrigger == true) {
			if (collisionTransform.name == "BadGuyRunner(Clone)") {
					Destroy (collisionTransform.gameObject);
					Spawnrunner sr = mainSpawn.GetComponent (typeof(Spawnrunner)) as Spawnrunner;
				StartCoroutine (sr.Reset ());
					// Disarmed until the respawn re-arms it.
					activeTrigger = false;
			}
			}
	}

}
