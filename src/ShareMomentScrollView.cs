/*
 * Passes the end of each drag on the scroll view to a callback; Init must set it first, or
 * OnEndDrag throws.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class ShareMomentScrollView : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{
	private Action m_endDragCallback;

	public void Init(Action endDragCallback)
	{
		m_endDragCallback = endDragCallback;
	}

	public void OnEndDrag(PointerEventData data)
	{
		m_endDragCallback();
	}

	public void OnBeginDrag(PointerEventData data)
	{
	}
}
