using System.Collections.Generic;

/// <summary>
/// A group of save-data keys, stored under the bucket's own key.
/// </summary>
public abstract class BucketBase
{
    public abstract string GetBucketKey();

    /// <summary>
    /// Registers the bucket's keys against it; the base class has no keys of its own.
    /// </summary>
    public virtual void AddKeys(Dictionary<string, BucketBase> keyBucketDict)
    {
    }
}
