/*
 * Keeps game-wide static values that any script can read: health-finish counters, coins and an
 * army index list, which Start fills; GamePlacements groups Transform arrays for the Inspector.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using System.Collections.Generic;

using UnityEngine.SocialPlatforms;
using System;
public class Constants : MonoBehaviour
{


	public static int Player_Health_Finish_Count, Enemy_Health_Finish_Count;


	public static int coins;
	/// <summary>
	/// Stays null until Start runs, so readers before then get null.
	/// </summary>
	public static List<int> Army_index_list = null;

	void Start ()
	{

			Army_index_list = new List<int>();
		Army_index_list.Add(1);
		Army_index_list.Add(2);
		Army_index_list.Add(3);
		Army_index_list.Add(4);
		Army_index_list.Add(5);
		// Duplicate values are kept, giving seven entries: 1, 2, 3, 4, 5, 5, 4.
		Army_index_list.Add(5);
		Army_index_list.Add(4);
	}

	public void Init ()
	{
	}
}

[System.Serializable]
public class GamePlacements
{
	public Transform[] Positions;
}
