/*
 * Fills one share cell with a screenshot, character images, names and score, and forwards its
 * share button press to the owning popup along with the cell's index.
 */
using Core.Utils;
using UnityEngine;
using UnityEngine.UI;

public class ShareCell : BaseBehaviour
{
	[SerializeField]
	private RawImage m_screenshotRawImage;

    [SerializeField]
    private RawImage m_characterRawImage;

    [SerializeField]
    private RawImage m_unlockedCharacterRawImage;

    [SerializeField]
    private Text m_nameText;

    [SerializeField]
    private Text m_unlockedNameText;

    [SerializeField]
    private Text m_scoreText;

    [SerializeField]
    private RectTransform m_cellToGrabAndSend;

    private PopupShareMoment m_popup;

    private int m_index;

	public void Init(PopupShareMoment popup, int index, Texture2D screenShotTexture, Texture2D characterImage, Texture2D unlockedCharacterImage, string characterName, string unlockedCharacterName, int score, string shareLink)
	{
        m_popup = popup;
        // Each value is applied only when both the field and the input are non-null, so a missing
        // field or a null input keeps what the prefab already shows. The score is written whenever
        // its field exists.
        if (m_screenshotRawImage != null && screenShotTexture != null) m_screenshotRawImage.texture = screenShotTexture;
        if (m_characterRawImage != null && characterImage != null) m_characterRawImage.texture = characterImage;
        if (m_unlockedCharacterRawImage != null && unlockedCharacterImage != null) m_unlockedCharacterRawImage.texture = unlockedCharacterImage;

        if (m_nameText != null && characterName != null) m_nameText.text = characterName;
        if (m_unlockedNameText != null && unlockedCharacterName != null) m_unlockedNameText.text = unlockedCharacterName;
        if (m_scoreText != null) m_scoreText.text = score.ToString();

        m_index = index;
    }

    public void PressedShare()
    {
        // Needs Init first, since m_popup is only set there.
        m_popup.PressedCell(m_index);
    }

    public RectTransform PartOfCellToBeRendered()
    {
        // Returns the serialized RectTransform unchanged; it is null if none was assigned.
        return m_cellToGrabAndSend;
    }
}
