/*
 * Runs in the Loading scene: it loads GamePlay, shows interstitial 1 and clears the static
 * GameEvents delegates so that handlers from destroyed objects are not called after the reload.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class loading : MonoBehaviour {
    AsyncOperation async;
	// Use this for initialization
	void Start () {

        
        SceneManager.LoadScene("GamePlay");
        ConsoliAds.Instance.ShowInterstitial(1);
        
        // Static delegates outlive scenes; scripts in the new scene, such as InGameUIScript,
        // subscribe again in their own OnEnable.
        GameEvents.OnGameOver = null;
        GameEvents.OnGameStart = null;
        GameEvents.OnGameRestart = null;
        GameEvents.HomeButtonPressed = null;
        GameEvents.OnPlayerRespawn = null;
        GameEvents.OnGamePause = null;
        GameEvents.OnGameResume = null;
        GameEvents.OnCoinCollect = null;
        GameEvents.OnLevelLoad = null;
        GameEvents.OnGameRestart = null;

        GameEvents.ObjectCreated = null;
    }

    /// <summary>
    /// Loads GamePlay in the background but holds activation until ActivateScene sets
    /// allowSceneActivation.
    /// </summary>
    IEnumerator load()
    {
        async = SceneManager.LoadSceneAsync("GamePlay");
        async.allowSceneActivation = false;
          yield return async;
    }

    public void ActivateScene()
    {
        async.allowSceneActivation = true;
    }
}
