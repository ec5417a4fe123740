/// <summary>
/// Tells the player that there is no internet connection; its content is in its prefab.
/// </summary>
public class PopupNoConnection : PopupBase
{
}
