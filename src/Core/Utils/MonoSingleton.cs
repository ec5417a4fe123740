using UnityEngine;

namespace Core.Utils
{
    /// <summary>
    /// A MonoBehaviour of which the game keeps one, created on first use.
    /// </summary>
    public class MonoSingleton<T> : BaseBehaviour where T : MonoSingleton<T>, new()
    {
        private static T s_instance;

        /// <summary>
        /// The live one, else a new GameObject with T added.
        /// </summary>
        public static T Instance
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
                return s_instance;
            }
        }
    }
}
