/*
 * Counts a wave down once StartCountDown sets timeLeft to waveTime, showing whole seconds rounded
 * up (2.3 s shows 3). At zero it stops, marks the extra-waves goal and has the tagged
 * EnemyHolder's MainEnemyHolder add a wave.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class WaveTimer : MonoBehaviour
{
	public TextMesh timerText;

	public GameObject enemyHolder;

	public float waveTime = 30;
	public float timeLeft;

	public bool counting = false;

	[System.NonSerialized]
	public static int stageNumber;

	public void Start ()
	{
		stageNumber = 1;
		enemyHolder = GameObject.FindWithTag("EnemyHolder");
	}

	public void Update ()
	{
		if(counting == true)
		{
			timeLeft -= Time.deltaTime;

			if(timeLeft <= 0)
			{
				timeLeft = 0;
				counting = false;
				GoalsChecker.extraWavesGoal = true; //a reinforcement wave was needed
				enemyHolder.GetComponent<MainEnemyHolder>().AddWave();
			}

			timerText.text = ("" + Mathf.CeilToInt(timeLeft));
		}
	}

	public void StartCountDown ()
	{
		timeLeft = waveTime;
		counting = true;
	}

	public void StopCountDown ()
	{
		counting = false;
	}
}
