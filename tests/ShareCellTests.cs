/*
 * Builds a ShareCell from new GameObjects, hands its UI parts to Set by field name, and
 * initializes it with id 2, a 4x4 texture and score 1200. It then presses share and checks the
 * cell's UI and the last analytics event.
 */
using System.Linq;
using Core.Analytics.EventSender;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShareCellTests
{
    [Fact]
    public void ShareCellFillsItselfAndReportsTheShare()
    {
        Text name = new GameObject("name").AddComponent<Text>();
        // This text is set before Init, and the test expects it to stay, so the "Mole" argument
        // must not replace it.
        name.text = "From the prefab";
        Text score = new GameObject("score").AddComponent<Text>();
        RawImage screenshot = new GameObject("screenshot").AddComponent<RawImage>();
        RectTransform part = new GameObject("part").AddComponent<RectTransform>();
        ShareCell cell = new GameObject("cell").AddComponent<ShareCell>()
            .Set("m_nameText", name).Set("m_scoreText", score).Set("m_screenshotRawImage", screenshot).Set("m_cellToGrabAndSend", part);
        Texture2D texture = new Texture2D(4, 4, TextureFormat.RGB24, false);

        cell.Init(new GameObject("share").AddComponent<PopupShareMoment>(), 2, texture, null, null, null, "Mole", 1200, "https://share.example/2");
        cell.PressedShare();

        Assert.Same(texture, screenshot.texture);
        Assert.Equal("From the prefab", name.text);
        // The integer score 1200 must come out as the plain string "1200".
        Assert.Equal("1200", score.text);
        Assert.Same(part, cell.PartOfCellToBeRendered());
        Assert.Equal("moment_shared", AnalyticsSender.LastEvents.Last().name);
        // The id 2 passed to Init must reach the analytics event unchanged.
        Assert.Equal(2, AnalyticsSender.LastEvents.Last().parameters["id"]);
    }
}
