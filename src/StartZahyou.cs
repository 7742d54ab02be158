/*
 * Drives the start screen: a saved flag decides whether the code button shows, restore and code
 * presses are forwarded, and info opens a web page. Start also downloads a banner CSV, fetches one
 * icon per entry in CSVData.bunnerDataList, and initialises BannerController once every fetch has
 * finished.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class StartZahyou : MonoBehaviour {

	[SerializeField]
	private GameObject button_code;
	[SerializeField]
	private GameObject button_restore;

	private string	url = "http://www.studio.example/%e3%82%a2%e3%83%97%e3%83%aa%e5%88%a9%e7%94%a8%e8%a6%8f%e7%b4%84";

	static public StartZahyou Instance;

	private Button button_code_button;
	private Image button_code_image;
	private int count;

    public void onClick_restore(){
		Debug.Log ("StartZahyou onClick_restore");
		GameworkPaymentMgr.Instance.RestorePurchases( p =>
			KaShip.Instance.RestoreProductsCallback(p)
		);
	}

	public void onClick_code(){
		Debug.Log ("StartZahyou onClick_code");
		Scode.Instance.showInputCode ();
	}

	public void onClick_start(){
		this.gameObject.SetActive (false);
	}

	public void onClick_info() {
		Link (url);
	}

	public void Link(string url){
		Application.OpenURL(url);
	}

	private IEnumerator GetCSV() {
		Debug.Log ("GetCSV");
		Debug.Log ("GetCSV UNITY_ANDROID");
		string url = "http://banner.studio.example/banner/neko_bachi/banner_android.csv";
		Debug.Log ("url=" + url);
		WWW www = new WWW(url);
		// Yield suspends the coroutine until the request finishes, so the text is only read
		// afterwards.
		yield return www;
		string text = www.text;
		CSVRead.ReadBunner (text);
		GetBannerALL ();
	}

	/// <summary>
	/// CSVから全部取り出す
	/// </summary>
	private void GetBannerALL(){
		Debug.Log ("GetBannerALL");
		// The downloads run side by side; with an empty list none start, and BannerController.Init
		// is not reached from here.
		for (int i = 0; i < CSVData.bunnerDataList.Count; i++) {

			string judge_url = CSVData.bunnerDataList [i].url;
			StartCoroutine(GetBunner (CSVData.bunnerDataList [i]));

		}
	}

	private IEnumerator StartImageDownLoader() {
		Debug.Log ("StartImageDownLoader Start");
		string url = "http://banner.studio.example/banner/neko_bachi/banner_theia.png";
		WWW www = new WWW(url);
		yield return www;
	}

	private IEnumerator GetBunner(BunnerData data) {
		Debug.Log ("GetBunner " + data.banner_icon);
		string url = "http://banner.studio.example/banner/neko_bachi/" + data.banner_icon;
		Debug.Log ("url=" + url);
		WWW www = new WWW(url);
		yield return www;
		data.tex = www.textureNonReadable;
		// count rises after each request finishes, whether or not it succeeded; with 3 entries,
		// Init runs when the third one finishes, in whatever order they complete.
		count++;
		if( count >= CSVData.bunnerDataList.Count ) {
			BannerController.Instance.Init ();
		}
	}

	public void start2() {
		// A saved k_scode_flag of 0, which is also the default when unset, shows the code button;
		// any other value hides it.
		int jud = PlayerPrefs.GetInt ("k_scode_flag", 0);
		if (jud==0) {
			button_code.SetActive (true);
		} else {
			button_code.SetActive (false);
		}
		button_restore.SetActive (false);
		this.gameObject.SetActive(true);
    }


	void Awake() {
		Debug.Log ("StartZahyou Awake");
		Instance = this;
	}

	// Use this for initialization
	void Start () {
		Debug.Log ("StartZahyou Start");
		// Must be zero before any download starts, because GetBunner compares it with the list
		// size.
		count = 0;
		StartCoroutine (GetCSV ());

		int jud = PlayerPrefs.GetInt ("k_scode_flag",0);
		if (jud==0) {
			button_code.SetActive (true);
		} else {
			button_code.SetActive (false);
		}
		button_restore.SetActive (false);

	}

	// Update is called once per frame
	void Update () {

	}
}
