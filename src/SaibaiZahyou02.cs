using UnityEngine;

/// <summary>
/// The main screen, and the game's start: Awake loads the save data and every master table, Start
/// draws the tree from the save data.
/// </summary>
public class SaibaiZahyou02 : MonoBehaviour {

	// The save file stores the number, so the order stays.
	public enum State {
		s_idle,
		s_saibai,
		s_syuukakku,
		s_syuuanime,
		s_tukare,
		s_kareta
	}

	public static SaibaiZahyou02 Instance;

	public void onClick_neko() {
		Debug.Log ("SaibaiZahyou02 onClick_neko");
		SoundController.Instance.play_pi ();
	}

	void Awake() {
		Instance = this;

		new SaveData().Init();
		SaveData.Instance.Load();

		CSVRead.ReadMenu();
		CSVRead.ReadCm();
		CSVRead.ReadMachine();
		CSVRead.ReadKakin();
		CSVRead.ReadTane();
		CSVRead.ReadFlower();
		CSVRead.ReadWater();
		CSVRead.ReadHachi();
		CSVRead.ReadTips();
		CSVRead.Readsaibai_flowertype();
		CSVRead.ReadEsa();
		CSVData.rirekiDataList = CSVData.loadRirekiData();
	}

	// Use this for initialization
	void Start () {
		NekoController.Instance.setState (SaveData.Instance.state, SaveData.Instance.flowerIndex, SaveData.Instance.Khachi);
	}
}
