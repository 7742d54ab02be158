/*
 * Drives the game through the stub engine. Each test builds a scene or launches the game, steps it
 * with Frame, Frames or Until, and reads the result back through Get, Field, AnimationState or the
 * captured log. GameTest clears objects, unsaved prefs, SaveData and every CSVData list before
 * each test, and Relaunch clears them again. After a Relaunch, only what was written to files can
 * still be there. Frames(seconds) runs seconds × 60 steps of 1/60 s.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// One test for each job of the design, through the scenes as the example builds them.
/// </summary>
public class JobTests : GameTest
{
	/// <summary>
	/// Times count from the first frame: the logo is fully shown at 1 s and 3 s and gone at 3.5 s,
	/// and the game scene appears by 4.1 s. The load stub sets progress to 0.9 on one frame and
	/// swaps scenes only on a later one, so the scene lags the request by a few frames.
	/// </summary>
	[Fact]
	public void SplashFadesTheLogoThenLoadsTheGame()
	{
		Scenes.Build("s_preload");
		Engine.Frame(frame);
		CanvasGroup logo = Get<PrealoadScene>().Panel0;
		Frames(1);
		Assert.Equal(1, logo.alpha, 2);
		Frames(2);
		Assert.Equal(1, logo.alpha, 2);
		Frames(0.5f);
		Assert.Equal(0, logo.alpha, 2);
		// includeInactive is true, so Empty means the object was never built, not merely hidden.
		Assert.Empty(Object.FindObjectsOfType(typeof(SaibaiZahyou02), true));
		Frames(0.6f);
		Assert.Single(Object.FindObjectsOfType(typeof(SaibaiZahyou02), true));
		Assert.Empty(Object.FindObjectsOfType(typeof(PrealoadScene), true));
	}

	/// <summary>
	/// Both cubes are expected at (-2, 2, 0) after one second and back at the origin after two.
	/// </summary>
	[Fact]
	public void BasicsCubesGoThereAndBack()
	{
		Scenes.Build("basics");
		Engine.Frame(frame);
		Basics basics = Get<Basics>();
		Frames(1);
		AssertAt(basics.cubeA.position, -2, 2, 0);
		AssertAt(basics.cubeB.position, -2, 2, 0);
		Frames(1);
		AssertAt(basics.cubeA.position, 0, 0, 0);
		AssertAt(basics.cubeB.position, 0, 0, 0);
	}

	/// <summary>
	/// At 2 s the target is expected at its far point (position 4, 2, 0, yaw 135, y scale 0.2). At
	/// 8.5 s every value must be back at its start.
	/// </summary>
	[Fact]
	public void SequencesPlaysFourYoyoLoops()
	{
		Scenes.Build("sequences");
		Engine.Frame(frame);
		Transform target = Get<Sequences>().target;
		Frames(2);
		AssertAt(target.position, 4, 2, 0);
		AssertAt(target.eulerAngles, 0, 135, 0);
		AssertAt(target.localScale, 1, 0.2f, 1);
		Frames(6.5f);
		AssertAt(target.position, 0, 0, 0);
		AssertAt(target.eulerAngles, 0, 0, 0);
		AssertAt(target.localScale, 1, 1, 1);
	}

	/// <summary>
	/// The first launch must write these defaults. After Save, saveTaneData and Relaunch, the
	/// edited values can only come back from the files. The non-ASCII name checks the tane file's
	/// text encoding.
	/// </summary>
	[Fact]
	public void FirstLaunchWritesDefaultsAndTheNextLoadsWhatWasSaved()
	{
		Launch();
		Assert.Equal(500, SaveData.Instance.neko_point);
		Assert.Equal(1, SaveData.Instance.sponsor_lv);
		Assert.Equal(new[] { 2, 2, 2 }, CSVData.taneDataList.Select(tane => tane.num));
		Assert.Equal(1, CSVData.hachiDataList[0].num);
		Assert.Equal(2, CSVData.esaDataList[0].num);
		Assert.Equal(99, CSVData.esaDataList[9].num);
		SaveData.Instance.neko_point = 777;
		SaveData.Instance.Save();
		CSVData.taneDataList[0].num = 5;
		CSVData.taneDataList[0].tane_name = "赤い種";
		CSVData.saveTaneData();
		Relaunch();
		Assert.Equal(777, SaveData.Instance.neko_point);
		Assert.Equal(5, CSVData.taneDataList[0].num);
		Assert.Equal("赤い種", CSVData.loadTaneData()[0].tane_name);
	}

	/// <summary>
	/// One more frame passes before the bars are read, so they must pick up SaveData changes made
	/// after launch. Relaunch then shows that onClick_debug wrote num_t_mata to a file.
	/// </summary>
	[Fact]
	public void TopBarsFollowTheSaveDataAndTheDebugButtonSaves()
	{
		Launch();
		SaveData.Instance.neko_point = 123;
		SaveData.Instance.sponsor_lv = 4;
		Engine.Frame(frame);
		foreach (MonoBehaviour bar in new MonoBehaviour[] { Get<TopZahyou>(), Get<TopCommonZahyou>() })
		{
			Assert.Equal("123", Field<Text>(bar, "text_right_25_0_np").text);
			Assert.Equal("4", Field<Text>(bar, "text_left_25_0_sponsorlv").text);
		}
		Get<TopCommonZahyou>().onClick_debug();
		Relaunch();
		Assert.Equal(40, SaveData.Instance.num_t_mata);
	}

	/// <summary>
	/// The flag is set before Launch so the title reads it at start. With the flag cleared, start2
	/// must show the title again, with the code button shown and the restore button hidden.
	/// </summary>
	[Fact]
	public void TitleOffersTheCodeButtonOnlyUntilACodeIsAccepted()
	{
		PlayerPrefs.SetInt("k_scode_flag", 1);
		Launch();
		StartZahyou title = Get<StartZahyou>();
		GameObject code = Field<GameObject>(title, "button_code");
		Assert.False(code.activeSelf);
		title.onClick_info();
		Assert.Contains(log, line => line.StartsWith("OpenURL http://www.studio.example/"));
		title.onClick_start();
		Assert.False(title.gameObject.activeSelf);
		PlayerPrefs.SetInt("k_scode_flag", 0);
		title.start2();
		Assert.True(title.gameObject.activeSelf);
		Assert.True(code.activeSelf);
		Assert.False(Field<GameObject>(title, "button_restore").activeSelf);
	}

	/// <summary>
	/// The download runs on a thread, so Until steps frames with 10 ms sleeps, up to 500 times. The
	/// stub names the texture after the URL's file name, which ties the image to the banner table.
	/// </summary>
	[Fact]
	public void BannersComeFromTheStudioServer()
	{
		Launch();
		RawImage banner = Get<RawImage>();
		Until(() => banner.texture != null);
		Assert.Equal("banner01", banner.texture.name);
		Assert.Equal(2, CSVData.bunnerDataList.Count);
		Get<BannerController>().onClick_banner();
		Assert.Contains("OpenURL http://www.studio.example/banner01", log);
	}

	/// <summary>
	/// Until waits for the error panel. k_scode_flag must stay 0, and 0 is also the fallback when
	/// the key is missing.
	/// </summary>
	[Fact]
	public void TypedSerialCodeIsRefused()
	{
		Launch();
		Get<StartZahyou>().onClick_code();
		Window02Zahyou window = Get<Window02Zahyou>();
		Assert.True(window.p_code.activeSelf);
		Engine.Frame(frame);
		Get<InputField>().text = "ABC123";
		Get<InputManager>().InputLogger();
		window.onClick_button_code();
		Until(() => window.p_cerror.activeSelf);
		Assert.Contains("Scode CheckCode ABC123", log);
		Assert.Equal(0, PlayerPrefs.GetInt("k_scode_flag", 0));
	}

	/// <summary>
	/// With no product owned, premiumFlag stays 0. Once subscription01 is owned, onClick_npshop
	/// followed by Relaunch must give 1, so that path saves the flag.
	/// </summary>
	[Fact]
	public void RestoreGivesPremiumOnlyForAnOwnedSubscription()
	{
		Launch();
		Get<StartZahyou>().onClick_restore();
		Assert.Contains("RestorePurchases 0 of 13 products owned", log);
		Assert.Equal(0, SaveData.Instance.premiumFlag);
		GameworkPaymentMgr.Instance.products.Find(product => product.id == "subscription01").owned = true;
		Get<ShopZahyou>().onClick_npshop();
		Relaunch();
		Assert.Equal(1, SaveData.Instance.premiumFlag);
	}

	/// <summary>
	/// fronTukareFlag 1 must open both panels and lock the toggle. After onClick_npshop only the
	/// points panel stays, and hiding the shop unlocks the toggle.
	/// </summary>
	[Fact]
	public void ShopOpensThePaidPanelOnceForTheFlag()
	{
		Launch();
		ShopZahyou shop = Get<ShopZahyou>();
		GameObject points = Field<GameObject>(shop, "p_npshop"), paid = Field<GameObject>(shop, "p_kakin");
		Toggle toggle = Field<Toggle>(shop, "tgl");
		Assert.False(shop.gameObject.activeSelf);
		shop.fronTukareFlag = 1;
		shop.gameObject.SetActive(true);
		shop.SetActive();
		Assert.True(points.activeSelf);
		Assert.True(paid.activeSelf);
		Assert.False(toggle.interactable);
		shop.onClick_npshop();
		shop.SetActive();
		Assert.True(points.activeSelf);
		Assert.False(paid.activeSelf);
		shop.gameObject.SetActive(false);
		shop.SetActive();
		Assert.True(toggle.interactable);
	}

	/// <summary>
	/// Each AlertType value must open exactly the panel named like it. Modoru adds 1 and douga adds
	/// 10, so 11 means each ran once and the code button ran neither. All three clicks play pirori.
	/// </summary>
	[Fact]
	public void PopupShowsOnePanelAndItsButtonsRunTheCallbacks()
	{
		Launch();
		Window02Zahyou window = Get<Window02Zahyou>();
		GameObject[] panels = { window.p_bonus, window.p_shoplvup, window.p_kanryou, window.p_code, window.p_cerror };
		foreach (AlertType type in Enum.GetValues(typeof(AlertType)))
		{
			Window02Zahyou.show(new AlertViewOptions() { type = type });
			Assert.Equal(new[] { type.ToString() }, panels.Where(panel => panel.activeSelf).Select(panel => panel.name));
		}
		int runs = 0;
		Window02Zahyou.show(new AlertViewOptions() { type = AlertType.p_bonus, modoruDelegate = () => runs++, dougaDelegate = () => runs += 10 });
		window.onClick_button_modoru();
		window.onClick_button_douga();
		window.onClick_button_code();
		Assert.Equal(11, runs);
		Assert.DoesNotContain(panels, panel => panel.activeSelf);
		Assert.Equal(3, log.Count(line => line == "PlayOneShot pirori"));
		// p_cerror must still be open afterwards, so a panel shown from inside a callback survives
		// the click that ran it.
		Window02Zahyou.show(new AlertViewOptions() { type = AlertType.p_bonus, modoruDelegate = () => Window02Zahyou.show(new AlertViewOptions() { type = AlertType.p_cerror }) });
		window.onClick_button_bonusback();
		Assert.True(window.p_cerror.activeSelf);
	}

	/// <summary>
	/// play calls an end handler a given number of times, then reads the animator's state index.
	/// For example, play(neko.animationEnd02, 4, 5) ends clip 2 four times and expects state 5.
	/// </summary>
	[Fact]
	public void TreeDrawsEachStateAndChainsItsClips()
	{
		Launch();
		NekoController neko = Get<NekoController>();
		Action<Action, int, int> play = (end, times, clip) =>
		{
			for (int i = 0; i < times; i++)
				end();
			Assert.Equal(clip, AnimationState(neko));
		};
		neko.setState(SaibaiZahyou02.State.s_syuukakku, 2, 3);
		Assert.Equal("flower003_01", Field<Image>(neko, "flower001_01").sprite.name);
		Assert.Equal("flower003_02", Field<Image>(neko, "flower001_02").sprite.name);
		Assert.Equal("hachi_031", Field<Image>(neko, "hachi_011").sprite.name);
		play(neko.animationEnd02, 4, 5);
		play(neko.animationEnd05, 7, 2);
		neko.setState(SaibaiZahyou02.State.s_idle, 2, 3);
		Assert.Equal("flower000_02", Field<Image>(neko, "flower001_01").sprite.name);
		Assert.Equal("hachi_012", Field<Image>(neko, "hachi_012").sprite.name);
		play(neko.animationEnd01, 6, 1);
		play(neko.animationEnd01, 1, 2);
		play(neko.animationEnd02, 4, 3);
		play(neko.animationEnd03, 4, 4);
		play(neko.animationEnd04, 2, 1);
		neko.setState(SaibaiZahyou02.State.s_saibai, 0, 2);
		Assert.Equal("hachi_021", Field<Image>(neko, "hachi_011").sprite.name);
		play(neko.animationEnd01, 7, 2);
		play(neko.animationEnd02, 4, 4);
		play(neko.animationEnd04, 2, 6);
		play(neko.animationEnd06, 7, 1);
		// With fuusenActive set, setState with no arguments must go to state 11, and that clip's
		// end must go to 10.
		Fuusen.Instance.fuusenActive = true;
		neko.setState();
		play(neko.animationEnd10, 1, 11);
		play(neko.animationEnd11, 1, 10);
		neko.setState(SaibaiZahyou02.State.s_kareta, 0, 2);
		play(neko.animationEnd07, 1, 7);
	}

	/// <summary>
	/// A tap gives state 8 on press and 9 on release, with a pi sound. Its end returns to the
	/// stage's state: 1 at start and 2 at s_syuukakku.
	/// </summary>
	[Fact]
	public void TreeTapIsIgnoredWhileTiredOrWithered()
	{
		Launch();
		NekoController neko = Get<NekoController>();
		neko.neko_PointerDown();
		Assert.Equal(8, AnimationState(neko));
		neko.neko_PointerUp();
		Assert.Equal(9, AnimationState(neko));
		Assert.Contains("PlayOneShot pi", log);
		neko.animationEnd09();
		Assert.Equal(1, AnimationState(neko));
		// The assignment inside the call keeps SaveData's state equal to the one passed to
		// setState.
		neko.setState(SaveData.Instance.state = SaibaiZahyou02.State.s_syuukakku, 0, 1);
		neko.neko_PointerUp();
		neko.animationEnd09();
		Assert.Equal(2, AnimationState(neko));
		// At s_tukare and s_kareta a tap must leave state 7 and play nothing, while fuki taps
		// still sound.
		foreach (SaibaiZahyou02.State state in new[] { SaibaiZahyou02.State.s_tukare, SaibaiZahyou02.State.s_kareta })
		{
			neko.setState(SaveData.Instance.state = state, 0, 1);
			log.Clear();
			neko.neko_PointerDown();
			neko.neko_PointerUp();
			Assert.Equal(7, AnimationState(neko));
			Assert.DoesNotContain(log, line => line.StartsWith("PlayOneShot"));
		}
		neko.fuki_PointerDown();
		Assert.Contains("PlayOneShot pi", log);
	}

	/// <summary>
	/// Starting from 1 and 500, the video must give level 2 and 600 points, clear fuusenActive and
	/// close the bonus panel. Two leveUp calls from level 4 must end at 5 and 1500 after Relaunch,
	/// so they are saved.
	/// </summary>
	[Fact]
	public void BonusVideoRaisesTheSponsorLevelAndPays()
	{
		Launch();
		NekoController neko = Get<NekoController>();
		neko.bouns_PointerDown();
		Assert.True(Get<Window02Zahyou>().p_bonus.activeSelf);
		Fuusen.Instance.fuusenActive = true;
		Get<Window02Zahyou>().onClick_button_douga();
		Assert.Equal(2, SaveData.Instance.sponsor_lv);
		Assert.Equal(600, SaveData.Instance.neko_point);
		Assert.Equal(1, RewardZahyou.Instance.fronTukareFlag);
		Assert.False(Fuusen.Instance.fuusenActive);
		Assert.Equal(1, AnimationState(neko));
		Assert.False(Get<Window02Zahyou>().p_bonus.activeSelf);
		SaveData.Instance.sponsor_lv = 4;
		CMZahyou.Instance.leveUp();
		CMZahyou.Instance.leveUp();
		Relaunch();
		Assert.Equal(5, SaveData.Instance.sponsor_lv);
		Assert.Equal(1500, SaveData.Instance.neko_point);
	}

	/// <summary>
	/// bouns stays hidden until startAnimation, and the Animator's run flag follows start and stop.
	/// </summary>
	[Fact]
	public void BillboardHidesItsBonusUntilStartedAndTapSetsTheCmFlag()
	{
		Launch();
		NekoController02 board = Get<NekoController02>();
		GameObject bonus = Field<GameObject>(board, "bouns");
		Assert.False(bonus.activeSelf);
		board.startAnimation();
		Assert.True(bonus.activeSelf);
		Assert.Contains("run=True", board.GetComponent<Animator>().ToString());
		board.stopAnimation();
		Assert.False(bonus.activeSelf);
		Assert.Contains("run=False", board.GetComponent<Animator>().ToString());
		board.bouns_PointerDown();
		Assert.Equal(1, CMZahyou.Instance.fronTukareFlag);
		Assert.True(Field<Toggle>(board, "cm").isOn);
	}

	/// <summary>
	/// The ad and tracker lines come from the config at launch. Each Internal_ call must reach the
	/// plugin with its arguments in order.
	/// </summary>
	[Fact]
	public void SdksStartFromTheConfigAndReportThroughThePlugin()
	{
		Launch();
		Assert.Equal(13, GameworkPaymentMgr.Instance.products.Count);
		Assert.Contains("ad YOMOB sceneid:ad-scene-id", log);
		Assert.Contains("PreloadAdSuccessCallback : ad-app-id", log);
		Assert.Contains("[plugin] SetTrackerUserWithIMEI", log);
		FenleraTGSDKMgr.Instance.Internal_SetTrackerLevel(3);
		FenleraTGSDKMgr.Instance.Internal_OnChargeOnlySuccess("order1", "subscription01", 480, "JPY", 0, "store");
		FenleraTGSDKMgr.Instance.DisposePlugins();
		Assert.Contains("[plugin] SetTrackerLevel 3", log);
		Assert.Contains("[plugin] OnChargeOnlySuccess order1 subscription01 480 JPY 0 store", log);
		Assert.Contains("[plugin] DestroyPlugin", log);
	}

	/// <summary>
	/// Comparing JsonUtility text checks every serialized field at once, the array included, for
	/// one record and for a list.
	/// </summary>
	[Fact]
	public void PlayHistoryRoundTripsEveryField()
	{
		RirekiData saved = new RirekiData() { flower = 4, atane = new[] { 1, 2, 3 }, tane01 = 1, tane02 = 2, hachi = 3, esa = 5, np = 7 };
		saved.Save();
		RirekiData loaded = new RirekiData();
		loaded.Load();
		Assert.Equal(JsonUtility.ToJson(saved), JsonUtility.ToJson(loaded));
		CSVData.rirekiDataList = new List<RirekiData>() { saved, new RirekiData() };
		CSVData.saveRirekiData();
		Assert.Equal(JsonUtility.ToJson(new Serialization<RirekiData>(CSVData.rirekiDataList)), JsonUtility.ToJson(new Serialization<RirekiData>(CSVData.loadRirekiData())));
	}

	/// <summary>
	/// BOMs at both ends must be trimmed, and "null" gives null. Text that is not JSON makes Load
	/// fall back to defaults.
	/// </summary>
	[Fact]
	public void ConfigJsonTrimsBomsAndFallsBackToDefaults()
	{
		FenleraTGSDKMgr.AndroidConfig.QAndroidConfigFile config = new FenleraTGSDKMgr.AndroidConfig.QAndroidConfigFile() { AD_YOMOB_AppID = "app", UseDebugMode = true };
		string json = "\uFEFF" + JsonHelper.Serialize(config) + "\uFEFF";
		config = JsonHelper.Deserialize<FenleraTGSDKMgr.AndroidConfig.QAndroidConfigFile>(json);
		Assert.Equal("app", config.AD_YOMOB_AppID);
		Assert.True(config.UseDebugMode);
		Assert.Null(JsonHelper.Deserialize<FenleraTGSDKMgr.AndroidConfig.QAndroidConfigFile>("null"));
		Assert.Equal("app", FenleraTGSDKMgr.AndroidConfig.Load(json).AD_YOMOB_AppID);
		config = FenleraTGSDKMgr.AndroidConfig.Load("\uFEFFAD_YOMOB_AppID=app");
		Assert.Null(config.AD_YOMOB_AppID);
		Assert.False(config.UseDebugMode);
	}

	[Fact]
	public void ButtonTestLogsButtonOn()
	{
		Launch();
		Get<ButtonTest>().ButtonOn();
		Assert.Contains("ButtonOn", log);
	}
}
