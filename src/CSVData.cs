/*
 * Holds the game's shared tables as static lists that CSVRead fills from CSV assets, and saves or
 * restores five of them (Rireki, Flower, Tane, Hachi, Esa) as JSON under persistentDataPath/save.
 * Each save method serializes the current static list through Serialization<T>, turns the JSON
 * into UTF-8 bytes and hands them to EncrypterUtil.WriteAllBytes. Each load method reverses those
 * steps and returns a new list without replacing the static one. When a save file is missing, a
 * load first writes the current static list, after seeding a few counts for Tane, Hachi and Esa,
 * so that list must already hold its CSV rows.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Text;
using System.Linq;

public class CSVData {

	/// <summary>
	/// All lists are static and shared by every caller; the save methods write whichever entries
	/// are present at call time, so saving a list that has not been filled stores an empty table.
	/// </summary>
	public static List<FlowerData> flowerDataList = new List<FlowerData>();
	public static List<TaneData> taneDataList = new List<TaneData>();
	public static List<WaterData> waterDataList = new List<WaterData>();
	public static List<HachiData> hachiDataList = new List<HachiData>();
	public static List<TipsData> tipsDataList = new List<TipsData>();
	public static List<EsaData>  esaDataList = new List<EsaData>();
	public static List<SKakinData> sKakinDataList = new List<SKakinData>();
	public static List<SNpShopData> sNpShopDataDataList = new List<SNpShopData>();
	public static List<CmData>  cmDataList = new List<CmData>();
	public static List<MachineData>  machineData = new List<MachineData>();
	public static List<saibai_flowertypeData>  saibai_flowertypeDataList = new List<saibai_flowertypeData>();
	public static List<RirekiData>  rirekiDataList = new List<RirekiData>();
	public static List<ZukanCellData>  zukanCellDataList = new List<ZukanCellData>();
    public static List<MenuData> menuDataList = new List<MenuData>();
    public static List<BunnerData> bunnerDataList = new List<BunnerData>();

    public static int[] a_taneNum = new int[100];  // 閲覧用
	public static int[] a_esaNum = new int[100];  // 閲覧用
	public static int[] a_hachiNum = new int[100];  // 閲覧用
	public static int[] a_flowerNum = new int[100];  // 閲覧用



	/// <summary>
	/// On the first run no save file exists, so the current rirekiDataList, possibly still empty,
	/// is written first and then read back the same way as on any later run.
	/// </summary>
	public static List<RirekiData> loadRirekiData() {

		if (!File.Exists(Application.persistentDataPath + "/save/RirekiData.dat"))
		{
			Debug.Log("loadRirekiData 初回ファイル作成");
			saveRirekiData();
		}


		// ReadAllBytes undoes what WriteAllBytes wrote; the text is handled as UTF-8.
		byte[] resource = EncrypterUtil.ReadAllBytes(Application.persistentDataPath + "/save/RirekiData.dat");
		string json = Encoding.UTF8.GetString(resource);

		// The result is a new list; rirekiDataList itself is not replaced, so the caller decides
		// where the loaded entries go.
		List<RirekiData> resData = JsonUtility.FromJson<Serialization<RirekiData>>(json).ToList();

		return resData;
	}
	/// <summary>
	/// The list goes through Serialization&lt;T&gt; because JsonUtility.ToJson does not accept a
	/// bare List as its top-level value; the whole file is rewritten on every call.
	/// </summary>
	public static void saveRirekiData() {

		List<RirekiData> taneData = rirekiDataList;
		string json = JsonUtility.ToJson(new Serialization<RirekiData>(taneData));

		byte[] resource = Encoding.UTF8.GetBytes(json);

		EncrypterUtil.WriteAllBytes(Application.persistentDataPath + "/save/RirekiData.dat", resource);

	}

	public static List<FlowerData> loadFlowerData() {

		if (!File.Exists(Application.persistentDataPath + "/save/FlowerData.dat"))
		{
			Debug.Log("loadFlowerData 初回ファイル作成");
			saveFlowerData();
		}

		byte[] resource = EncrypterUtil.ReadAllBytes(Application.persistentDataPath + "/save/FlowerData.dat");
		string json = Encoding.UTF8.GetString(resource);

		List<FlowerData> resData = JsonUtility.FromJson<Serialization<FlowerData>>(json).ToList();

		for ( int i=0; i<resData.Count; i++) {

			string str = string.Format("{0} : {1}",i,resData[i].num);
		}

		return resData;
	}
	public static void saveFlowerData() {

		List<FlowerData> taneData = flowerDataList;
		string json = JsonUtility.ToJson(new Serialization<FlowerData>(taneData));

		byte[] resource = Encoding.UTF8.GetBytes(json);

		EncrypterUtil.WriteAllBytes(Application.persistentDataPath + "/save/FlowerData.dat", resource);

	}

	/// <summary>
	/// Requires taneDataList to hold at least three entries before the first run, since indexes 0
	/// to 2 are seeded; ReadTane calls it after adding the CSV rows.
	/// </summary>
	public static List<TaneData> loadTaneData() {

		if (!File.Exists(Application.persistentDataPath + "/save/TaneData.dat"))
		{
			Debug.Log("loadTaneData 初回ファイル作成");
			// The first three entries start with num 2 and are written into the new file, so they
			// are also what the read below returns.
			taneDataList[0].num = 2;
			taneDataList[1].num = 2;
			taneDataList[2].num = 2;
			saveTaneData();
		}

		byte[] resource = EncrypterUtil.ReadAllBytes(Application.persistentDataPath + "/save/TaneData.dat");
		string json = Encoding.UTF8.GetString(resource);

		List<TaneData> resData = JsonUtility.FromJson<Serialization<TaneData>>(json).ToList();

		for ( int i=0; i<resData.Count; i++) {

			string str = string.Format("{0} : {1}",i,resData[i].num);
		}
		return resData;
	}
	public static void saveTaneData() {

		List<TaneData> taneData = taneDataList;
		string json = JsonUtility.ToJson(new Serialization<TaneData>(taneData));

		byte[] resource = Encoding.UTF8.GetBytes(json);

		EncrypterUtil.WriteAllBytes(Application.persistentDataPath + "/save/TaneData.dat", resource);

	}

	public static List<HachiData> loadHachiData() {

		if (!File.Exists(Application.persistentDataPath + "/save/HachiData.dat"))
		{
			Debug.Log("loadHachiData 初回ファイル作成");
			// Only the first entry starts at num 1; with an empty hachiDataList this line throws
			// ArgumentOutOfRangeException before any file is written.
			hachiDataList[0].num = 1;
			saveHachiData();
		}

		byte[] resource = EncrypterUtil.ReadAllBytes(Application.persistentDataPath + "/save/HachiData.dat");
		string json = Encoding.UTF8.GetString(resource);

		List<HachiData> resData = JsonUtility.FromJson<Serialization<HachiData>>(json).ToList();

		for ( int i=0; i<resData.Count; i++) {

			string str = string.Format("{0} : {1}",i,resData[i].num);
		}
		return resData;
	}
	public static void saveHachiData() {

		List<HachiData> taneData = hachiDataList;
		string json = JsonUtility.ToJson(new Serialization<HachiData>(taneData));

		byte[] resource = Encoding.UTF8.GetBytes(json);

		EncrypterUtil.WriteAllBytes(Application.persistentDataPath + "/save/HachiData.dat", resource);

	}

	public static List<EsaData> loadEsaData() {

		if (!File.Exists(Application.persistentDataPath + "/save/EsaData.dat"))
		{
			Debug.Log("loadEsaData 初回ファイル作成");
			// Seeding index 9 means esaDataList needs at least ten entries on the first run, or
			// ArgumentOutOfRangeException is thrown and no file is created.
			esaDataList[0].num = 2;
            esaDataList[9].num = 99;

            saveEsaData();
		}

		byte[] resource = EncrypterUtil.ReadAllBytes(Application.persistentDataPath + "/save/EsaData.dat");
		string json = Encoding.UTF8.GetString(resource);

		List<EsaData> resData = JsonUtility.FromJson<Serialization<EsaData>>(json).ToList();

		for ( int i=0; i<resData.Count; i++) {

			string str = string.Format("{0} : {1}",i,resData[i].num);
		}
 		return resData;
	}
	public static void saveEsaData() {

		List<EsaData> taneData = esaDataList;
		string json = JsonUtility.ToJson(new Serialization<EsaData>(taneData));

		byte[] resource = Encoding.UTF8.GetBytes(json);

		EncrypterUtil.WriteAllBytes(Application.persistentDataPath + "/save/EsaData.dat", resource);

	}
}
