using UnityEngine;

namespace Core.AssetDownload
{
    /// <summary>
    /// Base class of the prefabs that are downloaded rather than shipped with the game.
    /// </summary>
    public class DownloadedAsset : MonoBehaviour
    {
    }
}
