/*
 * Plays background music through one AudioSource, made on its own GameObject at first use and
 * reused after that. Each play loads its clip anew by resource path.
 */
using UnityEngine;

namespace AldaRix.GameEngine.Audio
{
    /// <summary>
    /// The background music: one audio source that plays a clip of the game's resources.
    /// </summary>
    public class BackgroundAudio
    {
        private AudioSource source;

        public AudioSource Source
        {
            get
            {
                // Unity's null test also treats a destroyed source as null, so a new GameObject is
                // made in that case.
                if (source == null)
                    source = new GameObject("BackgroundAudio").AddComponent<AudioSource>();
                return source;
            }
        }

        public void PlayAudio(string file, bool loop, bool is3D = false)
        {
            Source.clip = Resources.Load(file) as AudioClip;
            Source.loop = loop;
            Source.Play();
        }

        public void StopPlay()
        {
            Source.Stop();
        }

        public void play(string url, bool loop)
        {
            PlayAudio(url, loop, false);
        }

        public void stop()
        {
            StopPlay();
        }
    }
}
