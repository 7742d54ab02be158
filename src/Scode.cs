/*
 * showInputCode opens the p_code window, whose codeDelegate starts the CheckCode coroutine;
 * updateInputCode must already have stored the typed text, which CheckCode URL-escapes onto url
 * and sends. An OK reply sets and saves PlayerPrefs k_scode_flag, shows p_kanryou and calls
 * StartZahyou.start2; any other reply shows p_cerror.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Serial code entry: the studio's server checks the code, and only the answer "OK" accepts it.
/// </summary>
public class Scode : MonoBehaviour {

	public static Scode Instance;

	private string url = "http://www.studio.example/scode?code=";
	private string inputCode = string.Empty;

	public void showInputCode() {
		Debug.Log ("Scode showInputCode");
		Window02Zahyou.show (new AlertViewOptions () { type = AlertType.p_code,
			codeDelegate = () => {
				StartCoroutine (CheckCode ());
			}
		});
	}

	public void updateInputCode(string code) {
		inputCode = code;
	}

	private IEnumerator CheckCode() {
		Debug.Log ("Scode CheckCode " + inputCode);
		WWW www = new WWW (url + WWW.EscapeURL (inputCode));
		yield return www;
		if (www.text == "OK") {
			PlayerPrefs.SetInt ("k_scode_flag", 1);
			PlayerPrefs.Save ();
			Window02Zahyou.show (new AlertViewOptions () { type = AlertType.p_kanryou });
			StartZahyou.Instance.start2 ();
		} else {
			Window02Zahyou.show (new AlertViewOptions () { type = AlertType.p_cerror });
		}
	}

	void Awake() {
		Instance = this;
	}
}
