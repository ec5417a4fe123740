using UnityEngine;

/// <summary>
/// Holds different objects present in the game to have an easy way to modify the game without the need for
/// change in multiple scripts. Also holds some more complex data structures.
/// </summary>
public class GameDataBase : MonoBehaviour {

    /// <summary>
    /// The instance of this object that is available for all other scripts.
    /// </summary>
    public static GameDataBase Instance;

    /// <summary>
    /// The upgrade costs.
    /// </summary>
    public UpgradeCosts UpgradeCosts;

    /// <summary>
    /// Only kept in memory, so it starts false on every load and is not persisted.
    /// </summary>
    private bool m_hasPlayerCaughtFish;

    /// <summary>
    /// Set the instance.
    /// </summary>
	void Awake () {
        // The last GameDataBase to wake replaces any earlier one, with no duplicate check.
        Instance = this;
	}

    public void SetCaught(bool caught) { m_hasPlayerCaughtFish = caught; }

    public bool GetCaught() { return m_hasPlayerCaughtFish; }
}
