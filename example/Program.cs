// Plays Unity's part for the game's scripts, since Unity cannot run here: builds what the scenes
// and prefabs would hold, calls what the engine calls, and prints what each job shows.
using System;
using System.Linq;
using Core;
using Core.Ads;
using Core.Utils;
using Evrario;
using Evrario.Market;
using EvrarioObjects;
using UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

static Text NewText(string name) => new GameObject(name).AddComponent<Text>();

// A prefab is built inactive and put at its Resources path.
static GameObject Prefab(string path)
{
    GameObject prefab = new GameObject(path);
    // Inactive, so the prefab's own components never wake; only the copies shown from it do, as
    // the tests' Woken list records.
    prefab.SetActive(false);
    Resources.Add(path, prefab);
    return prefab;
}

// The boot: the managers wake, the store lists its products, sounds and prefabs are in place.
UseStatsManager stats = MonoSingleton<UseStatsManager>.Instance;
ProductManager store = MonoSingleton<ProductManager>.Instance;
store.AddProduct(new Product { clientID = "vip_weekly", productCode = "com.game.vip", localizedPrice = "$4.99", isSubscription = true });
store.AddProduct(new Product { clientID = "gems_offer", productCode = "com.game.gems_offer", localizedPrice = "$1.99" });
store.AddProduct(new Product { clientID = "gems_pack", productCode = "com.game.gems_pack", localizedPrice = "$4.99" });
// Every clip the popups play must be here; AudioManager only logs a warning for a missing one.
foreach (string clip in new[] { "AUDIO_SFX_CONFIRM", "AUDIO_SFX_NOT_NOW", "BUTTON_POSITIVE" }) Resources.Add("Audio/" + clip, new AudioClip { name = clip });
// Purchase buttons open this when there is no connection, so it must exist before any of them is
// pressed.
Prefab("Prefabs/PopUps/PopUpNoConnection").AddComponent<PopupNoConnection>();
Console.WriteLine($"Boot {stats.GetNumberOfBoots()}, session {stats.GetNumberOfSessions()}");

Console.WriteLine("\n== End-distance screen ==");
// Grows by 10 m per boot, e.g. 100.4 m on boot 1 and 110.4 m on boot 2; the second run is half of
// it, so that one is never a new best.
float distance = 90.4f + 10f * stats.GetNumberOfBoots();
foreach (float run in new[] { distance, distance / 2f })
{
    GameObject newBest = new GameObject("NewBest");
    Text distanceText = NewText("Distance");
    GameObject background = new GameObject("Background");
    Animator animator = background.AddComponent<Animator>();
    // Set stands in for the values a scene would serialize; each call returns the component, so
    // the calls chain.
    UIAnimator anim = background.AddComponent<UIAnimator>().Set("m_animator", animator);
    EndDistance screen = new GameObject("EndDistance").AddComponent<EndDistance>()
        .Set("m_newBest", newBest).Set("m_anim", anim).Set("m_distanceText", new[] { distanceText });
    screen.Config(run);
    // A destroyed component compares equal to null, which is how the screen's self-destruction
    // shows here.
    Console.WriteLine($"Run of {run:F1} m: shows \"{distanceText.text}\", new best message {(newBest.activeSelf ? "shown" : "hidden")}, stored best {PlayerPrefs.GetFloat("distance_", 0):F1} m, " +
        $"DistanceAnim played {animator.GetCurrentAnimatorStateInfo(0).IsName("DistanceAnim")}, screen destroyed {screen == null}");
}

Console.WriteLine("\n== Drill collection cell ==");
GemData[] gems = new[] { "Ruby", "Opal", "Jade" }.Select(id => new GemData
    { gemID = id, seenImage = new Sprite { name = id }, unseenImage = new Sprite { name = "Empty" }, goldImage = new Sprite { name = "Gold" } }).ToArray();
DrillData drill = new DrillData { displayName = "Crystal Drill", completeSprite = new Sprite { name = "DrillComplete" }, incompleteSprite = new Sprite { name = "DrillIncomplete" }, gemsToUnlock = gems };
// Save keys use lower-case ids while gemIDs are capitalised, and the cell still matches them. Ruby
// and Opal caught and Ruby in gold leave "1 items remaining", the incomplete sprite, Jade empty
// and only Ruby's gold icon shown.
SaveDataManager.SetBool(BucketGameplay.GEM_CAUGHT, "ruby", true);
SaveDataManager.SetBool(BucketGameplay.GEM_CAUGHT, "opal", true);
SaveDataManager.SetBool(BucketGameplay.GEM_CAUGHT_RAINBOW, "ruby", true);
Image[] NewImages() => gems.Select(gem => new GameObject("Slot").AddComponent<Image>()).ToArray();
Image[] unlockImages = NewImages(), emptyImages = NewImages(), goldImages = NewImages();
Text title = NewText("Title"), remaining = NewText("Remaining");
Image drillImage = new GameObject("DrillImage").AddComponent<Image>();
// true lets gold icons show; with false, Ruby's gold icon is hidden as well.
new GameObject("DrillCell").AddComponent<DrillCollectionInfoCell>().Set("m_title", title).Set("m_remainingText", remaining).Set("m_image", drillImage)
    .Set("m_unlockImages", unlockImages).Set("m_emptyImages", emptyImages).Set("m_goldImages", goldImages).Configure(drill, true);
Console.WriteLine($"{title.text}: \"{remaining.text}\", image {drillImage.sprite.name}");
for (int i = 0; i < gems.Length; i++)
{
    // Each slot enables exactly one of its unlock and empty images.
    Image shown = unlockImages[i].enabled ? unlockImages[i] : emptyImages[i];
    Console.WriteLine($"  {gems[i].gemID}: image {shown.sprite.name}, gold icon {(goldImages[i].enabled ? "shown" : "hidden")}");
}

Console.WriteLine("\n== Save data ==");
// Adds one to whatever is saved; the bucket stores it under "Gameplay." plus its key.
SaveDataManager.SetInt(BucketGameplay.CAST_COUNT, SaveDataManager.GetInt(BucketGameplay.CAST_COUNT) + 1);
Console.WriteLine($"Cast count saved and read back: {SaveDataManager.GetInt(BucketGameplay.CAST_COUNT)} (in PlayerPrefs as Gameplay.cast_count: {PlayerPrefs.HasKey("Gameplay.cast_count")})");

Console.WriteLine("\n== Special offer popup ==");
// Order must match the fields set below: title, subtitle, body, old price, its descriptor, button.
Text[] offerTexts = new[] { "Title", "Subtitle", "Body", "OldPrice", "OldPriceDescriptor", "Button" }.Select(NewText).ToArray();
Prefab(SpecialOfferPopup.PREFAB_NAME).AddComponent<SpecialOfferPopup>().Set("m_titleText", offerTexts[0]).Set("m_subtitleText", offerTexts[1]).Set("m_bodyText", offerTexts[2])
    .Set("m_offerText", offerTexts[3]).Set("m_offerDescriptorText", offerTexts[4]).Set("m_cbaButtonText", offerTexts[5]).Set("m_mainImage", new GameObject("MainImage").AddComponent<RawImage>());
ProductSpecialOffer offer = new ProductSpecialOffer { objectID = "winter_gems", productCode = "com.game.gems_offer", oldProductCode = "com.game.gems_pack",
    title = "Winter Sale", subtitle = "Today only", body = "500 gems", previousPricingDescriptor = "Was", currentPricingDescriptor = "Now" };
// The callback gets 1 once the offer is bought; an unpaid answer never calls it.
SpecialOfferPopup offerPopup = PopupBase.ShowPopup<SpecialOfferPopup>(SpecialOfferPopup.PREFAB_NAME, result => Console.WriteLine("Offer callback: " + result));
offerPopup.Initialise(offer, new Texture2D(512, 256, TextureFormat.RGB24, false));
Console.WriteLine("Texts: " + string.Join(" | ", offerTexts.Select(text => text.text)));
// Read after Initialise, so this show is already counted.
Console.WriteLine($"Offer shown {SaveDataManager.GetInt("repeat_shown_count", offer.objectID)} times so far");
// The store answers unpaid, so the popup stays open and the callback is not called.
offerPopup.OnCTAPressed();
Console.WriteLine($"After the call-to-action (the store answers unpaid): popup open {offerPopup != null}");
offerPopup.OnClosePressed();
Console.WriteLine($"After close: popup open {offerPopup != null}");

Console.WriteLine("\n== Subscription popup ==");
Text price = NewText("Price"), smallPrint = NewText("SmallPrint"), terms = NewText("Terms");
Transform list = null;
// Makes a list in its first order and a prefab whose list field refers to it.
void SubscriptionPrefab()
{
    GameObject items = new GameObject("List");
    foreach (string item in new[] { "NoAds", "DoubleCoins", "VipDrill" }) new GameObject(item).transform.SetParent(items.transform);
    list = items.transform;
    Prefab(PopUpSubscription.PREFAB_NAME).AddComponent<PopUpSubscription>().Set("m_priceString", price).Set("m_smallPrint", smallPrint)
        .Set("m_listItems", items.AddComponent<VerticalLayoutGroup>()).Set("m_termsAndPrivacyLink", terms);
}
SubscriptionPrefab();
int bootsUntilShow = MonoSingleton<GameSettingsManager>.Instance.GetGameSettings().subscriptionSettings.bootsUntilShow;
// CheckShouldShow opens the popup itself when it returns true.
Console.WriteLine($"Check at boot, session {stats.GetNumberOfSessions()} (shows from session {bootsUntilShow}, then on its multiples): popup opened {PopUpSubscription.CheckShouldShow()}");
// The return from the background (false) is what counts a new session, as the tests' Resume relies
// on.
stats.gameObject.SendMessage("OnApplicationPause", true);
stats.gameObject.SendMessage("OnApplicationPause", false);
Console.WriteLine($"Back from the background: session {stats.GetNumberOfSessions()}");
// Built again so the later show reorders a list in its first order, whether or not the check at
// boot opened the popup.
SubscriptionPrefab();
PopUpSubscription subscription = PopupBase.ShowPopup<PopUpSubscription>(PopUpSubscription.PREFAB_NAME);
Console.WriteLine($"Price line: {price.text}\nSmall print: {smallPrint.text}\nLink: {terms.text}");
// The order comes from the settings' listOrder, not the order the items were made in.
Console.WriteLine("List order: " + string.Join(", ", Enumerable.Range(0, list.childCount).Select(i => list.GetChild(i).gameObject.name)));
subscription.OnSubscribePressed();
Console.WriteLine($"After subscribe (the store answers unpaid): popup open {subscription != null}");
subscription.OnPrivacyAndTermsPressed();
subscription.OnClosePressed();

Console.WriteLine("\n== Share cell and scroll view ==");
Text characterName = NewText("Name"), score = NewText("Score");
characterName.text = "Digger";
RawImage screenshot = new GameObject("Screenshot").AddComponent<RawImage>();
ShareCell shareCell = new GameObject("ShareCell").AddComponent<ShareCell>().Set("m_nameText", characterName).Set("m_scoreText", score)
    .Set("m_screenshotRawImage", screenshot).Set("m_cellToGrabAndSend", new GameObject("CellToGrab").AddComponent<RectTransform>());
shareCell.Init(new GameObject("PopupShareMoment").AddComponent<PopupShareMoment>(), 1, new Texture2D(320, 480, TextureFormat.RGB24, false), null, null, null, null, 1250, "https://example.com/share/1");
Console.WriteLine($"Cell: name {characterName.text}, score {score.text}, screenshot {screenshot.texture.width}x{screenshot.texture.height}, part to render {shareCell.PartOfCellToBeRendered().gameObject.name}");
shareCell.PressedShare();
ShareMomentScrollView scrollView = new GameObject("ScrollView").AddComponent<ShareMomentScrollView>();
scrollView.Init(() => Console.WriteLine("Scroll view: end of drag"));
// Only OnEndDrag calls back; beginning a drag does nothing.
scrollView.OnBeginDrag(new PointerEventData());
scrollView.OnEndDrag(new PointerEventData());

Console.WriteLine("\n== Postcard ==");
Postcard postcard = new GameObject("Postcard").AddComponent<Postcard>();
// A null button means Continue was pressed.
postcard.Init("https://example.com/postcards/1", (url, button) => Console.WriteLine($"Postcard callback: {url}, button {button ?? "(none: Continue)"}"));
// A named button calls back but keeps the postcard, unless it is "CONTINUE".
postcard.OnButtonPressed("SHARE");
Console.WriteLine($"Postcard still shown {postcard != null}");
postcard.OnContinuePressed();
Console.WriteLine($"Postcard still shown {postcard != null}");

Console.WriteLine("\n== Quaternions, render rig, ad placement, game database ==");
// to is 90 degrees about z: (0, 0, sin 45°, cos 45°).
Quaternion from = Quaternion.identity, to = new Quaternion(0f, 0f, 0.7071068f, 0.7071068f);
static string Show(Quaternion q) => $"({q.x:F3}, {q.y:F3}, {q.z:F3}, {q.w:F3})";
// Lerp blends componentwise without normalising: halfway gives (0, 0, 0.354, 0.854), length about
// 0.92; Slerp gives 45 degrees, (0, 0, 0.383, 0.924).
Console.WriteLine($"Halfway from identity to 90 degrees about z: Lerp {Show(QuaternionExtension.Lerp(from, to, 0.5f, true))}, Slerp {Show(QuaternionExtension.Slerp(from, to, 0.5f, true))}");
Camera rigCamera = new GameObject("RigCamera").AddComponent<Camera>();
RenderTextureRig rig = new GameObject("Rig").AddComponent<RenderTextureRig>().Set("m_camera", rigCamera);
// The object is copied under the camera; Render gives a texture of the size given here.
rig.Init(new GameObject("Drill"), 256, 128);
Texture2D rendered = rig.Render();
Console.WriteLine($"Render rig texture: {rendered.width}x{rendered.height}");
// Prints "rewarded_double_coins : coins : 100".
Console.WriteLine("Ad placement: " + new AdPlacement("rewarded_double_coins", "coins", 100));
// Waking last makes this component GameDataBase.Instance, so the lines below reach it.
GameDataBase database = new GameObject("GameDataBase").AddComponent<GameDataBase>();
// Assigned after waking; CostLevels[2], 400, is the cost to level 2.
database.UpgradeCosts = new UpgradeCosts { CostLevels = new[] { 0, 150, 400, 900 } };
GameDataBase.Instance.SetCaught(true);
Console.WriteLine($"Upgrade to level 2 costs {GameDataBase.Instance.UpgradeCosts.CostLevels[2]}, caught flag {GameDataBase.Instance.GetCaught()}");
