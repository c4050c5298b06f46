/*
 * Plays the splash movie, then an optional intro panel, waits for the audio mixer to load, opens
 * the main menu and button hints, and closes itself. A single coroutine, started from Start after
 * the RawImage and AudioSource on the child named "Splash" are found, runs these stages in order.
 * A click, Escape or Space skips any stage that waits.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using HoneyFramework;


public class Splash2 : Panel
{
    enum State { PrepareSplash, PlayingSplash, PrepareIntro, PlayingIntro, Finished }
    private MovieTexture movie;

    RawImage videoSplash;

    AudioSource audioSplash;

    public override void Start()
    {
        base.Start();
        videoSplash = GameObjectUtils.FindByNameGetComponent<RawImage>(gameObject, "Splash");
        audioSplash = GameObjectUtils.FindByNameGetComponent<AudioSource>(gameObject, "Splash");
        StartCoroutine(CustomUpdate());
    }

    /// <summary>
    /// No yield lies between the two movie loops, so a key press that ends the wait for the movie
    /// to load also ends playback in that same frame.
    /// </summary>
    System.Collections.IEnumerator CustomUpdate()
    {
        MovieTexture mt = (videoSplash.mainTexture as MovieTexture);
        if (mt != null)
        {
            while (!mt.isReadyToPlay)
            {
                if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Space))
                {
                    break;
                }
                yield return null;
            }
            mt.Play();

            if (audioSplash != null)
            {
                // The volume is the saved music slider value, or 1 when none is saved, times 0.7;
                // for example, 0.5 gives 0.35.
                float musicMaster = 0;
                if (!PlayerPrefs.HasKey(SettingsScreen.SettingsFloat.MusicSlider.ToString()))
                    musicMaster = 1f;
                else
                    musicMaster = PlayerPrefs.GetFloat(SettingsScreen.SettingsFloat.MusicSlider.ToString());

                audioSplash.volume = musicMaster * .7f;
            }

            while (mt.isPlaying)
            {
                if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Space))
                {
                    break;
                }
                yield return null;
            }
        }

        if (audioSplash != null)
            audioSplash.Stop();

        // The splash is hidden even when its texture is not a MovieTexture.
        videoSplash.gameObject.SetActive(false);

        if (SettingsScreen.GetBool(SettingsScreen.SettingsBool.PlayIntro.ToString()))
        {
            Panel panelIntro = GUIManager.OpenPanel(GUIManager.Panels.Intro, GUIManager.UILayer.LayerScreens);
            panelIntro.IgnoreAnimatorForOpenClose();
            // Waiting one frame clears the input-down flags, so the press that skipped the movie
            // in this frame does not also skip the intro at once.
            yield return null;
            while (GUIManager.IsOpen(GUIManager.Panels.Intro))
            {
                if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Space))
                {
                    break;
                }
                yield return null;
            }
        }

        MHMixer.Initialize();
        // The menu opens only once the mixer reports a loading stage of at least 1; this wait
        // cannot be skipped.
        while (MHMixer.GetLoadingStage() < 1)
        {
            yield return null;
        }

        GUIManager.OpenPanel(GUIManager.Panels.MainMenu, GUIManager.UILayer.LayerScreens);
        GUIManager.OpenPanel(GUIManager.Panels.ButtonHint, GUIManager.UILayer.LayerHelp);

        ClosePanel();
        // An intro skipped by a key press is still open at this point, so it is closed here along
        // with the splash.
        Panel intro = GUIManager.GetIfOpen(GUIManager.Panels.Intro);
        if (intro != null)
        {
            intro.ClosePanel();
        }
    }
}
