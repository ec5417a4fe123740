/*
 * Fills a collection cell from drill data: the title, the remaining-item count, a complete or
 * incomplete sprite, and one icon set per unlock gem. Each gem shows its seen or unseen icon, plus
 * a gold icon only when the caller requests it and a rainbow catch is saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class DrillCollectionInfoCell : Core.Utils.BaseBehaviour {
    const string ITEMS_REMAINING_FORMAT = "{0} items remaining";

    [SerializeField]
    Text m_title;

    [SerializeField]
    Text m_remainingText;

    [SerializeField]
    Image m_image;

    [SerializeField]
    Image[] m_unlockImages;

    [SerializeField]
    Image[] m_emptyImages;

    [SerializeField]
    Image[] m_goldImages;

    public void Configure(DrillData drillData, bool showGoldIcon) {
        bool complete = drillData.IsComplete();

        if(m_title != null) {
            m_title.text = drillData.displayName;
        }

        if(m_remainingText != null) {
            m_remainingText.text = string.Format(ITEMS_REMAINING_FORMAT, drillData.GetRemaining());
        }

        if(m_image != null) {
            m_image.sprite = complete ? drillData.completeSprite : drillData.incompleteSprite;
        }

        // The three icon arrays must be the same length and no longer than gemsToUnlock, or
        // indexing throws.
        for(int i = 0; i < m_unlockImages.Length; i++) {
            GemData gem = drillData.gemsToUnlock[i];
            bool seen = gem.HasSeenFishBefore();
            // The save lookup uses the lowercased gem ID and returns false when nothing was saved.
            bool caughtGold = Core.Utils.SaveDataManager.GetBool(BucketGameplay.GEM_CAUGHT_RAINBOW, gem.gemID.ToLower(), false);

            m_unlockImages[i].sprite = gem.seenImage;
            m_emptyImages[i].sprite = gem.unseenImage;
            m_goldImages[i].sprite = gem.goldImage;

            m_unlockImages[i].enabled = seen;
            m_emptyImages[i].enabled = !seen;
            m_goldImages[i].enabled = showGoldIcon && caughtGold;
        }
    }
}
