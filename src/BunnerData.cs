/*
 * Holds one banner entry; tex is filled after its icon downloads.
 */
using UnityEngine;

public class BunnerData {
	public int banner_number;
	public string banner_name;
	public string banner_icon;
	public string url;
	public Texture2D tex;

}
