/*
 * Parses CSV master tables into the static lists of CSVData; ReadBunner takes the text as a
 * parameter, and the other Read methods load a TextAsset from Resources/CSV. Each method splits
 * the text into lines and comma-separated columns, skips row 0, builds one data object per row
 * until a row whose first column is empty, and appends it to the matching list. ReadTane,
 * ReadFlower, ReadHachi and ReadEsa then call the CSVData load method and copy each saved num onto
 * the row at the same index, so those loads run after the rows are added. ReadFlower also packs
 * the flowers into groups of five for zukanCellDataList.
 */
using System;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using UnityEngine;


public class CSVRead : MonoBehaviour
{
	//　list[0]　はカラム名が入ってる。

	/// ///////////////////////////////////////////////////////
	/// お知らせ
	/// //////////////////////////////////////////////////////
	/// ///////////////////////////////////////////////////////
	///
	///
	public static void ReadBunner(string csv)
	{

		// Collects every line as a column array, so list[n][k] is column k of line n.
		List<string[]> list = new List<string[]>();
		var sr = new StringReader(csv);
		// Peek returns -1 only once the whole string is consumed, so every line is read, including
		// blank ones in the middle, which split into a single empty column.
		while (sr.Peek() > -1)
		{
			var line = sr.ReadLine();
			// The split honors no quotes, so a value containing a comma becomes two columns and
			// shifts every later column of that row.
			list.Add(line.Split(','));
		}
	
		for (int n = 1; n < list.Count; n++) {

			// An empty first column ends the table: a blank line splits into one empty string, so
			// rows after it are never read; for example, data, data, blank, data yields two
			// entries.
			if (list[n][0].Length == 0)
			{
				break;
			}
			string str2 = string.Format ("{0} : {1},{2},{3}",n,list[n][0],list[n][1],list[n][2] );

			BunnerData data = new BunnerData();
			// int.Parse throws FormatException on a non-numeric number column; entries added
			// before the bad row stay in bunnerDataList.
			data.banner_number = int.Parse(list[n][0]);
			data.banner_name = list[n][1];
			data.banner_icon = list[n][2];
			// Each row needs at least four columns, or this index throws IndexOutOfRangeException.
			data.url = list[n][3];

			str2 = string.Format("{0} : {1},{2},{3}",n, data.banner_number, data.banner_name, data.banner_icon ); 

			// Appends without clearing, so a second call with the same text leaves every banner in
			// the list twice.
			CSVData.bunnerDataList.Add(data);

		}

		for (int n = 0; n < CSVData.bunnerDataList.Count; n++) {

			string str2 = string.Format("{0} : {1},{2},{3}",n, CSVData.bunnerDataList[n].banner_number, CSVData.bunnerDataList[n].banner_name, CSVData.bunnerDataList[n].banner_icon ); 
		}



	}


	/// ///////////////////////////////////////////////////////
	/// メニュー
	/// //////////////////////////////////////////////////////
	/// ///////////////////////////////////////////////////////
	/// 
	public static void ReadMenu()
	{

		TextAsset csvMenu; //csvファイル格納用
		List<string[]> list = new List<string[]>();

		string csvPass;
		// Resources paths are relative to a Resources folder and carry no file extension.
		csvPass = "CSV/menu_android";

		// Resources.Load returns null when no asset exists at the path, and the as-cast also
		// yields null for an asset that is not a TextAsset, so csvMenu.text below throws
		// NullReferenceException in either case.
		csvMenu = Resources.Load(csvPass) as TextAsset; //Resouces下のCSV読み込み

		// StringReader.ReadLine accepts \n, \r\n and \r as line ends, so a CSV saved with Windows
		// line ends does not leave \r on the last column.
		var sr = new StringReader(csvMenu.text);
		while (sr.Peek() > -1)
		{
			var line = sr.ReadLine();
			list.Add(line.Split(','));
		}

		//list[0].length　列の数
		//list.Count 行の数

		for (int n = 1; n < list.Count; n++) {

			if (list[n][0].Length == 0)
			{
				break;
			}
			string str = string.Format ("{0} : {1},{2},{3}",n,list[n][0],list[n][1],list[n][2] );

			MenuData data = new MenuData();
			// Rows need at least six columns, read by position from 0 to 5; only column 0 is
			// parsed as a number.
			data.menu_number = int.Parse(list[n][0]);
			data.menu_name = list[n][1];
			data.menu_txt01 = list[n][2];
            data.menu_txt02 = list[n][3];
            data.menu_icon = list[n][4];
            data.url = list[n][5];

			string str2 = string.Format("{0} : {1},{2},{3}",n, data.menu_number, data.menu_name, data.menu_txt01 ); 

			CSVData.menuDataList.Add(data);

		}

		for (int n = 0; n < CSVData.menuDataList.Count; n++) {

			string str2 = string.Format("{0} : {1},{2},{3}",n, CSVData.menuDataList[n].menu_number, CSVData.menuDataList[n].menu_name, CSVData.menuDataList[n].menu_txt01 ); 
		}

	}




	/// ///////////////////////////////////////////////////////
	/// CM
	/// //////////////////////////////////////////////////////
	/// ///////////////////////////////////////////////////////
	/// 
	public static void ReadCm()
	{

		TextAsset csvTane; //csvファイル格納用
		List<string[]> list = new List<string[]>();

		string csvPass;
		csvPass = "CSV/cm";

		csvTane = Resources.Load(csvPass) as TextAsset; //Resouces下のCSV読み込み

		var sr = new StringReader(csvTane.text);
		while (sr.Peek() > -1)
		{
			var line = sr.ReadLine();
			list.Add(line.Split(','));
		}

		//list[0].length　列の数
		//list.Count 行の数

		for (int n = 1; n < list.Count; n++) {

			if (list[n][0].Length == 0)
			{
				break;
			}
			string str = string.Format ("{0} : {1},{2},{3}",n,list[n][0],list[n][1],list[n][2] );


			CmData data = new CmData();
			// All three columns are integers, so text or an empty cell in column 1 or 2 throws
			// FormatException, while an empty column 0 ends the table instead.
			data.sponsor_lv = int.Parse(list[n][0]);
			data.cm_point = int.Parse(list[n][1]);
			data.cm_item001 = int.Parse(list[n][2]);
			string str2 = string.Format("{0} : {1},{2},{3}",n, data.sponsor_lv, data.cm_point, data.cm_item001 ); 

			CSVData.cmDataList.Add(data);

		}

		for (int n = 0; n < CSVData.cmDataList.Count; n++) {

			string str2 = string.Format("{0} : {1},{2},{3}",n, CSVData.cmDataList[n].sponsor_lv, CSVData.cmDataList[n].cm_point, CSVData.cmDataList[n].cm_item001 ); 
		}

	}

	/// ///////////////////////////////////////////////////////
	/// 機械
	/// //////////////////////////////////////////////////////
	/// ///////////////////////////////////////////////////////
	/// 
	public static void ReadMachine()
	{

		TextAsset csvMachine; //csvファイル格納用
		List<string[]> list = new List<string[]>();

		string csvPass;
		csvPass = "CSV/machine";

		csvMachine = Resources.Load(csvPass) as TextAsset; //Resouces下のCSV読み込み

		var sr = new StringReader(csvMachine.text);
		while (sr.Peek() > -1)
		{
			var line = sr.ReadLine();
			list.Add(line.Split(','));
		}

		//list[0].length　列の数
		//list.Count 行の数

		for (int n = 1; n < list.Count; n++) {

			if (list[n][0].Length == 0)
			{
				break;
			}
			string str = string.Format ("{0} : {1},{2},{3}",n,list[n][0],list[n][1],list[n][2] );


			MachineData data = new MachineData();
			// Rows need four columns; the name stays text while the other three are parsed as
			// integers.
			data.machine_number = int.Parse(list[n][0]);
			data.machine_name = list[n][1];
			data.machine_effect = int.Parse(list[n][2]);
			data.machine_cost = int.Parse(list[n][3]);
			string str2 = string.Format("{0} : {1},{2},{3}",n, data.machine_number, data.machine_name, data.machine_effect ); 

			// These rows go to CSVData.machineData, the list whose name has no List suffix.
			CSVData.machineData.Add(data);

		}

		for (int n = 0; n < CSVData.machineData.Count; n++) {

			string str2 = string.Format("{0} : {1},{2},{3}",n, CSVData.machineData[n].machine_number, CSVData.machineData[n].machine_name, CSVData.machineData[n].machine_effect ); 
		}

	}

	/// ///////////////////////////////////////////////////////
	/// 課金ガチャ
	/// //////////////////////////////////////////////////////
	/// ///////////////////////////////////////////////////////
	/// 
	public static void ReadKakin()
	{

		TextAsset csvTane; //csvファイル格納用
		List<string[]> list = new List<string[]>();

		string csvPass;
		csvPass = "CSV/kakin";

		csvTane = Resources.Load(csvPass) as TextAsset; //Resouces下のCSV読み込み

		var sr = new StringReader(csvTane.text);
		while (sr.Peek() > -1)
		{
			var line = sr.ReadLine();
			list.Add(line.Split(','));
		}

		//list[0].length　列の数
		//list.Count 行の数

		for (int n = 1; n < list.Count; n++) {

			if (list[n][0].Length == 0)
			{
				break;
			}
			string str = string.Format ("{0} : {1},{2},{3},{4}",n,list[n][0],list[n][1],list[n][2],list[n][3] );

			SKakinData data = new SKakinData();
			// Rows need at least five columns; columns 0 and 2 are integers and the rest are kept
			// as text.
			data.kakin_number = int.Parse(list[n][0]);
			data.kakin_name = list[n][1];
			data.kakin_cost = int.Parse(list[n][2]);
			data.kakin_txt01 = list[n][3];
			data.kakin_txt02 = list[n][4];
			string str2 = string.Format("{0} : {1},{2},{3},{4}",n, data.kakin_number, data.kakin_name, data.kakin_cost, data.kakin_txt01 ); 

			CSVData.sKakinDataList.Add(data);

		}

		for (int n = 0; n < CSVData.sKakinDataList.Count; n++) {

			string str2 = string.Format("{0} : {1},{2},{3},{4}",n, CSVData.sKakinDataList[n].kakin_number, CSVData.sKakinDataList[n].kakin_name, CSVData.sKakinDataList[n].kakin_cost, CSVData.sKakinDataList[n].kakin_txt01 ); 
		}

	}
	/// ///////////////////////////////////////////////////////
	/// 種
	/// //////////////////////////////////////////////////////
	/// ///////////////////////////////////////////////////////
	/// 
	public static void ReadTane()
	{

		TextAsset csvTane; //csvファイル格納用
		List<string[]> list = new List<string[]>();

		string csvPass;
		csvPass = "CSV/tane";

		csvTane = Resources.Load(csvPass) as TextAsset; //Resouces下のCSV読み込み

		var sr = new StringReader(csvTane.text);
		while (sr.Peek() > -1)
		{
			var line = sr.ReadLine();
			list.Add(line.Split(','));
		}

		//list[0].length　列の数
		//list.Count 行の数

		for (int n = 1; n < list.Count; n++) {

			if (list[n][0].Length == 0)
			{
				break;
			}

			// Rows need eight columns: columns 0 and 2 to 5 are integers, and columns 1, 6 and 7
			// are text.
			TaneData data = new TaneData();
			data.tane_number = int.Parse(list[n][0]);
			data.tane_name = list[n][1];
			data.tane_point = int.Parse(list[n][2]);
			data.tane_type = int.Parse(list[n][3]);
			data.tane_grade = int.Parse(list[n][4]);
			data.tane_cost = int.Parse(list[n][5]);
			data.tane_txt01 = list[n][6];
			data.tane_txt02 = list[n][7];
			string str2 = string.Format("{0} : {1},{2},{3},{4}",n, data.tane_number, data.tane_name, data.tane_point, data.tane_type ); 

			// Each row is added before loadTaneData runs, because on the first run that load seeds
			// entries 0 to 2 of this list and saves it.
			CSVData.taneDataList.Add(data);

		}


		// セーブデータから、数量をふる。
		List<TaneData> taneDataList = CSVData.loadTaneData();

		// The local taneDataList is the saved copy, while CSVData.taneDataList is the CSV table;
		// counts are matched purely by position, so the saved file must list the entries in the
		// CSV's row order.
		for (int n = 0; n < CSVData.taneDataList.Count; n++) {

			string str2 = string.Format("{0} : {1},{2},{3},{4}",n, CSVData.taneDataList[n].tane_number, CSVData.taneDataList[n].tane_name, CSVData.taneDataList[n].tane_point, CSVData.taneDataList[n].tane_type ); 
			if (taneDataList != null) {
				// If the save holds fewer entries than there are CSV rows, this index throws
				// ArgumentOutOfRangeException; reordering CSV rows moves each count onto a
				// different row.
				CSVData.taneDataList[n].num = taneDataList[n].num;
			}
		}


	}


	/// ///////////////////////////////////////////////////////
	/// 花
	/// //////////////////////////////////////////////////////
	/// ///////////////////////////////////////////////////////
	/// 
	public static void ReadFlower()
	{
		TextAsset csvFlower; //csvファイル格納用
		List<string[]> list = new List<string[]>();

		string csvPass;
		csvPass = "CSV/flower";

		csvFlower = Resources.Load(csvPass) as TextAsset; //Resouces下のCSV読み込み

		var sr = new StringReader(csvFlower.text);
		while (sr.Peek() > -1)
		{
			var line = sr.ReadLine();
			list.Add(line.Split(','));
		}

		//list[0].length　列の数
		//list.Count 行の数

		for (int n = 1; n < list.Count; n++) {

			if (list[n][0].Length == 0)
			{
				break;
			}

			FlowerData data = new FlowerData();
			data.flower_number = int.Parse(list[n][0]);
			data.flower_name = list[n][1];
			// Columns are not read in order: the text fields come from columns 12, 13 and 4, and
			// anime_rank from column 17, so each row needs at least 18 columns; columns 2, 3 and
			// 14 to 16 are not read.
			data.flower_txt01 = list[n][12];
			data.flower_txt02 = list[n][13];
			data.flower_txt03 = list[n][4];
			data.flower_rank01 = int.Parse(list[n][5]);
			data.flower_rank02 = int.Parse(list[n][6]);
			data.flower_tane = int.Parse(list[n][7]);
			data.flower_count = int.Parse(list[n][8]);
			data.flower_time = int.Parse(list[n][9]);
			data.flower_type = int.Parse(list[n][10]);
			data.flower_point = int.Parse(list[n][11]);

			data.anime_rank = int.Parse(list[n][17]);

			// num starts at 0 so that, on the first run, loadFlowerData saves zero counts before
			// the merge below reads them back.
			data.num = 0;
			string str2 = string.Format("{0} : {1},{2},{3},{4}",n, data.flower_number, data.flower_name, data.flower_txt01, data.flower_txt02); 

			CSVData.flowerDataList.Add(data);

		}
			
		// セーブデータから、数量をふる。
		List<FlowerData> flowerDataList = CSVData.loadFlowerData();

		// Saved counts are copied by position, with the same ordering and length rule as in
		// ReadTane.
		for (int n = 0; n < CSVData.flowerDataList.Count; n++) {

			string str2 = string.Format("{0} : {1},{2},{3},{4}",n, CSVData.flowerDataList[n].flower_number, CSVData.flowerDataList[n].flower_name, CSVData.flowerDataList[n].flower_txt01, CSVData.flowerDataList[n].flower_txt02 ); 
			if (flowerDataList != null) {
				CSVData.flowerDataList[n].num = flowerDataList[n].num;
			}
		}




		for (int i = 0; i < CSVData.zukanCellDataList.Count; i++) {
			string text = string.Format("{0} : {1},{2},{3},{4},{5}", i, CSVData.zukanCellDataList[i].num1, CSVData.zukanCellDataList[i].num2, CSVData.zukanCellDataList[i].num3, CSVData.zukanCellDataList[i].num4, CSVData.zukanCellDataList[i].num5);
		}


		// 図鑑データ5個ずつを格納
		List<FlowerData> zukanFlowerList = new List<FlowerData>(CSVData.flowerDataList);
		// Pads a copy, not flowerDataList itself, with blank FlowerData entries until the count is
		// a multiple of five; for example, 23 flowers gain 2 blanks to reach 25, which gives 5
		// cells.
		while (zukanFlowerList.Count % 5 != 0)
		{
			zukanFlowerList.Add(new FlowerData());
		}
		// Each step takes five consecutive entries, and the padding keeps index j + 4 inside the
		// list.
		for (int j = 0; j < zukanFlowerList.Count; j += 5)
		{
			ZukanCellData zukanCellData = new ZukanCellData();
			// A cell keeps the five counts and five flower numbers in flowerDataList order;
			// padding slots carry whatever a new FlowerData holds.
			zukanCellData.num1 = zukanFlowerList[j].num;
			zukanCellData.num2 = zukanFlowerList[j + 1].num;
			zukanCellData.num3 = zukanFlowerList[j + 2].num;
			zukanCellData.num4 = zukanFlowerList[j + 3].num;
			zukanCellData.num5 = zukanFlowerList[j + 4].num;
			zukanCellData.flower1 = zukanFlowerList[j].flower_number;
			zukanCellData.flower2 = zukanFlowerList[j + 1].flower_number;
			zukanCellData.flower3 = zukanFlowerList[j + 2].flower_number;
			zukanCellData.flower4 = zukanFlowerList[j + 3].flower_number;
			zukanCellData.flower5 = zukanFlowerList[j + 4].flower_number;
			// zukanCellDataList is not cleared first, so calling ReadFlower again appends a second
			// full set of cells.
			CSVData.zukanCellDataList.Add(zukanCellData);
		}

		for (int k = 0; k < CSVData.zukanCellDataList.Count; k++)
		{
			string text2 = string.Format("{0} : {1},{2},{3},{4},{5}", k, CSVData.zukanCellDataList[k].num1, CSVData.zukanCellDataList[k].num2, CSVData.zukanCellDataList[k].num3, CSVData.zukanCellDataList[k].num4, CSVData.zukanCellDataList[k].num5);
		}

	}


	/// ///////////////////////////////////////////////////////
	/// 水
	/// //////////////////////////////////////////////////////
	/// ///////////////////////////////////////////////////////
	/// 
	public static void ReadWater()
	{
		TextAsset csvWater; //csvファイル格納用
		List<string[]> list = new List<string[]>();

		string csvPass;
		csvPass = "CSV/water";

		csvWater = Resources.Load(csvPass) as TextAsset; //Resouces下のCSV読み込み

		var sr = new StringReader(csvWater.text);
		while (sr.Peek() > -1)
		{
			var line = sr.ReadLine();
			list.Add(line.Split(','));
		}

		//list[0].length　列の数
		//list.Count 行の数

		for (int n = 1; n < list.Count; n++) {

			if (list[n][0].Length == 0)
			{
				break;
			}

			WaterData data = new WaterData();
			// Rows need four columns, with the name as the only text column; unlike ReadTane, no
			// saved counts are merged afterwards.
			data.water_number = int.Parse(list[n][0]);
			data.water_name = list[n][1];
			data.water_effect = int.Parse(list[n][2]);
			data.water_cost = int.Parse(list[n][3]);
			string str2 = string.Format("{0} : {1},{2},{3},{4}",n, data.water_number, data.water_name, data.water_effect, data.water_cost); 

			CSVData.waterDataList.Add(data);

		}

		for (int n = 0; n < CSVData.waterDataList.Count; n++) {

			string str2 = string.Format("{0} : {1},{2},{3},{4}",n, CSVData.waterDataList[n].water_number, CSVData.waterDataList[n].water_name, CSVData.waterDataList[n].water_effect, CSVData.waterDataList[n].water_cost); 
		}

	}

	/// ///////////////////////////////////////////////////////
	/// 植木鉢
	/// //////////////////////////////////////////////////////
	/// ///////////////////////////////////////////////////////
	/// 
	public static void ReadHachi()
	{
		TextAsset csvHachi; //csvファイル格納用
		List<string[]> list = new List<string[]>();

		string csvPass;
		csvPass = "CSV/hachi";

		csvHachi = Resources.Load(csvPass) as TextAsset; //Resouces下のCSV読み込み

		var sr = new StringReader(csvHachi.text);
		while (sr.Peek() > -1)
		{
			var line = sr.ReadLine();
			list.Add(line.Split(','));
		}

		//list[0].length　列の数
		//list.Count 行の数

		for (int n = 1; n < list.Count; n++) {

			if (list[n][0].Length == 0)
			{
				break;
			}

			HachiData data = new HachiData();
			// Rows need seven columns; only columns 0, 3 and 4 are parsed as integers.
			data.hachi_number = int.Parse(list[n][0]);
			data.hachi_name = list[n][1];
			data.hachi_txt = list[n][2];
			data.hachi_water = int.Parse(list[n][3]);
			data.hachi_cost = int.Parse(list[n][4]); 
			data.hachi_txt01 = list[n][5];
			data.hachi_txt02 = list[n][6];
			string str2 = string.Format("{0} : {1},{2},{3},{4},{5}",n, data.hachi_number, data.hachi_name, data.hachi_txt, data.hachi_water, data.hachi_cost  ); 

			CSVData.hachiDataList.Add(data);

		}
		// セーブデータから、数量をふる。
		List<HachiData> saveDataList = CSVData.loadHachiData();

		// Counts merge by position; on the first run loadHachiData gives entry 0 a num of 1 and
		// leaves the others at the 0 a new HachiData holds.
		for (int n = 0; n < CSVData.hachiDataList.Count; n++) {

			string str2 = string.Format("{0} : {1},{2},{3},{4},{5}",n, CSVData.hachiDataList[n].hachi_number, CSVData.hachiDataList[n].hachi_name, CSVData.hachiDataList[n].hachi_txt, CSVData.hachiDataList[n].hachi_water, CSVData.hachiDataList[n].hachi_cost  ); 
			if (saveDataList != null) {
				CSVData.hachiDataList[n].num = saveDataList[n].num;
			}
		}
	}
	/// ///////////////////////////////////////////////////////
	/// 豆知識
	/// //////////////////////////////////////////////////////
	/// ///////////////////////////////////////////////////////
	/// 
	public static void ReadTips()
	{
		TextAsset csvTips; //csvファイル格納用
		List<string[]> list = new List<string[]>();

		string csvPass;
		csvPass = "CSV/tips";

		csvTips = Resources.Load(csvPass) as TextAsset; //Resouces下のCSV読み込み

		var sr = new StringReader(csvTips.text);
		while (sr.Peek() > -1)
		{
			var line = sr.ReadLine();
			list.Add(line.Split(','));
		}

		//list[0].length　列の数
		//list.Count 行の数

		for (int n = 1; n < list.Count; n++) {

			if (list[n][0].Length == 0)
			{
				break;
			}

			TipsData data = new TipsData();
			// Two columns only; a tip whose text contains a comma loses everything after that
			// comma, since only column 1 is kept.
			data.tips_number = int.Parse(list[n][0]);
			data.tips_txt = list[n][1];
			string str2 = string.Format("{0} : {1},{2}",n, data.tips_number, data.tips_txt); 

			CSVData.tipsDataList.Add(data);

		}

		for (int n = 0; n < CSVData.tipsDataList.Count; n++) {

			string str2 = string.Format("{0} : {1},{2}",n, CSVData.tipsDataList[n].tips_number, CSVData.tipsDataList[n].tips_txt); 
		}


	}

	/// ///////////////////////////////////////////////////////
	/// 育成タイプ
	/// //////////////////////////////////////////////////////
	/// ///////////////////////////////////////////////////////
	///
	public static void Readsaibai_flowertype()
	{
		TextAsset csvsaibaiflowertype; //csvファイル格納用
		List<string[]> list = new List<string[]>();

		string csvPass;
		csvPass = "CSV/saibai_flowertype";

		csvsaibaiflowertype = Resources.Load(csvPass) as TextAsset; //Resouces下のCSV読み込み

		var sr = new StringReader(csvsaibaiflowertype.text);
		while (sr.Peek() > -1)
		{
			var line = sr.ReadLine();
			list.Add(line.Split(','));
		}
	
		for (int n = 1; n < list.Count; n++) {

			if (list[n][0].Length == 0)
			{
				break;
			}

			saibai_flowertypeData data = new saibai_flowertypeData();
			// Each row holds two tane numbers, followed by three pairs of a flower list number and
			// its rate.
			data.saibai_tane01 = int.Parse(list[n][0]);
			data.saibai_tane02 = int.Parse(list[n][1]);
			data.saibai_flowerlist01 = int.Parse(list[n][2]);
			// InvariantCulture fixes the decimal point as '.', so a rate like 0.25 parses the same
			// on devices whose locale uses a comma separator.
			data.saibai_flowerlistrate01 = float.Parse(list[n][3], CultureInfo.InvariantCulture);
			data.saibai_flowerlist02 = int.Parse(list[n][4]);
			data.saibai_flowerlistrate02 = float.Parse(list[n][5], CultureInfo.InvariantCulture);
			data.saibai_flowerlist03 = int.Parse(list[n][6]);
			data.saibai_flowerlistrate03 = float.Parse(list[n][7], CultureInfo.InvariantCulture);

			CSVData.saibai_flowertypeDataList.Add(data);

		}

		for (int n = 0; n < CSVData.saibai_flowertypeDataList.Count; n++) {

			string str2 = string.Format("{0} : {1},{2},{3},{4},{5},{6},{7},{8}",n,  CSVData.saibai_flowertypeDataList[n].saibai_tane01, CSVData.saibai_flowertypeDataList[n].saibai_tane02, CSVData.saibai_flowertypeDataList[n].saibai_flowerlist01, CSVData.saibai_flowertypeDataList[n].saibai_flowerlistrate01, CSVData.saibai_flowertypeDataList[n].saibai_flowerlist02, CSVData.saibai_flowertypeDataList[n].saibai_flowerlistrate02, CSVData.saibai_flowertypeDataList[n].saibai_flowerlist03, CSVData.saibai_flowertypeDataList[n].saibai_flowerlistrate03); 
		}

	}

	/// ///////////////////////////////////////////////////////
	/// エサ
	/// //////////////////////////////////////////////////////
	/// ///////////////////////////////////////////////////////
	/// 
	public static void ReadEsa()
	{
		TextAsset csvEsa; //csvファイル格納用
		List<string[]> list = new List<string[]>();

		string csvPass;
		csvPass = "CSV/esa";

		csvEsa = Resources.Load(csvPass) as TextAsset; //Resouces下のCSV読み込み

		var sr = new StringReader(csvEsa.text);
		while (sr.Peek() > -1)
		{
			var line = sr.ReadLine();
			list.Add(line.Split(','));
		}

		//list[0].length　列の数
		//list.Count 行の数

		for (int n = 1; n < list.Count; n++) {

			if (list[n][0].Length == 0)
			{
				break;
			}

			EsaData data = new EsaData();
			// Rows need six columns; only columns 0 and 3 are parsed as integers.
			data.esa_number = int.Parse(list[n][0]);
			data.esa_name = list[n][1];
			data.esa_txt = list[n][2];
			data.esa_cost = int.Parse(list[n][3]);
			data.esa_txt01 = list[n][4];
			data.esa_txt02 = list[n][5];
			string str2 = string.Format("{0} : {1},{2},{3},{4}",n, data.esa_number, data.esa_name, data.esa_txt, data.esa_cost  ); 

			CSVData.esaDataList.Add(data);

		}

		// セーブデータから、数量をふる。
		List<EsaData> saveDataList = CSVData.loadEsaData();

		// loadEsaData seeds index 9 on the first run, so the esa CSV must have at least ten data
		// rows before the first empty first column.
		for (int n = 0; n < CSVData.esaDataList.Count; n++) {

			string str2 = string.Format("{0} : {1},{2},{3},{4}",n, CSVData.esaDataList[n].esa_number, CSVData.esaDataList[n].esa_name, CSVData.esaDataList[n].esa_txt, CSVData.esaDataList[n].esa_cost  ); 
			if (saveDataList != null) {
				// Counts are copied by position, so the saved list must be at least as long as
				// esaDataList.
				CSVData.esaDataList[n].num = saveDataList[n].num;
			}
		}


	}


}
