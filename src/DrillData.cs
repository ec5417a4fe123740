using UnityEngine;

/// <summary>
/// A drill of the collection, complete once every gem it needs has been seen.
/// </summary>
public class DrillData : ScriptableObject
{
    public string displayName;

    public Sprite completeSprite;

    public Sprite incompleteSprite;

    public GemData[] gemsToUnlock;

    public bool IsComplete()
    {
        return GetRemaining() == 0;
    }

    /// <summary>
    /// How many of the gems to unlock have not been seen yet.
    /// </summary>
    public int GetRemaining()
    {
        int remaining = 0;
        foreach (GemData gem in gemsToUnlock)
        {
            if (!gem.HasSeenFishBefore()) remaining++;
        }
        return remaining;
    }
}
