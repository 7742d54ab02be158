using UnityEngine;

public class CMZahyou : MonoBehaviour {

	public static CMZahyou Instance;

	public int fronTukareFlag;

	/// <summary>
	/// Pays the current sponsor level's cm_point, then raises the level while cm.csv has the next
	/// one, and saves.
	/// </summary>
	public void leveUp() {
		int lv = SaveData.Instance.sponsor_lv;
		SaveData.Instance.neko_point += CSVData.cmDataList.Find (cm => cm.sponsor_lv == lv).cm_point;
		if (CSVData.cmDataList.Exists (cm => cm.sponsor_lv == lv + 1)) {
			SaveData.Instance.sponsor_lv = lv + 1;
		}
		Debug.Log ("CMZahyou leveUp sponsor_lv=" + SaveData.Instance.sponsor_lv + " neko_point=" + SaveData.Instance.neko_point);
		SaveData.Instance.Save ();
	}

	void Awake() {
		Instance = this;
	}
}
