using System.Collections.Generic;
using Core.Utils;
using UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SaveDataJobsTests
{
    public SaveDataJobsTests()
    {
        // Each test starts from empty save data.
        PlayerPrefs.DeleteAll();
    }

    [Fact]
    public void GameplayValuesAreReadBackFromTheGameplayBucket()
    {
        SaveDataManager.SetBool(BucketGameplay.HAS_SEEN_TROPHY_ROOM_FTUE, true);
        SaveDataManager.SetInt(BucketGameplay.GEM_NEW, "ruby", 3);
        // 5000000000 does not fit an int; the long is stored as the string "5000000000".
        SaveDataManager.SetLong(BucketGameplay.TIME_BANK, 5000000000L);
        // Keyed values are stored as bucket, key and id: "Gameplay.gem_caught_new_opal".
        SaveDataManager.SetLong(BucketGameplay.GEM_CAUGHT_NEW, "opal", 7L);

        Assert.True(SaveDataManager.GetBool(BucketGameplay.HAS_SEEN_TROPHY_ROOM_FTUE, false));
        Assert.Equal(3, SaveDataManager.GetInt(BucketGameplay.GEM_NEW, "ruby"));
        Assert.Equal("5000000000", PlayerPrefs.GetString("Gameplay.time_bank", null));
        Assert.Equal("7", PlayerPrefs.GetString("Gameplay.gem_caught_new_opal", null));
        Assert.True(PlayerPrefs.HasKey("Gameplay.gem_new_ruby"));

        // Unset keys give the default passed in, and 0 for ints.
        Assert.True(SaveDataManager.GetBool(BucketGameplay.BOOST, true));
        Assert.False(SaveDataManager.GetBool(BucketGameplay.GEM_CAUGHT, "ruby", false));
        Assert.Equal(0, SaveDataManager.GetInt(BucketGameplay.GEM_NEW, "opal"));
    }

    [Fact]
    public void BucketGameplayRegistersEachOfItsKeysToItself()
    {
        BucketGameplay bucket = new BucketGameplay();
        Dictionary<string, BucketBase> keyBucketDict = new Dictionary<string, BucketBase>();

        bucket.AddKeys(keyBucketDict);

        // Every one of the bucket's 20 keys must map back to this bucket.
        Assert.Equal(20, keyBucketDict.Count);
        Assert.All(keyBucketDict.Values, registered => Assert.Same(bucket, registered));
        Assert.Equal("Gameplay", bucket.GetBucketKey());
    }

    static Image NewImage()
    {
        return new GameObject("image").AddComponent<Image>();
    }

    static GemData NewGem(string id)
    {
        return new GemData { gemID = id, seenImage = new Sprite(), unseenImage = new Sprite(), goldImage = new Sprite() };
    }

    [Fact]
    public void DrillCellShowsTheDrillAndEachGemSlot()
    {
        GemData ruby = NewGem("Ruby"), opal = NewGem("Opal"), jade = NewGem("Jade");
        DrillData drill = new DrillData { displayName = "Ruby Drill", completeSprite = new Sprite(), incompleteSprite = new Sprite(), gemsToUnlock = new[] { ruby, opal, jade } };
        SaveDataManager.SetBool(BucketGameplay.GEM_CAUGHT, "ruby", true);
        SaveDataManager.SetBool(BucketGameplay.GEM_CAUGHT, "opal", true);
        SaveDataManager.SetBool(BucketGameplay.GEM_CAUGHT_RAINBOW, "ruby", true);
        Image[] unlock = { NewImage(), NewImage(), NewImage() };
        Image[] empty = { NewImage(), NewImage(), NewImage() };
        Image[] gold = { NewImage(), NewImage(), NewImage() };
        Text remaining = new GameObject("remaining").AddComponent<Text>();
        Image image = NewImage();
        DrillCollectionInfoCell cell = new GameObject("cell").AddComponent<DrillCollectionInfoCell>()
            .Set("m_remainingText", remaining).Set("m_image", image)
            .Set("m_unlockImages", unlock).Set("m_emptyImages", empty).Set("m_goldImages", gold);

        cell.Configure(drill, true);

        // Jade alone is uncaught: one remaining and the incomplete sprite.
        Assert.Equal("1 items remaining", remaining.text);
        Assert.Same(drill.incompleteSprite, image.sprite);
        Assert.Equal(new[] { true, true, false }, System.Array.ConvertAll(unlock, i => i.enabled));
        Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(empty, i => i.enabled));
        // Only Ruby was caught in gold.
        Assert.Equal(new[] { true, false, false }, System.Array.ConvertAll(gold, i => i.enabled));
        Assert.Same(jade.seenImage, unlock[2].sprite);
        Assert.Same(jade.unseenImage, empty[2].sprite);

        // Catching Jade completes the drill: 0 remaining and the complete sprite.
        SaveDataManager.SetBool(BucketGameplay.GEM_CAUGHT, "jade", true);
        Text title = new GameObject("title").AddComponent<Text>();
        // With false, Ruby's gold icon is hidden even though it was caught in gold.
        cell.Set("m_title", title).Configure(drill, false);

        Assert.Equal("Ruby Drill", title.text);
        Assert.Equal("0 items remaining", remaining.text);
        Assert.Same(drill.completeSprite, image.sprite);
        Assert.False(gold[0].enabled);
    }

    [Fact]
    public void EndDistanceStoresOnlyANewBestThenPlaysAndGoes()
    {
        GameObject newBest = new GameObject("new best");
        Text[] texts = { new GameObject("distance").AddComponent<Text>(), new GameObject("shadow").AddComponent<Text>() };

        ConfigAndPlay(newBest, texts, 12.6f);

        // The best is stored unrounded; the text rounds 12.6 to "13 m".
        Assert.Equal(12.6f, PlayerPrefs.GetFloat("distance_", 0));
        Assert.True(newBest.activeSelf);
        Assert.All(texts, text => Assert.Equal("13 m", text.text));

        // A shorter run keeps the stored best and hides the new-best message.
        ConfigAndPlay(newBest, texts, 5f);

        Assert.Equal(12.6f, PlayerPrefs.GetFloat("distance_", 0));
        Assert.False(newBest.activeSelf);
        Assert.All(texts, text => Assert.Equal("5 m", text.text));
    }

    /// <summary>
    /// Configures a new end-distance screen, which either way plays "DistanceAnim" and is then destroyed.
    /// </summary>
    static void ConfigAndPlay(GameObject newBest, Text[] texts, float distance)
    {
        GameObject background = new GameObject("background");
        Animator animator = background.AddComponent<Animator>();
        UIAnimator anim = background.AddComponent<UIAnimator>().Set("m_animator", animator);
        EndDistance screen = new GameObject("end distance").AddComponent<EndDistance>()
            .Set("m_newBest", newBest).Set("m_anim", anim).Set("m_distanceText", texts);

        screen.Config(distance);

        Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("DistanceAnim"));
        Assert.True(screen == null);
    }
}
