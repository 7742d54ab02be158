/*
 * Other code calls the static show with an AlertViewOptions, which passes it to updateUI on the
 * shared Instance; that copies the three callbacks and activates the panel named by the type. Each
 * button plays a sound first, then runs its stored callback if one is set: the two back buttons
 * use modoruDelegate, and the others use dougaDelegate or codeDelegate. Instance is assigned in
 * Start, so show must not be called before that Start has run.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shared popup with five mutually exclusive panels; every button closes all of them before running
/// its callback, so the callback can open the next one.
/// </summary>
public class Window02Zahyou : MonoBehaviour {

	public static Window02Zahyou Instance;

	[SerializeField]
	public GameObject p_bonus;
	[SerializeField]
	public GameObject p_shoplvup;
	[SerializeField]
	public GameObject p_kanryou;
	[SerializeField]
	public GameObject p_code;
	[SerializeField]
	public GameObject p_cerror;

	/// <summary>
	/// Replaced on every updateUI call, so a button runs the callbacks from the most recent show.
	/// </summary>
	public System.Action modoruDelegate;
	public System.Action dougaDelegate;
	public System.Action codeDelegate;

	public static void show(AlertViewOptions optin) {
		Debug.Log ("Window02Zahyou show " + optin.type);
		Instance.updateUI (optin);
	}

	public void updateUI(AlertViewOptions optin) {
		Debug.Log ("Window02Zahyou updateUI " + optin.type);
		modoruDelegate = optin.modoruDelegate;
		dougaDelegate = optin.dougaDelegate;
		codeDelegate = optin.codeDelegate;
		// A type matching none of these cases leaves every panel as it was, while the callbacks
		// are still replaced.
		switch (optin.type) {
		case AlertType.p_bonus:
			p_bonus.SetActive (true);
			p_shoplvup.SetActive (false);
			p_kanryou.SetActive (false);
			p_code.SetActive (false);
			p_cerror.SetActive (false);
			break;
		case AlertType.p_shoplvup:
			p_bonus.SetActive (false);
			p_shoplvup.SetActive (true);
			p_kanryou.SetActive (false);
			p_code.SetActive (false);
			p_cerror.SetActive (false);
			break;
		case AlertType.p_kanryou:
			p_bonus.SetActive (false);
			p_shoplvup.SetActive (false);
			p_kanryou.SetActive (true);
			p_code.SetActive (false);
			p_cerror.SetActive (false);
			break;
		case AlertType.p_code:
			p_bonus.SetActive (false);
			p_shoplvup.SetActive (false);
			p_kanryou.SetActive (false);
			p_code.SetActive (true);
			p_cerror.SetActive (false);
			break;
		case AlertType.p_cerror:
			Debug.Log ("Window02Zahyou updateUI p_cerror");
			p_bonus.SetActive (false);
			p_shoplvup.SetActive (false);
			p_kanryou.SetActive (false);
			p_code.SetActive (false);
			p_cerror.SetActive (true);
			break;
		}
	}

	public void onClick_button_bonusback(){
		Debug.Log ("Window02Zahyou onClick_button_bonusback");

		SoundController.Instance.play_pirori ();

		close ();

		// The options may leave any callback unset; in that case the press just plays the sound
		// and hides the panels.
		if (modoruDelegate != null) {
			modoruDelegate ();
		}
	}

	public void onClick_button_modoru(){
		Debug.Log ("Window02Zahyou onClick_button_modoru");

		SoundController.Instance.play_pirori ();

		close ();

		if (modoruDelegate != null) {
			modoruDelegate ();
		}

    }

    public void onClick_button_douga()
    {
        Debug.Log("Window02Zahyou onClick_button_douga");

        SoundController.Instance.play_pirori();

        close();

        if (dougaDelegate != null)
        {
            dougaDelegate();
        }

    }

    public void onClick_button_code()
    {
        Debug.Log("Window02Zahyou onClick_button_code");

        SoundController.Instance.play_pirori();

        close();

        if (codeDelegate != null)
        {
            codeDelegate();
        }

    }

    /// <summary>
    /// Touches no callbacks, so they stay set until the next updateUI.
    /// </summary>
    private void close() {
		p_bonus.SetActive (false);
		p_shoplvup.SetActive (false);
		p_kanryou.SetActive (false);
		p_code.SetActive (false);
		p_cerror.SetActive (false);
	}

	// Use this for initialization
	void Start () {
		Instance = this;
		// All panels stay hidden until the first show call.
		p_bonus.SetActive (false);
		p_shoplvup.SetActive (false);
		p_kanryou.SetActive (false);
		p_code.SetActive (false);
		p_cerror.SetActive (false);
	}

	// Update is called once per frame
	void Update () {
	}
}
