/*
 * Shows a splash panel while the main scene loads in the background. Update switches scenes only
 * once the load reaches 0.8 progress and the fade sequence has finished, then fades Panel1 and
 * lets the scene activate.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PrealoadScene : MonoBehaviour
{
    public string MainSceneName = "s_game";

    AsyncOperation mAsyncOperation;

    public CanvasGroup Panel0, Panel1;

    bool isTweenCompleted;
    bool callFadeScene;

	void Start ()
    {

        Panel0.alpha = 0;
        Panel1.alpha = 0;

        // Panel0 fades in over 1 second, stays visible for 2 more (a fade from 1 to 1), then fades
        // out in 0.5 seconds, so the flag is set about 3.5 seconds after Start.
        Sequence mySequence = DOTween.Sequence();
        mySequence.Append(Panel0.DOFade(1, 1));
        mySequence.Append(Panel0.DOFade(1, 2));
        mySequence.Append(Panel0.DOFade(0, 0.5f));
		mySequence.AppendCallback(()=>
		{
			isTweenCompleted = true;
		});
        
        StartCoroutine(LoadSceneAsync());
    }

    void Update()
    {
        if (mAsyncOperation != null)
        {
            // While activation is held back, progress stops below 1, so a threshold is used here
            // instead of isDone; callFadeScene keeps this branch from running twice.
            if (mAsyncOperation.progress >= 0.8 && callFadeScene == false && isTweenCompleted == true)
            {
                callFadeScene = true;

                Panel1.DOFade(0, 0.5f).OnComplete(()=> 
                {
                    mAsyncOperation.allowSceneActivation = true;
                });
            }

        }

    }

    IEnumerator LoadSceneAsync()
    {
        yield return new WaitForEndOfFrame();

        mAsyncOperation = SceneManager.LoadSceneAsync(MainSceneName, LoadSceneMode.Single);

        // Keeps the loaded scene from replacing this one until Update allows it.
        mAsyncOperation.allowSceneActivation = false;

        while (!mAsyncOperation.isDone && mAsyncOperation.progress < 0.8f)
        {
            yield return mAsyncOperation;
        }
    }
}
