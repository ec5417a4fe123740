using Core.Analytics;

/// <summary>
/// Popup that lists the moments of a run to share, one ShareCell each.
/// </summary>
public class PopupShareMoment : PopupBase
{
    /// <summary>
    /// Reports that the moment of the cell at that index was shared.
    /// </summary>
    public void PressedCell(int index)
    {
        Dispatcher.SendEvent(Events.MOMENT_SHARED, Params.ID, index);
    }
}
