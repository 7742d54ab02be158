/*
 * Checks the rules under the jobs. Save files are encrypted on disk and reset when the stored uuid
 * is lost. Ads need init and a preloaded ad. CSV tables are read from build output files, which
 * the test edits before launch and restores after.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using UnityEngine;

/// <summary>
/// The rules and error paths that the jobs rest on.
/// </summary>
public class RuleTests : GameTest
{
	/// <summary>
	/// Deleting PlayerPrefs.json drops the stored uuid, so the save written with 777 must come back
	/// as the default 500.
	/// </summary>
	[Fact]
	public void SaveFilesAreEncryptedAndWipedOnlyForANewUuid()
	{
		string path = Path.Combine(Application.persistentDataPath, "save", "test.dat");
		byte[] json = Encoding.ASCII.GetBytes("{\"neko_point\":777}");
		EncrypterUtil.WriteAllBytes(path, json);
		Assert.DoesNotContain("neko_point", File.ReadAllText(path));
		Assert.Equal(json, EncrypterUtil.ReadAllBytes(path));
		Launch();
		SaveData.Instance.neko_point = 777;
		SaveData.Instance.Save();
		File.Delete(Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"));
		Relaunch();
		Assert.Equal(500, SaveData.Instance.neko_point);
	}

	/// <summary>
	/// ShowAd before Launch must neither reward nor alert. After Initialize with empty ids, the
	/// bonus video with no preloaded ad must show the plugin alert and leave the level at 1.
	/// </summary>
	[Fact]
	public void AdNeedsInitAndAPreloadedAdElseTheAlertShows()
	{
		int rewards = 0;
		FenleraTGSDKMgr.Instance.TGSDK_ShowAd(() => rewards++, null);
		Launch();
		Assert.DoesNotContain(log, line => line.Contains("ShowAlartDialog"));
		Together.TGSDK.Initialize("", "");
		Get<NekoController>().bouns_PointerDown();
		Get<Window02Zahyou>().onClick_button_douga();
		Assert.Equal(0, rewards);
		Assert.Equal(1, SaveData.Instance.sponsor_lv);
		Assert.Contains(log, line => line.StartsWith("[plugin] ShowAlartDialog"));
	}

	/// <summary>
	/// Each table gains a trailing blank line, and the counts show reading stops there. de-DE uses
	/// a comma as decimal separator, so 0.7f checks that rates parse on any locale. The added
	/// flower 6 must land in a book row padded with 0. The finally restores the culture and the
	/// shared files even if Launch throws.
	/// </summary>
	[Fact]
	public void TablesEndAtABlankLineReadRatesOnAnyLocaleAndPadTheLastBookRow()
	{
		string folder = Path.Combine(AppContext.BaseDirectory, "Resources", "CSV");
		string[] names = { "menu_android", "cm", "machine", "kakin", "flower" };
		string[] texts = names.Select(name => File.ReadAllText(Path.Combine(folder, name + ".csv"))).ToArray();
		CultureInfo culture = CultureInfo.CurrentCulture;
		try
		{
			for (int i = 0; i < 4; i++)
				File.WriteAllText(Path.Combine(folder, names[i] + ".csv"), texts[i] + "\n");
			File.WriteAllText(Path.Combine(folder, "flower.csv"), texts[4] + "6,pink flower,,,Pink,3,2,2,5,120,3,50,A pink flower,Very rare,,,,3\n");
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			Launch();
		}
		finally
		{
			CultureInfo.CurrentCulture = culture;
			for (int i = 0; i < 5; i++)
				File.WriteAllText(Path.Combine(folder, names[i] + ".csv"), texts[i]);
		}
		Assert.Equal(new[] { 2, 5, 2, 2 }, new[] { CSVData.menuDataList.Count, CSVData.cmDataList.Count, CSVData.machineData.Count, CSVData.sKakinDataList.Count });
		Assert.Equal(0.7f, CSVData.saibai_flowertypeDataList[0].saibai_flowerlistrate01);
		Assert.Equal(new[] { 6, 0 }, new[] { CSVData.zukanCellDataList[1].flower1, CSVData.zukanCellDataList[1].flower2 });
		CSVRead.ReadBunner("banner_number,banner_name,banner_icon,url\n1,banner01,banner01,http://www.studio.example/banner01\n\n");
		Assert.Single(CSVData.bunnerDataList);
	}
}
