using UnityEngine;
using DG.Tweening;

public class Sequences : MonoBehaviour {
	public Transform target;

	void Start() {
      
        // DOTween.Sequence allows us to create complex animation sequences and control them with ease.

        // Append    - Are added at the end of the sequence.
        // Join      - Are played at the same time as the tween that precedes them.
        // Insert    - Are played at a specified time.
        
        Sequence sequence = DOTween.Sequence();
        // Rise and turn run together for the first second, then the Y scale takes the second, so
        // Duration() is 2 when the X move is inserted.
        sequence.Append(target.DOMoveY(2, 1));
        sequence.Join(target.DORotate(new Vector3(0, 135, 0), 1));
        sequence.Append(target.DOScaleY(0.2f, 1));
        // Inserted at 0 with the length read now, the X move spans the whole sequence; tweens
        // appended after this line would not be covered.
        sequence.Insert(0, target.DOMoveX(4, sequence.Duration()).SetRelative());

        // .SetLoops(n, type) to set the loop iterations count and type for the tween/sequence
        // LoopType.Yoyo to play the sequence back and forth
        sequence.SetLoops(4, LoopType.Yoyo);
        
    }
}
