using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UI;

public class EndDistance : MonoBehaviour {

    /// <summary>
    /// PlayerPrefs key for the best distance; renaming it loses any best already stored.
    /// </summary>
    private const string DISTANCE_DATA = "distance_";

    private const string ANIM_DISTANCEANIM = "DistanceAnim";

	/// <summary>
	/// A reference to the text that is shown when the distance is a new best distance.
	/// </summary>
	[SerializeField]
	private GameObject m_newBest;

	/// <summary>
	/// Reference to the UIAnimator that shows the distance.
	/// Sits on the background to make sure the position is as planned.
	/// </summary>
	[SerializeField]
	private UIAnimator m_anim;

	/// <summary>
	/// The distance text, message telling the player the distance he has reached.
	/// </summary>
	[SerializeField]
	private Text [] m_distanceText;

    /// <summary>
    /// Check if the distance is new best, and store it if so.
    /// </summary>
    /// <param name="distance">The distance the player has earned.</param>
    public void Config(float distance) {
        bool newBest = false;
        float bestDistance = PlayerPrefs.GetFloat(DISTANCE_DATA, 0);

        // Strictly greater, so equalling the stored best neither shows the message nor rewrites
        // the value; with no stored key the default 0 means any positive distance becomes the
        // first best.
        if(distance > bestDistance) {
            newBest = true;
            PlayerPrefs.SetFloat(DISTANCE_DATA, distance);
        }

		if (newBest) {
			NewBest();
			// "F0" rounds to whole metres, so 12.6 shows as "13 m".
			foreach(Text currentText in m_distanceText) {currentText.text = distance.ToString("F0") + " m";}
		} else {
			m_newBest.SetActive(false);
			foreach(Text currentText in m_distanceText) {currentText.text = distance.ToString("F0") + " m";}
		}
			
		StartCoroutine(ShowAnimAfterDelay());
	}

	/// <summary>
    /// Wait before showing the distance.
    /// </summary>
    IEnumerator ShowAnimAfterDelay() {
        yield return new WaitForSeconds(1f);
		// KillMe is started from the completion callback, so if the animation never reports
		// completion this object is never destroyed.
		m_anim.PlayAnimation(ANIM_DISTANCEANIM, () => { StartCoroutine(KillMe()); });
    }

    /// <summary>
    /// Destroy this gameojbect.
    /// </summary>
    public IEnumerator KillMe() {
        // Counted from when the animation reports completion, so the screen lives about nine
        // seconds plus the animation length before it is destroyed.
        yield return new WaitForSeconds(8);
        Destroy(gameObject);
    }

	/// <summary>
	/// Set the newBest message to be active.
	/// </summary>
	public void NewBest() {
		m_newBest.SetActive(true);
	}
}
