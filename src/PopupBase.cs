using System;
using Core.Utils;
using UnityEngine;

/// <summary>
/// Base of the popups. Each popup is a prefab at a Resources path, shown with ShowPopup and
/// destroyed by Close.
/// </summary>
public class PopupBase : BaseBehaviour
{
    /// <summary>
    /// Given to ShowPopup; the popup calls it with its outcome.
    /// </summary>
    protected Action<int> m_callback;

    protected virtual void Awake()
    {
    }

    protected virtual void Start()
    {
    }

    /// <summary>
    /// Instantiates the popup prefab at that Resources path and returns its T.
    /// </summary>
    public static T ShowPopup<T>(string prefabPath, Action<int> callback = null) where T : PopupBase
    {
        T popup = Instantiate(Resources.Load<GameObject>(prefabPath)).GetComponent<T>();
        popup.m_callback = callback;
        return popup;
    }

    public void Close()
    {
        Destroy(gameObject);
    }
}
