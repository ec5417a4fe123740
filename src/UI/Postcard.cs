/*
 * A downloaded postcard that reports button presses to an optional callback, together with its
 * URL.
 */
using Core.AssetDownload;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    public class Postcard : DownloadedAsset
    {
        const string CONTINUE_BUTTON_ID = "CONTINUE";

        Action<string, string> m_closedCallback;

        string m_url;

        public void OnContinuePressed()
        {
            Destroy(gameObject);

            if (m_closedCallback != null)
            {
                m_closedCallback(m_url, null);
            }
        }

        public void OnButtonPressed(string buttonID)
        {
            // Only the CONTINUE button destroys the postcard, yet every button, CONTINUE included,
            // is reported with its ID; OnContinuePressed reports a null ID instead.
            if (string.Compare(buttonID, CONTINUE_BUTTON_ID) == 0)
            {
                Destroy(gameObject);
            } 

            if (m_closedCallback != null)
            {
                m_closedCallback(m_url, buttonID);
            }            
        }

        public void Init(string url, Action<string, string> closedCallback=null)
        {
            m_closedCallback = closedCallback;
            m_url = url;
        }
    }
}
