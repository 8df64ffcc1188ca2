/*
 * Keeps one audio object alive across scene loads and plays sounds through AudioSources on fixed
 * child indexes: child 0 for music, child 2 for button clicks and child 3 for level results. The
 * first Awake sets the static _instance, and any later copy destroys its own GameObject. The
 * slider handlers apply a volume and save it to PlayerPrefs, while the set_ methods apply a given
 * value and move the slider without saving.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundManager_Script : MonoBehaviour
{
    public static SoundManager_Script _instance;
    public Slider volumeSilder;
    public Slider musicSilder;

    public AudioClip mmSound, gpSound, buttonClick, levelFail
        , levelComplete, CoinsAddedSound;

    // Use this for initialization
    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }
        else if (_instance != this)
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }

    //settings for on,off sound.
    public void changeVolume()
    {
        // AudioListener.volume is global, so this scales every sound, music included.
        AudioListener.volume = volumeSilder.value;
        PlayerPrefs.SetFloat("savedVolume", volumeSilder.value);
    }

    //settings for on,off music
    public void changeMusic_Vol()
    {
        // Changes only the music source on child 0 and leaves the other children's sources as they
        // are.
        transform.GetChild(0).GetComponent<AudioSource>().volume = musicSilder.value;
        PlayerPrefs.SetFloat("savedMusicVolume", musicSilder.value);
    }

    //this function to set if value changed from 1 page to another
    public void set_AudioListinerVolume(float volume)
    {
        // Writes nothing to PlayerPrefs, so callers can apply loaded values without saving them
        // again.
        AudioListener.volume = volume;
        volumeSilder.value = volume;
    }
    public void set_AudioListinerMusic(float volume)
    {
        transform.GetChild(0).GetComponent<AudioSource>().volume = volume;
        musicSilder.value = volume;
    }
    //child 0 plays the persistent music
    public void playMusic_Sound(AudioClip clip)
    {
        transform.GetChild(0).GetComponent<AudioSource>().clip = clip;
        transform.GetChild(0).GetComponent<AudioSource>().Play();
    }



    public void gp_Sound_Stop()
    {
        transform.GetChild(0).GetComponent<AudioSource>().Stop();
    }
    public void gp_Sound_Resume()
    {
        transform.GetChild(0).GetComponent<AudioSource>().Play();
    }


    public void buttonClickSound()
    {
        transform.GetChild(2).GetComponent<AudioSource>().clip = buttonClick;
        transform.GetChild(2).GetComponent<AudioSource>().Play();
    }
    public void levelFail_Or_CompleteSound(AudioClip clip)
    {
        transform.GetChild(3).GetComponent<AudioSource>().clip = clip;
        transform.GetChild(3).GetComponent<AudioSource>().Play();
    }
    public void Stop_levelFail_Or_CompleteSound()//stop 3 idx as this is for Level complete and L fail
    {
        transform.GetChild(3).GetComponent<AudioSource>().Stop();
    }
}
