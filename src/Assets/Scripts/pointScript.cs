/*
 * Spawns floating score prefabs where enemies die and keeps the level's bounty total. Start zeroes
 * the bounty and its "$" label, then each PointPOS call places a prefab matching the reported
 * value, adds that value to the total, refreshes the label and bumps the shared StatsMain
 * counters.
 */
using System;
using UnityEngine;

[Serializable]
public class pointScript : MonoBehaviour
{
    public GUIStyle bountyStyle;

    public TextMesh moneyText;

    public Camera mainCam;

    public GameObject point5;

    public GameObject point10;

    public GameObject point15;

    public GameObject point20;

    public GameObject point25;

    public GameObject point30;

    public GameObject point40;

    public GameObject point50;

    public int levelBounty;

    public int bountyX;

    public int bountyY;

    public int bountyW;

    public int bountyH;

    public pointScript()
    {
        bountyX = 50;
        bountyY = 50;
        bountyW = 50;
        bountyH = 50;
    }

    public virtual void Start()
    {
        levelBounty = 0;
        moneyText.text = "$" + levelBounty;
    }

    public virtual void PointPOS(Vector3 pos, int healthPoints)
    {
        // The enemy's world position is projected to screen space through mainCam and then back to
        // world space through this object's camera at depth 6, so the prefab appears at the same
        // on-screen spot, 6 units in front of that camera.
        Vector3 screenPoint = mainCam.WorldToScreenPoint(pos);
        Vector3 position = new Vector3(screenPoint.x, screenPoint.y, 6);
        Vector3 worldPoint = camera.ScreenToWorldPoint(position);
        Quaternion rotation;
        // Only the exact values 5, 10, 15, 20, 25, 30, 40 and 50 spawn a prefab; a value such as
        // 35 spawns nothing but still counts below.
        if (healthPoints == 5)
        {
            rotation = transform.rotation;
            Instantiate(point5, worldPoint, rotation);
        }
        if (healthPoints == 10)
        {
            rotation = transform.rotation;
            Instantiate(point10, worldPoint, rotation);
        }
        if (healthPoints == 15)
        {
            rotation = transform.rotation;
            Instantiate(point15, worldPoint, rotation);
        }
        if (healthPoints == 20)
        {
            rotation = transform.rotation;
            Instantiate(point20, worldPoint, rotation);
        }
        if (healthPoints == 25)
        {
            rotation = transform.rotation;
            Instantiate(point25, worldPoint, rotation);
        }
        if (healthPoints == 30)
        {
            rotation = transform.rotation;
            Instantiate(point30, worldPoint, rotation);
        }
        if (healthPoints == 40)
        {
            rotation = transform.rotation;
            Instantiate(point40, worldPoint, rotation);
        }
        if (healthPoints == 50)
        {
            rotation = transform.rotation;
            Instantiate(point50, worldPoint, rotation);
        }
        // Every call adds its value; for example, kills worth 15 and then 40 after Start show
        // "$55".
        levelBounty += healthPoints;
        moneyText.text = "$" + levelBounty;
        // The StatsMain fields are static and are not reset by this component's Start.
        StatsMain.deadEnemies++;
        StatsMain.levelBounty += healthPoints;
    }
}
