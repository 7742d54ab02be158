/*
 * Holds one row of the esa CSV, plus num, the count merged from the save file.
 */
using UnityEngine;
using System;


[Serializable]
public class EsaData
{

	public int esa_number;
	public string esa_name;
	public string esa_txt;
	public int esa_cost;
	public string esa_txt01;
	public string esa_txt02;

	[SerializeField]
	public int num;

}
