/*
 * Keeps three settings saved in PlayerPrefs and in sync with optional sliders: the attached
 * AudioSource volume (CurVol, default 1), the global AudioListener volume (Sound, default 1) and
 * SmoothMouseLook.smoothSpeed (Sensitivity, default 5). Awake restores each into its slider,
 * Update copies each assigned slider back every frame, and quitting saves all three.
 */
using UnityEngine;
using UnityEngine.UI;
public class VolumeControl : MonoBehaviour {
    public Slider slider;
    public Slider soundSlider;
    public Slider sensitivity;
    // Use this for initialization
    void Awake () {
        GetComponent<AudioSource>().Play();
        if (slider)
        {
            GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("CurVol", 1);
            // The slider takes the restored value so the first Update does not overwrite the saved
            // volume with the slider's own default.
            slider.value = GetComponent<AudioSource>().volume;
        }
        else
        {
            Debug.Log("No Slider Dectected");
        }
        if(soundSlider)
        {
            AudioListener.volume = PlayerPrefs.GetFloat("Sound", 1);
            soundSlider.value = AudioListener.volume;
        }
        if (sensitivity)
        {
            SmoothMouseLook.smoothSpeed= PlayerPrefs.GetFloat("Sensitivity", 5);
            sensitivity.value = SmoothMouseLook.smoothSpeed; 
        }
    }
	
	// Update is called once per frame
	void Update () {
        if (slider)
        {
            // Each control method writes PlayerPrefs every frame; this class calls
            // PlayerPrefs.Save only in OnApplicationQuit.
            VolumControl(slider.value);
        }
        if(soundSlider)
        {
            SoundControl(soundSlider.value);
        }
        if(sensitivity)
        {
            SensitivityControl(sensitivity.value);
        }
    }

    public void VolumControl(float volumControl)
    {
        GetComponent<AudioSource>().volume = volumControl;
        PlayerPrefs.SetFloat("CurVol", volumControl);
    }

    public void SoundControl(float SoundControl)
    {
        AudioListener.volume = SoundControl;
        PlayerPrefs.SetFloat("Sound", SoundControl);
    }


    public void SensitivityControl(float SensitivityControl)
    {
       SmoothMouseLook.smoothSpeed = SensitivityControl;
        PlayerPrefs.SetFloat("Sensitivity", SensitivityControl);
    }

    void OnApplicationQuit()
    {
        PlayerPrefs.SetFloat("CurVol", GetComponent<AudioSource>().volume);
        PlayerPrefs.Save();

        PlayerPrefs.SetFloat("Sound", AudioListener.volume);
        PlayerPrefs.Save();
        PlayerPrefs.SetFloat("Sensitivity", SmoothMouseLook.smoothSpeed);
        PlayerPrefs.Save();
    }
}
