using UnityEngine;
using System.Collections.Generic;

public class KaShip : MonoBehaviour {

	public static KaShip Instance;

	/// <summary>
	/// A restored subscription01 makes the player premium; the save data is saved either way.
	/// </summary>
	public void RestoreProductsCallback(List<GameStoreProduct> products) {
		Debug.Log ("KaShip RestoreProductsCallback " + products.Count);
		foreach (GameStoreProduct product in products) {
			if (product.id == "subscription01") {
				SaveData.Instance.premiumFlag = 1;
			}
		}
		SaveData.Instance.Save ();
	}

	void Awake() {
		Instance = this;
	}
}
