using UnityEngine;

namespace Core.Utils
{
    /// <summary>
    /// The project's MonoBehaviour base.
    /// </summary>
    public class BaseBehaviour : MonoBehaviour
    {
    }
}
