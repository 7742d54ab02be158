/*
 * Drives an animated character by writing the Animator's integer "astate" parameter, and swaps
 * flower and pot sprites loaded from Resources according to a SaibaiZahyou02.State. setState
 * stores its arguments, restarts the two flower animators, clears every repeat counter and picks a
 * starting clip. Each animationEndNN method, when invoked, counts repeats of its clip and after
 * enough of them moves to the next clip. Tap handlers play clips 8 and 9, and the bonus handler
 * opens an alert whose video option shows an ad. Both ad outcomes clear the Fuusen flags and
 * replay the stored state through setState.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class NekoController : MonoBehaviour {
    /// <summary>
    /// Assigned in Awake, so it holds the most recently awakened instance.
    /// </summary>
    public static NekoController Instance;


    /// <summary>
    /// Cached in Awake; startAnimation only sets its "astate" integer, and the Animator
    /// controller's transitions decide which clip that plays.
    /// </summary>
    private Animator animator;
    [SerializeField]private Animator animator_f01;
    [SerializeField]private Animator animator_f02;

    /// <summary>
    /// countN counts how many times clip N has ended; a counter is zeroed by clearCount or just
    /// before its clip starts.
    /// </summary>
    int count1;
    int count2;
    int count3;
    int count4;
    int count5;
    int count6;
    int count7;
    int count8;
    int count9;
    int count10;

    /// <summary>
    /// Last state given to setState; animationEnd02, 04 and 09 branch on it, while the tap handlers
    /// check SaveData.Instance.state instead.
    /// </summary>
    SaibaiZahyou02.State state;

    [SerializeField]private Image flower001_01;
    [SerializeField]private Image flower001_02;
    [SerializeField]private Image anime01_01;

    [SerializeField]private Image hachi_011;
    [SerializeField]private Image hachi_012;

    [SerializeField] private GameObject bouns;

    /// <summary>
    /// The last three setState arguments, replayed by the parameterless setState, bouns_PointerDown
    /// and both ad callbacks.
    /// </summary>
    int _flowerIndex;
    int _Khachi;
    SaibaiZahyou02.State _s;


    static System.Action br;

    public void bounsSetActive(bool b){
        bouns.SetActive(b);
    }

    /// <summary>
    /// The first callback runs OnFinishedPlaying and the second runs OnFailedPlaying.
    /// </summary>
    void dougaStart(){
			UnityEngine.Debug.Log ("dougaStart");

			FenleraTGSDKMgr.Instance.TGSDK_ShowAd (()=>{			// 動画表示完了（報酬取得可能）
				OnFinishedPlaying();
			},
				()=>{
					OnFailedPlaying ();
				}			// 動画非表示（CPA未達成）
			);
    }

    /// <summary>
    /// Both Fuusen flags are cleared before setState, so it starts clip 1 or 2 rather than clip 10.
    /// </summary>
    public void bouns_PointerDown () {
        Debug.Log ("bouns_PointerDown");

        Fuusen.Instance.fuusenFlag=false;
        Fuusen.Instance.fuusenActive=false;
        setState(_s ,_flowerIndex,_Khachi);


						// The return delegate only plays a sound; the video delegate starts the
						// ad.
						Window02Zahyou.show(
							new AlertViewOptions() { type = AlertType.p_bonus,

								modoruDelegate = () => {
                                    Debug.Log ("modoruDelegate");
                                    SoundController.Instance.play_pirori();
								},

		                    dougaDelegate =  () => {
		                    	Debug.Log ("dougaDelegate");

								dougaStart();

		                   }

							});

    }

    public void fukipng_PointerDown (  ) {
        Debug.Log ("fukipng_PointerDown");
    }

		public void fuki_PointerDown () {
			Debug.Log ("fuki_PointerDown");
			SaibaiZahyou02.Instance.onClick_neko();
		}

		public void fuki_PointerUp () {
		}



	public void pi_PointerDown (PointerEventData data) {
		Debug.Log ("pi_PointerDown"+data.position);
		SoundController.Instance.play_pi();
	}

	public void pi_PointerUp (  ) {
	}
	//20210927
	//木のタップで「よいしょ」
	public void neko_PointerDown () {
        Debug.Log ("neko_PointerDown");

		// Taps are ignored in s_tukare and s_kareta, so clip 7 set for those states is not
		// replaced.
		if(SaveData.Instance.state!=SaibaiZahyou02.State.s_tukare && SaveData.Instance.state!=SaibaiZahyou02.State.s_kareta){
			count8=0;
			startAnimation( 8 );			
		}

	}

//20210927
//木タップ終わり。通常状態へ
public void neko_PointerUp () {
	UnityEngine.Debug.Log ("neko_PointerUp");

	// Clip 9's end handler returns the cycle to clip 2 or clip 1.
	if(SaveData.Instance.state!=SaibaiZahyou02.State.s_tukare && SaveData.Instance.state!=SaibaiZahyou02.State.s_kareta){
		SaibaiZahyou02.Instance.onClick_neko();
		count9=0;
		startAnimation( 9 );		
	}
}



void clearCount(){
			count1=0;
			count2=0;
			count3=0;
			count4=0;
			count5=0;
			count6=0;
			count7=0;
			count8=0;
			count9=0;
			count10=0;

}



	public void setState () {
		setState (_s,_flowerIndex,_Khachi);

	}

	/// <summary>
	/// Arguments are stored first so later replays use them; a state with no case below keeps its
	/// old sprites and clip.
	/// </summary>
	public void setState ( SaibaiZahyou02.State s,int flowerIndex,int Khachi) {
		_s=s;
		_flowerIndex=flowerIndex;
		_Khachi=Khachi;

		animator_f01.Play("flower001_01@01",0,0);
		animator_f02.Play("flower001_02@01",0,0);
		state = s;

		clearCount();

		switch ( s ) {
			case SaibaiZahyou02.State.s_idle:
				{

					// D3 pads to three digits, so 0 gives "PNG/flower000_01".
					string fi01 = string.Format("PNG/flower{0:D3}_01",(int)0);
					string fi02 = string.Format("PNG/flower{0:D3}_02",(int)0);
					Sprite sp1= Resources.Load<Sprite>(fi02);
					Sprite sp2= Resources.Load<Sprite>(fi02);
					flower001_01.sprite = sp1;
					flower001_02.sprite = sp2;


					// D1 inserts the pot number unpadded: 1 gives "PNG/hachi_011", while 12 would
					// give "PNG/hachi_0121".
					string hi01 = string.Format("PNG/hachi_0{0:D1}1",(int)1);
					string hi02 = string.Format("PNG/hachi_0{0:D1}2",(int)1);
					Sprite sp11= Resources.Load<Sprite>(hi01);
					Sprite sp22= Resources.Load<Sprite>(hi02);
					hachi_011.sprite = sp11;
					hachi_012.sprite = sp22;

					// With Fuusen active, clip 10 starts, which alternates with clip 11 instead of
					// the normal cycle.
					if(!Fuusen.Instance.fuusenActive){
				  		startAnimation( 1 );
					}else{
						startAnimation( 10 );
					}

				}
				break;

			case SaibaiZahyou02.State.s_saibai:{


	  				string fi01 = string.Format("PNG/flower{0:D3}_01",(int)0);
					string fi02 = string.Format("PNG/flower{0:D3}_02",(int)0);
					Sprite sp1= Resources.Load<Sprite>(fi01);
					Sprite sp2= Resources.Load<Sprite>(fi02);
					flower001_01.sprite = sp1;
					flower001_02.sprite = sp2;

					// Only the s_saibai and harvest cases use Khachi; the other states use pot 1.
					string hi01 = string.Format("PNG/hachi_0{0:D1}1",(int)Khachi);
					string hi02 = string.Format("PNG/hachi_0{0:D1}2",(int)Khachi);
					Sprite sp11= Resources.Load<Sprite>(hi01);
					Sprite sp22= Resources.Load<Sprite>(hi02);
					hachi_011.sprite = sp11;
					hachi_012.sprite = sp22;

					if(!Fuusen.Instance.fuusenActive){
				  		startAnimation( 1 );
					}else{
						startAnimation( 10 );
					}
				}		
				break;

			// Both harvest states share this case; flowerIndex 2 loads "PNG/flower003_01", and the
			// normal starting clip is 2.
			case SaibaiZahyou02.State.s_syuukakku:
			case SaibaiZahyou02.State.s_syuuanime:
				{
					//ここのスプライトから

		  				string fi01 = string.Format("PNG/flower{0:D3}_01",(int)(flowerIndex+1));
						string fi02 = string.Format("PNG/flower{0:D3}_02",(int)(flowerIndex+1));
						Sprite sp1= Resources.Load<Sprite>(fi01);
						Sprite sp2= Resources.Load<Sprite>(fi02);
						flower001_01.sprite = sp1;
						flower001_02.sprite = sp2;

						string hi01 = string.Format("PNG/hachi_0{0:D1}1",(int)Khachi);
						string hi02 = string.Format("PNG/hachi_0{0:D1}2",(int)Khachi);
						Sprite sp11= Resources.Load<Sprite>(hi01);
						Sprite sp22= Resources.Load<Sprite>(hi02);
						hachi_011.sprite = sp11;
						hachi_012.sprite = sp22;

						//ここのスプライトまで


					if(!Fuusen.Instance.fuusenActive){
			  			startAnimation(2);
					}else{
						startAnimation( 10 );
					}
				}
				break;

			// Starts clip 7 whatever the Fuusen flag; animationEnd07 does nothing, so clip 7
			// remains until setState runs again.
			case SaibaiZahyou02.State.s_tukare:
				{

					string fi01 = string.Format("PNG/flower{0:D3}_01",(int)0);
					string fi02 = string.Format("PNG/flower{0:D3}_02",(int)0);
					Sprite sp1= Resources.Load<Sprite>(fi02);
					Sprite sp2= Resources.Load<Sprite>(fi02);
					flower001_01.sprite = sp1;
					flower001_02.sprite = sp2;


					string hi01 = string.Format("PNG/hachi_0{0:D1}1",(int)1);
					string hi02 = string.Format("PNG/hachi_0{0:D1}2",(int)1);
					Sprite sp11= Resources.Load<Sprite>(hi01);
					Sprite sp22= Resources.Load<Sprite>(hi02);
					hachi_011.sprite = sp11;
					hachi_012.sprite = sp22;



		  			startAnimation(7);
				}
				break;
			case SaibaiZahyou02.State.s_kareta:
				{

					//枯れた
					string fi01 = string.Format("PNG/flower{0:D3}_01",(int)0);
					string fi02 = string.Format("PNG/flower{0:D3}_02",(int)0);
					Sprite sp1= Resources.Load<Sprite>(fi02);
					Sprite sp2= Resources.Load<Sprite>(fi02);
					flower001_01.sprite = sp1;
					flower001_02.sprite = sp2;

					string hi01 = string.Format("PNG/hachi_0{0:D1}1",(int)1);
					string hi02 = string.Format("PNG/hachi_0{0:D1}2",(int)1);
					Sprite sp11= Resources.Load<Sprite>(hi01);
					Sprite sp22= Resources.Load<Sprite>(hi02);
					hachi_011.sprite = sp11;
					hachi_012.sprite = sp22;


		  			startAnimation(7);
				}
				break;
		}
	}

    //1ねんてぇーん
    public void animationEnd01 () {
        // Clip 1 ends six times, then moves to clip 2 on its seventh end.
        count1++;
        if(count1 > 6 ){
			count2=0;
			startAnimation(2);
        }
        
		}

    //2ゆらゆら
    public void animationEnd02 () {
        // On the fourth end, s_idle goes to clip 3, s_saibai to 4, s_syuukakku to 5; any other
        // state keeps repeating clip 2.
        count2++;
        if(count2 > 3 ){
			if(state==SaibaiZahyou02.State.s_idle){
				count3=0;
				startAnimation(3);
			}else if(state==SaibaiZahyou02.State.s_saibai){
				count4=0;
				startAnimation(4);
		
			}else if(state==SaibaiZahyou02.State.s_syuukakku){
				//実が落ちる
				count5=0;
				startAnimation(5);

			}
        }
        
		}

    //3メトレッツァ
    public void animationEnd03 () {
        // The fourth end moves to clip 4.
        count3++;
        if(count3 > 3 ){
			count4=0;
			startAnimation(4);
        }
        
		}

    //4スマイル
    public void animationEnd04 () {
        // The second end returns s_idle to clip 1, closing its cycle 1(×7), 2(×4), 3(×4), 4(×2);
        // other states go to clip 6.
        count4++;
        if(count4 > 1 ){
			if(state==SaibaiZahyou02.State.s_idle){
				count1=0;
				startAnimation(1);
			}else{
				count6=0;
				startAnimation(6);
			}

		      
        }
        
		}

    //5実が落ちる
    public void animationEnd05 () {
        // The seventh end returns to clip 2.
        count5++;
        if(count5 > 6 ){
			count2=0;
			startAnimation(2);
        }
        
		}
    
	//6実がゆれる
    public void animationEnd06 () {
        // The seventh end returns to clip 1.
        count6++;
        if(count6 > 6 ){
			count1=0;
			startAnimation(1);
        }
        
		}
    
	//7枯れる
    public void animationEnd07 () {
		//枯れた状態で処理を止める
		}
		//8よいしょ前
    public void animationEnd08 () {
		}

		//20210927よいしょ後
    public void animationEnd09 () {
        // count9 is above 0 on the first end, so clip 9 plays once.
        count9++;
        if(count9 >0 ){
			if(state==SaibaiZahyou02.State.s_syuukakku){
				//実が落ちてる状態でよいしょかいされた
				count2=0;
				startAnimation(2);	
			}else{
				//木が育成中の状態でよいしょされた
				count1=0;
				startAnimation(1);						
			}

        }

		}

		//フワフワ開始
   public void animationEnd10 () {
			// Clips 10 and 11 alternate with no counter until setState runs with fuusenActive
			// false.
			startAnimation(11);
    }


    public void animationEnd11 () {
			startAnimation(10);
    }

    /// <summary>
    /// Awake runs before any Start, so Instance and animator are ready for other components.
    /// </summary>
    void Awake () {
        animator = GetComponent<Animator> ();

        Instance = this;
    }



    void startAnimation(int no){
        animator.SetInteger("astate", no);
    }
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Sets the RewardZahyou flag and calls CMZahyou.leveUp before clearing the Fuusen flags and
    /// replaying the stored state.
    /// </summary>
    private void OnFinishedPlaying() {
		UnityEngine.Debug.Log ("finishedPlayingDelegate");
		RewardZahyou.Instance.fronTukareFlag=1;
    	CMZahyou.Instance.leveUp();
		Fuusen.Instance.fuusenFlag=false;
        Fuusen.Instance.fuusenActive=false;
        setState(_s ,_flowerIndex,_Khachi);
    }

	/// <summary>
	/// Same flag clearing and replay as a finished ad, without the reward steps.
	/// </summary>
	private void OnFailedPlaying() {
		UnityEngine.Debug.Log ("failedPlayingDelegate");
		Fuusen.Instance.fuusenFlag=false;
        Fuusen.Instance.fuusenActive=false;
        setState(_s ,_flowerIndex,_Khachi);

	}

}
