using Core.Utils;
using UnityEngine;

namespace Core.Audio
{
    /// <summary>
    /// Plays the game's sound effects, whose clips are in Resources/Audio.
    /// </summary>
    public class AudioManager : MonoSingleton<AudioManager>
    {
        private const string CLIP_FOLDER = "Audio/";

        private AudioSource m_audioSource;

        void Awake()
        {
            // One source per manager; PlayOneShot lets clips overlap on it.
            m_audioSource = gameObject.AddComponent<AudioSource>();
        }

        public void PlayOneShot(string clipName)
        {
            AudioClip clip = Resources.Load<AudioClip>(CLIP_FOLDER + clipName);
            // A missing clip only logs a warning and plays nothing.
            if (clip == null)
            {
                Debug.LogWarning("No audio clip " + clipName);
                return;
            }
            m_audioSource.PlayOneShot(clip);
        }
    }
}
