/*
 * Holds the gameplay save keys and maps each one to this bucket. GetBucketKey names the bucket
 * "Gameplay". AddKeys first runs the base class registration and then adds the key strings listed
 * below to the shared dictionary, each pointing at this instance.
 */
using System.Collections.Generic;

public class BucketGameplay : BucketBase
{
    /// <summary>
    /// GetBucketKey returns this value.
    /// </summary>
    private const string BUCKET_KEY = "Gameplay";

    /// <summary>
    /// Keys that end in an underscore are registered exactly as written, underscore included, so a
    /// dictionary lookup matches only that exact text.
    /// </summary>
    public static string GEM_CAUGHT = "gem_caught_";
    public static string GEM_CAUGHT_COUNT = "gem_caught_count";
    public static string GEM_CAUGHT_RAINBOW = "gem_rainbow_caught_";
    public static string GEM_CAUGHT_NEW = "gem_caught_new_";

    public static string GEM_NEW = "gem_new_";
    public static string CASH_AMMOUNT = "cash_ammount";
    public static string REELINGS_COMPLETED = "reelings_completed";
    public static string CAST_COUNT = "cast_count";

    public static string DOUBLE_REVENUE_PRESSED = "double_revenue_pressed";
    public static string DOUBLE_REVENUE_POPUP_COUNT = "double_revenue_popup_count";

    public static string FTUE_COUNT = "ftue_count";

    public static string EQUIPPED_DRILL = "equipped_drill";

    public static string CURRENT_WORLD_CLIENT_ID = "current_world_client_id";

    public const string BOOST = "boost";
    public const string NET = "net";
    public const string IDLE = "idle";
    public const string UNLOCKED_PREHISTORIC_LAKE = "unlocked_prehistoric_lake";
    public const string TIME_BANK = "time_bank";
    public const string HAS_SEEN_TROPHY_ROOM_FTUE = "has_seen_trophy_room_ftue";
    public const string TROPHY_ROOM_REWARD_COLLECTED = "trophy_room_reward_collected";
    public const string VISITED_PREHISTORIC_WORLD = "visited_prehistoric_world";

    public BucketGameplay() { }

    public override string GetBucketKey()
    {
        return BUCKET_KEY;
    }

    /// <summary>
    /// Dictionary.Add throws ArgumentException when a key is already present. Calling this twice on
    /// one dictionary fails, and so does any string already added by the base class or by another
    /// bucket.
    /// </summary>
    public override void AddKeys(Dictionary<string, BucketBase> keyBucketDict)
    {
        // The base entries go in first, so a clash between a base key and a key here is raised at
        // the matching Add below.
        base.AddKeys(keyBucketDict);
        keyBucketDict.Add(GEM_CAUGHT, this);
        keyBucketDict.Add(GEM_CAUGHT_RAINBOW, this);
        keyBucketDict.Add(GEM_CAUGHT_NEW, this);
        keyBucketDict.Add(GEM_NEW, this);

        keyBucketDict.Add(CASH_AMMOUNT, this);
        keyBucketDict.Add(REELINGS_COMPLETED, this);
        keyBucketDict.Add(CAST_COUNT, this);

        keyBucketDict.Add(DOUBLE_REVENUE_PRESSED, this);
        keyBucketDict.Add(DOUBLE_REVENUE_POPUP_COUNT, this);

        keyBucketDict.Add(FTUE_COUNT, this);

        keyBucketDict.Add(CURRENT_WORLD_CLIENT_ID, this);

        keyBucketDict.Add(BOOST, this);
        keyBucketDict.Add(NET, this);
        keyBucketDict.Add(IDLE, this);
        keyBucketDict.Add(UNLOCKED_PREHISTORIC_LAKE, this);
        keyBucketDict.Add(TIME_BANK, this);
        keyBucketDict.Add(HAS_SEEN_TROPHY_ROOM_FTUE, this);
        keyBucketDict.Add(TROPHY_ROOM_REWARD_COLLECTED, this);
        keyBucketDict.Add(VISITED_PREHISTORIC_WORLD, this);

        keyBucketDict.Add(EQUIPPED_DRILL, this);
    }
}
