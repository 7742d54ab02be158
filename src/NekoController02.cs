using UnityEngine;
using UnityEngine.UI;

//ビルボード表示時のアニメーション制御
//クリックされたら最前面表示のトグルをオンにする

public class NekoController02 : MonoBehaviour {
    /// <summary>
    /// NekoController02: the last instance to wake wins, same as NekoController.
    /// </summary>
    public static NekoController02 Instance;

    [SerializeField]private GameObject bouns;
    [SerializeField]private Toggle cm;
    private Animator animator;

    /// <summary>
    /// Sets the flag on CMZahyou, unlike NekoController's reward path, which sets it on
    /// RewardZahyou.
    /// </summary>
    public void bouns_PointerDown () {
        Debug.Log ("bouns_PointerDown");
        
        CMZahyou.Instance.fronTukareFlag = 1;

        cm.isOn = true;
    }

    public void startAnimation(){
        bouns.SetActive(true);
        animator.SetBool("run", true);
    }

    public void stopAnimation(){
        // The bonus object is hidden along with the run animation.
        bouns.SetActive(false);
        animator.SetBool("run", false);
    }

    public void animationEnd10 () {
        Debug.Log ("animationEnd10");
    }

    void Awake () {
        animator = GetComponent<Animator> ();

        Instance = this;
    }


    // Start is called before the first frame update
    void Start()
    {
		Debug.Log ("NekoController02 start02");
        // Starts with "run" set to false and the bonus object hidden.
        stopAnimation ();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
