using UnityEngine;
using UnityEngine.UI;

public class TopZahyou : MonoBehaviour {
	[SerializeField]
	private Text text_right_25_0_np;
	[SerializeField]
	private Text text_left_25_0_sponsorlv;

	// Use this for initialization
	void Start () {
	}

	/// <summary>
	/// Same refresh as TopCommonZahyou, which writes the same two counters to its own labels.
	/// </summary>
	private void UpdateUI(){
		text_right_25_0_np.text = SaveData.Instance.neko_point.ToString ();
		text_left_25_0_sponsorlv.text = SaveData.Instance.sponsor_lv.ToString ();
	}

	// Update is called once per frame
	void Update () {
		// Polling each frame keeps the labels in step with SaveData.
		UpdateUI ();

	}
}
