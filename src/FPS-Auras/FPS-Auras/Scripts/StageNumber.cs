/*
 * Shows "Stage N" every frame from the static stageNum, which Start resets to 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class StageNumber : MonoBehaviour
{
	public TextMesh stageText;

	[System.NonSerialized]
	public static int stageNum;

	public void Start ()
	{
		stageNum = 1;
	}

	public void Update ()
	{
		stageText.text = ("Stage " + stageNum);
	}
}
