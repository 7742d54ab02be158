using UnityEngine;

/// <summary>
/// The bonus balloon: fuusenActive makes the tree float (clips 10 and 11).
/// </summary>
public class Fuusen : MonoBehaviour {

	public static Fuusen Instance;

	public bool fuusenFlag;
	public bool fuusenActive;

	void Awake() {
		Instance = this;
	}
}
