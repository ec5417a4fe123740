// Stand-in for the Unity engine: cameras, textures, sprites, animation and audio. Unity cannot
// run here, so this plain version lets the game's scripts run: no pixels are drawn and no sound is
// played. Only the members the project calls are here.
using System;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGB24
    }

    public class Texture : Object
    {
        public int width { get; protected set; }

        public int height { get; protected set; }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active;

        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
        }

        public void ReadPixels(Rect source, int destX, int destY)
        {
        }

        public void Apply()
        {
        }
    }

    public class Camera : Behaviour
    {
        public RenderTexture targetTexture;

        public void Render()
        {
        }
    }

    public class Sprite : Object
    {
    }

    public struct AnimatorStateInfo
    {
        private readonly string m_name;

        public AnimatorStateInfo(string name)
        {
            m_name = name;
        }

        /// <summary>
        /// There are no clips here: every state lasts one second.
        /// </summary>
        public float length
        {
            get { return 1f; }
        }

        public bool IsName(string name)
        {
            return m_name == name;
        }
    }

    public class Animator : Behaviour
    {
        private string m_state;

        public void Play(string stateName)
        {
            m_state = stateName;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(m_state);
        }
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Writes the clip's name to the console instead of playing it.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("PlayOneShot: " + clip.name);
        }
    }
}
