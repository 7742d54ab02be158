/*
 * onClick_npshop shows only p_npshop and requests a purchase restore whose result goes to KaShip,
 * while onClick_kakin shows both panels. SetActive reads whether the object is active: if so it
 * locks tgl and opens the kakin layout once when fronTukareFlag is 1, otherwise it unlocks tgl.
 * Start hides the whole object; Instance, set in Awake, stays usable afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopZahyou : MonoBehaviour {
	public static ShopZahyou Instance;

	[SerializeField]
	private GameObject p_npshop;
	[SerializeField]
	private GameObject p_kakin;

	[SerializeField]
	private Toggle tgl;

	public int fronTukareFlag;

	public void SetActive() {
		Debug.Log ("ShopZahyou SetActive");
		if (this.gameObject.activeSelf) {
			Debug.Log ("Active");

			tgl.interactable = false;
			Debug.Log ("fronTukareFlag=" + fronTukareFlag);
			if (fronTukareFlag == 1) {
				// Cleared before opening, so later SetActive calls skip the jump.
				fronTukareFlag = 0;
				onClick_kakin ();
			}
		} else {
			tgl.interactable = true;
		}
	}

	public void onClick_npshop(){
		SoundController.Instance.play_pi ();
		p_npshop.SetActive(true);
		p_kakin.SetActive(false);
		Debug.Log("Call RestoreProducts");
		GameworkPaymentMgr.Instance.RestorePurchases( p =>
			KaShip.Instance.RestoreProductsCallback(p)
		);
	}

	public void onClick_kakin(){
		SoundController.Instance.play_pi ();
		p_npshop.SetActive(true);
		p_kakin.SetActive(true);
	}

	void Awake(){
		Instance = this;

	}

	// Use this for initialization
	void Start () {
		this.gameObject.SetActive (false);
		p_npshop.SetActive (true);
		p_kakin.SetActive(false);
	}

	// Update is called once per frame
	void Update () {

	}
}
