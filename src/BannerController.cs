using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the first banner of CSVData.bunnerDataList once StartZahyou has downloaded them all.
/// </summary>
public class BannerController : MonoBehaviour {

	public static BannerController Instance;

	[SerializeField]
	private RawImage banner;

	public void Init() {
		Debug.Log ("BannerController Init");
		banner.texture = CSVData.bunnerDataList [0].tex;
	}

	public void onClick_banner() {
		Application.OpenURL (CSVData.bunnerDataList [0].url);
	}

	void Awake() {
		Instance = this;
	}
}
