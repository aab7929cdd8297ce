/*
 * Reads the chosen level number from AssetHolder at Start and activates the matching one of twelve
 * level objects.
 */
using UnityEngine;

[System.Serializable]
public class LevelSelector : MonoBehaviour {
	public GameObject level_01;
	public GameObject level_02;
	public GameObject level_03;
	public GameObject level_04;
	public GameObject level_05;
	public GameObject level_06;
	public GameObject level_07;
	public GameObject level_08;
	public GameObject level_09;
	public GameObject level_10;
	public GameObject level_11;
	public GameObject level_12;
	
	public int lNum;
	
	public virtual void Start (){
		lNum = AssetHolder.levelNumber;
		SetLevel();
	}
	
	/// <summary>
	/// This method only activates objects; the other level objects are left as they are. A number
	/// outside 1 to 12, such as 13, activates none of them.
	/// </summary>
	public virtual void SetLevel (){
		if(lNum==1) level_01.SetActive(true);
		if(lNum==2) level_02.SetActive(true);
		if(lNum==3) level_03.SetActive(true);
		if(lNum==4) level_04.SetActive(true);
		if(lNum==5) level_05.SetActive(true);
		if(lNum==6) level_06.SetActive(true);
		if(lNum==7) level_07.SetActive(true);
		if(lNum==8) level_08.SetActive(true);
		if(lNum==9) level_09.SetActive(true);
		if(lNum==10) level_10.SetActive(true);
		if(lNum==11) level_11.SetActive(true);
		if(lNum==12) level_12.SetActive(true);
	}
	
}
