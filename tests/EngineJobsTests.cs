using System;
using Core.Ads;
using UI;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class EngineJobsTests
{
    static void AssertQuaternion(float x, float y, float z, float w, Quaternion actual)
    {
        Assert.Equal(x, actual.x, 4);
        Assert.Equal(y, actual.y, 4);
        Assert.Equal(z, actual.z, 4);
        Assert.Equal(w, actual.w, 4);
    }

    [Fact]
    public void LerpAndSlerpBlendTheQuaternions()
    {
        Quaternion p = Quaternion.identity;
        Quaternion q = new Quaternion(0f, 0f, 1f, 0f);

        // Lerp does not normalise: three quarters of identity plus a quarter of q is (0, 0, 0.25,
        // 0.75), length 0.79.
        AssertQuaternion(0f, 0f, 0.25f, 0.75f, QuaternionExtension.Lerp(p, q, 0.25f, false));
        float half = (float)Math.Sqrt(0.5);
        // Halfway from identity to 180 degrees about z is 90 degrees about z.
        AssertQuaternion(0f, 0f, half, half, QuaternionExtension.Slerp(p, q, 0.5f, false));
        // Equal inputs have a zero angle between them; Slerp must still return the input, not NaN.
        AssertQuaternion(0f, 0f, 0f, 1f, QuaternionExtension.Slerp(p, p, 0.5f, true));
    }

    [Fact]
    public void ShortWayFlipsPWhenTheDotIsNegative()
    {
        Quaternion p = new Quaternion(0f, 0f, 0f, -1f);
        Quaternion q = new Quaternion(0f, 0f, 0.6f, 0.8f);

        // Dot is -0.8, so shortWay negates p to (0, 0, 0, 1) before blending: halfway is (0, 0,
        // 0.3, 0.9). Without it, (0, 0, 0.3, -0.1).
        AssertQuaternion(0f, 0f, 0.3f, 0.9f, QuaternionExtension.Lerp(p, q, 0.5f, true));
        AssertQuaternion(0f, 0f, 0.3f, -0.1f, QuaternionExtension.Lerp(p, q, 0.5f, false));
        // q's half angle has cosine 0.8, so halfway has cosine sqrt(0.9) and sine sqrt(0.1).
        AssertQuaternion(0f, 0f, (float)Math.Sqrt(0.1), (float)Math.Sqrt(0.9), QuaternionExtension.Slerp(p, q, 0.5f, true));
    }

    [Fact]
    public void TheLastGameDataBaseToWakeIsTheInstance()
    {
        UpgradeCosts costs = new UpgradeCosts { CostLevels = new[] { 10, 25, 60 } };
        new GameObject("first").AddComponent<GameDataBase>();
        GameDataBase second = new GameObject("second").AddComponent<GameDataBase>();
        second.UpgradeCosts = costs;

        // Instance follows the last GameDataBase to wake, not the first.
        Assert.Same(second, GameDataBase.Instance);
        Assert.Equal(60, GameDataBase.Instance.UpgradeCosts.CostLevels[2]);
        Assert.False(second.GetCaught());
        second.SetCaught(true);
        Assert.True(GameDataBase.Instance.GetCaught());
    }

    [Fact]
    public void AdPlacementFormatsPlacementRewardAndAmount()
    {
        AdPlacement placement = new AdPlacement("rewarded_video", "coins", 50);

        Assert.Equal("rewarded_video", placement.getPlacementName());
        Assert.Equal("coins", placement.getRewardName());
        Assert.Equal(50, placement.getRewardAmount());
        Assert.Equal("rewarded_video : coins : 50", placement.ToString());
    }

    [Fact]
    public void RenderTextureRigRendersTheObjectAtItsSize()
    {
        Camera camera = new GameObject("camera").AddComponent<Camera>();
        RenderTextureRig rig = new GameObject("rig").AddComponent<RenderTextureRig>().Set("m_camera", camera);
        RenderTexture before = new RenderTexture(1, 1, 0);
        // The texture active before Render must be active again after it, as the last assert
        // checks.
        RenderTexture.active = before;

        rig.Init(new GameObject("drill"), 128, 64);
        Transform copy = camera.transform.GetChild(0);
        Texture2D texture = rig.Render();

        Assert.Equal("drill(Clone)", copy.gameObject.name);
        // The copy sits 1000 units along the camera's z, as a child of the camera.
        Assert.Equal(1000f, copy.localPosition.z);
        Assert.Equal(128, camera.targetTexture.width);
        Assert.Equal(64, camera.targetTexture.height);
        Assert.Equal(128, texture.width);
        Assert.Equal(64, texture.height);
        Assert.Same(before, RenderTexture.active);
    }

    [Fact]
    public void OnlyTheEndOfADragCallsBack()
    {
        ShareMomentScrollView view = new GameObject("scroll").AddComponent<ShareMomentScrollView>();
        int calls = 0;
        view.Init(() => calls++);

        view.OnBeginDrag(new PointerEventData());
        Assert.Equal(0, calls);
        view.OnEndDrag(new PointerEventData());
        Assert.Equal(1, calls);
    }

    [Fact]
    public void PostcardButtonsCallBackAndOnlyContinueDestroysIt()
    {
        Postcard postcard = new GameObject("postcard").AddComponent<Postcard>();
        string url = null, button = "unset";
        postcard.Init("https://postcards.example/1", (u, b) => { url = u; button = b; });

        postcard.OnButtonPressed("SHARE");
        Assert.Equal("SHARE", button);
        Assert.True(postcard != null);

        // CONTINUE by name also destroys the postcard, like OnContinuePressed.
        postcard.OnButtonPressed("CONTINUE");
        Assert.Equal("CONTINUE", button);
        Assert.True(postcard == null);

        Postcard other = new GameObject("postcard").AddComponent<Postcard>();
        other.Init("https://postcards.example/2", (u, b) => { url = u; button = b; });
        other.OnContinuePressed();
        Assert.Equal("https://postcards.example/2", url);
        // OnContinuePressed passes the url but a null button.
        Assert.Null(button);
        Assert.True(other == null);
    }
}
