using UnityEngine;
using DG.Tweening;

/// <summary>
/// Two cubes loop back and forth by (-2, 2, 0) in one second each way; cubeB shows the same move
/// built from a getter and setter.
/// </summary>
public class Basics : MonoBehaviour {
	public Transform cubeA, cubeB;
    // Use this for initialization
    void Start () {
        // Initialise DoTween
        DOTween.Init(false, true, LogBehaviour.ErrorsOnly);

        // Basic relative movement
        cubeA.DOMove(new Vector3(-2, 2, 0), 1).SetRelative().SetLoops(-1, LoopType.Yoyo);

        // Basic usage of DoTween.To
        DOTween.To(() => cubeB.position, x=> cubeB.position = x, new Vector3(-2, 2, 0), 1).SetRelative().SetLoops(-1, LoopType.Yoyo);
	}
}
