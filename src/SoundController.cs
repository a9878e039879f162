/*
 * Plays audio clips at world positions, either through a supplied AudioSource that is moved and
 * restarted, or through a temporary GameObject holding a fully 3D AudioSource that is destroyed
 * after a set time.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{


    /// <summary>
    /// Serializable so the clip lists, source and pitch bounds appear as one group in the
    /// inspector; Range limits each pitch field to 0–3.
    /// </summary>
    [System.Serializable]
    public class SoundSetting
    {
        public AudioClip[] gunsShootSounds;
        public AudioClip[] exploseSounds;
        public AudioClip[] buttonSounds;
        public AudioSource audioS;

        [Range(0f, 3f)]
        public float pitchMin = 1f;
        [Range(0f, 3f)]
        public float pitchMax = 1.2f;


    }

    [SerializeField]
    public SoundSetting soundSetting;
    public void PlaySound(AudioSource audioS, Vector3 pos,
        AudioClip clip,
        bool randomizePitch = false, float randomPitchMin = 1.0f, float randomPitchMax = 1.0f)
    {
        audioS.clip = clip;

        audioS.transform.position = pos;


        // Without randomizePitch the source keeps whatever pitch it had before this call.
        if (randomizePitch == true)
        {
            audioS.pitch = Random.Range(randomPitchMin, randomPitchMax);

        }
        audioS.Play();
    }

    public void InstantiateClip(Vector3 pos, AudioClip clip, float time = 2.0f, bool randomizePitch = false,
        float randompitchMin = 1.0f, float randompitchMax = 1.0f)
    {

        //make something audio source
        GameObject backgroundAudioSource = new GameObject("one shoot audio");

        //move
        backgroundAudioSource.transform.position = pos;
        //add audiosource in that something audio source
        AudioSource audioSource = backgroundAudioSource.AddComponent<AudioSource>();

        //addaudio source controll

        audioSource.spatialBlend = 1f;
        audioSource.clip = clip;
        if (randomizePitch == true)
        {
            audioSource.pitch = Random.Range(randompitchMin, randompitchMax);
        }

        audioSource.Play();

        // Destroyed after time seconds, default 2, whether or not the clip has finished, so longer
        // clips are cut off.
        Destroy(backgroundAudioSource, time);
    }

}
