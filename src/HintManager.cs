/*
 * Persistent singleton that, when hints are unlocked, grants three hints and counts
 * hintTimeRemaining down from StaticData.hintTimeLimit once per frame, locking hints again when it
 * reaches zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class HintManager : MonoBehaviour
{
    public static HintManager instance = null;

    [HideInInspector] public float hintTimeRemaining;
    [HideInInspector] public int hintLeft;

    private void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }

        instance = this;

        DontDestroyOnLoad(gameObject);
    }

    public void LaunchTimer()
    {
        if (!StaticData.hintUnlocked)
        {
            return;
        }

        hintLeft = 3;

        StartCoroutine(TimerRunning());
    }

    private IEnumerator TimerRunning()
    {
        float delay = StaticData.hintTimeLimit;
        hintTimeRemaining = delay;

        // Each frame subtracts that frame's deltaTime, so the countdown follows scaled game time.
        while (hintTimeRemaining > 0)
        {
            hintTimeRemaining -= Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }

        StaticData.hintUnlocked = false;
    }
}
