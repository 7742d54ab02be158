/*
 * Copies SaveData's neko_point and sponsor_lv into two labels on every frame; onClick_debug adds
 * 40 to num_t_mata and saves immediately.
 */
using UnityEngine;
using UnityEngine.UI;

public class TopCommonZahyou : MonoBehaviour {
	[SerializeField]
	private Text text_right_25_0_np;
	[SerializeField]
	private Text text_left_25_0_sponsorlv;

	public void onClick_debug(){
		SaveData.Instance.num_t_mata += 40;
		SaveData.Instance.Save ();
	}

	// Use this for initialization
	void Start () {
	}

	private void UpdateUI(){
		text_right_25_0_np.text = SaveData.Instance.neko_point.ToString ();
		text_left_25_0_sponsorlv.text = SaveData.Instance.sponsor_lv.ToString ();
	}

	// Update is called once per frame
	void Update () {
		// Polling each frame lets the labels follow SaveData without any change notification.
		UpdateUI ();

	}
}
