/*
 * Renders an instantiated prefab through a dedicated camera into an off-screen texture and copies
 * the result into a new readable texture; Init must run before Render.
 */
using Core.Utils;
using UnityEngine;

public class RenderTextureRig : BaseBehaviour
{
	[SerializeField]
	private Camera m_camera;

	private int m_resWidth;

	private int m_resHeight;

	private RenderTexture m_currentRT;

	private RenderTexture m_renderTexture;

	public void Init(GameObject prefab, int resWidth, int resHeight)
	{
		m_resWidth = resWidth;
		m_resHeight = resHeight;
		GameObject instance = Object.Instantiate(prefab, m_camera.transform);
		// The instance sits 1000 units along the camera's local forward axis, in front of the
		// camera.
		instance.transform.localPosition = new Vector3(0f, 0f, 1000f);
		// The texture of an earlier Init is destroyed, so that its memory is not lost.
		if (m_renderTexture != null)
		{
			Object.Destroy(m_renderTexture);
		}
		m_renderTexture = new RenderTexture(m_resWidth, m_resHeight, 24);
		m_camera.targetTexture = m_renderTexture;
	}

	public Texture2D Render()
	{
		// The active render texture is saved and restored around the read, because ReadPixels
		// copies from whichever one is active. Each call returns a new Texture2D.
		m_currentRT = RenderTexture.active;
		RenderTexture.active = m_renderTexture;
		Texture2D texture2D = new Texture2D(m_resWidth, m_resHeight, TextureFormat.RGB24, false);
		m_camera.Render();
		texture2D.ReadPixels(new Rect(0f, 0f, m_resWidth, m_resHeight), 0, 0);
		texture2D.Apply();
		RenderTexture.active = m_currentRT;
		return texture2D;
	}

	private void OnDestroy()
	{
		if (m_renderTexture != null)
		{
			Object.Destroy(m_renderTexture);
		}
	}
}
