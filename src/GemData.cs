using Core.Utils;
using UnityEngine;

/// <summary>
/// A gem to catch, with its images in the collection.
/// </summary>
public class GemData : ScriptableObject
{
    public string gemID;

    public Sprite seenImage;

    public Sprite unseenImage;

    public Sprite goldImage;

    /// <summary>
    /// Whether the gem has been caught, saved under its lower-case id.
    /// </summary>
    public bool HasSeenFishBefore()
    {
        return SaveDataManager.GetBool(BucketGameplay.GEM_CAUGHT, gemID.ToLower(), false);
    }
}
