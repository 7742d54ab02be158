/*
 * Exposes fronTukareFlag through Instance, set by the latest Awake.
 */
using UnityEngine;

public class RewardZahyou : MonoBehaviour {

	public static RewardZahyou Instance;

	public int fronTukareFlag;

	void Awake() {
		Instance = this;
	}
}
