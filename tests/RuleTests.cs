using System.IO;
using System.Text;
using Xunit;
using UnityEngine;

/// <summary>
/// The rules and error paths that the jobs rest on.
/// </summary>
public class RuleTests : GameTest
{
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
}
