/*
 * Holds one row of the hachi CSV, plus num, the count restored from the save file.
 */
using UnityEngine;
using System;

[Serializable]
public class HachiData
{

	public int hachi_number;
	public string hachi_name;
	public string hachi_txt;
	public int hachi_water;
	public int hachi_cost;
	public string hachi_txt01;
	public string hachi_txt02;

	[SerializeField]
	public int num;

}
