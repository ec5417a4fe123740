using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Core;
using Core.Analytics.EventSender;
using Core.Localisation;
using Core.Utils;
using Evrario;
using Evrario.Market;
using EvrarioObjects;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Notes each copy of a prefab that wakes, so a test sees which popups were shown.
/// </summary>
public class Woken : MonoBehaviour
{
    public static readonly List<string> s_names = new List<string>();

    void Awake()
    {
        s_names.Add(gameObject.name);
    }
}

public class PopupJobsTests
{
    const string NO_CONNECTION = "Prefabs/PopUps/PopUpNoConnection";

    readonly ProductManager m_store;
    readonly SubscriptionSettings m_settings;
    readonly Text m_price, m_smallPrint, m_terms;
    readonly Transform m_list;

    public PopupJobsTests()
    {
        // A fresh store, settings and boot for each test.
        Object.Destroy(MonoSingleton<ProductManager>.Instance.gameObject);
        Object.Destroy(MonoSingleton<GameSettingsManager>.Instance.gameObject);
        Object.Destroy(MonoSingleton<UseStatsManager>.Instance.gameObject);
        // Cleared after the singletons go, so the next Instance calls start from empty save data:
        // boot 1, session 1.
        PlayerPrefs.DeleteAll();
        NewRun();
        // Online by default; tests that need the no-connection popup switch this off themselves.
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Woken.s_names.Clear();

        m_store = MonoSingleton<ProductManager>.Instance;
        m_store.AddProduct(new Product { clientID = "vip_weekly", productCode = "com.game.vip", localizedPrice = "$4.99", isSubscription = true });
        m_store.AddProduct(new Product { clientID = "gems_offer", productCode = "com.game.gems_offer", localizedPrice = "$1.99" });
        m_store.AddProduct(new Product { clientID = "gems_pack", productCode = "com.game.gems_pack", localizedPrice = "$4.99" });
        m_settings = MonoSingleton<GameSettingsManager>.Instance.GetGameSettings().subscriptionSettings;
        foreach (string clip in new[] { "AUDIO_SFX_CONFIRM", "AUDIO_SFX_NOT_NOW", "BUTTON_POSITIVE" })
        {
            Resources.Add("Audio/" + clip, new AudioClip { name = clip });
        }

        Prefab<PopupNoConnection>(NO_CONNECTION);
        m_price = NewText();
        m_smallPrint = NewText();
        m_terms = NewText();
        GameObject list = new GameObject("list");
        m_list = list.transform;
        foreach (string item in new[] { "A", "B", "C" }) new GameObject(item).transform.SetParent(m_list);
        Prefab<PopUpSubscription>(PopUpSubscription.PREFAB_NAME).Set("m_priceString", m_price).Set("m_smallPrint", m_smallPrint)
            .Set("m_listItems", list.AddComponent<VerticalLayoutGroup>()).Set("m_termsAndPrivacyLink", m_terms);
    }

    /// <summary>
    /// The game starts again: nothing has been shown in this run.
    /// </summary>
    static void NewRun()
    {
        // The flag is static, so it outlives each test's fresh objects; it is reset by reflection,
        // so renaming the field breaks this.
        typeof(PopUpSubscription).GetField("s_shownThisSession", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
    }

    static T Prefab<T>(string path) where T : PopupBase, new()
    {
        GameObject prefab = new GameObject(path);
        prefab.SetActive(false);
        // Woken goes on the inactive prefab, so only its copies, named with "(Clone)", are
        // recorded.
        prefab.AddComponent<Woken>();
        Resources.Add(path, prefab);
        return prefab.AddComponent<T>();
    }

    static Text NewText()
    {
        return new GameObject("text").AddComponent<Text>();
    }

    static string Capture(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        // The console is restored even if the action throws.
        try { action(); } finally { Console.SetOut(console); }
        return writer.ToString();
    }

    static SentEvent LastEvent()
    {
        return AnalyticsSender.LastEvents.Last();
    }

    static void Resume(int times)
    {
        // Each return from pause counts one session on top of the fresh boot's session 1.
        for (int i = 0; i < times; i++) MonoSingleton<UseStatsManager>.Instance.gameObject.SendMessage("OnApplicationPause", false);
    }

    static ProductSpecialOffer NewOffer(params Text[] texts)
    {
        Prefab<SpecialOfferPopup>(SpecialOfferPopup.PREFAB_NAME).Set("m_titleText", texts[0]).Set("m_subtitleText", texts[1]).Set("m_bodyText", texts[2])
            .Set("m_offerText", texts[3]).Set("m_offerDescriptorText", texts[4]).Set("m_cbaButtonText", texts[5]);
        return new ProductSpecialOffer { objectID = "spring", productCode = "com.game.gems_offer", oldProductCode = "com.game.gems_pack", title = "Spring Sale",
            subtitle = "Today only", body = "500 gems", previousPricingDescriptor = "Was", currentPricingDescriptor = "Now" };
    }

    [Fact]
    public void SpecialOfferRecordsTheShowAndFillsItsTexts()
    {
        Text[] texts = { NewText(), NewText(), NewText(), NewText(), NewText(), NewText() };
        ProductSpecialOffer offer = NewOffer(texts);
        // Two resumes make this session 3 on boot 1, which the show records below.
        Resume(2);
        long before = Date.GetEpochTimeMills();

        PopupBase.ShowPopup<SpecialOfferPopup>(SpecialOfferPopup.PREFAB_NAME).Initialise(offer, null);
        PopupBase.ShowPopup<SpecialOfferPopup>(SpecialOfferPopup.PREFAB_NAME).Initialise(offer, null);

        // Each Initialise counts one show under the offer's objectID.
        Assert.Equal(2, SaveDataManager.GetInt("repeat_shown_count", "spring"));
        Assert.Equal(1, SaveDataManager.GetInt("repeat_cooldown_boots_at_last_shown", "spring"));
        Assert.Equal(3, SaveDataManager.GetInt("repeat_cooldown_sessions_at_last_shown", "spring"));
        // The time is kept as epoch milliseconds in a string, under a key with the objectID
        // appended without a separator.
        Assert.InRange(long.Parse(PlayerPrefs.GetString("repeat_cooldown_last_shown_timespring", "0")), before, Date.GetEpochTimeMills());
        Assert.InRange(long.Parse(PlayerPrefs.GetString("last_offer_time", "0")), before, Date.GetEpochTimeMills());
        Assert.Equal("special_offer_popup", LastEvent().name);
        Assert.Equal("com.game.gems_offer", LastEvent().parameters["product_id"]);
        // The old price comes from oldProductCode's product; the current descriptor is joined to
        // the offer's own price.
        Assert.Equal(new[] { "Spring Sale", "Today only", "500 gems", "$4.99", "Was", "Now $1.99" }, texts.Select(text => text.text));

        // Without an old product, both old-price texts are hidden.
        offer.oldProductCode = null;
        PopupBase.ShowPopup<SpecialOfferPopup>(SpecialOfferPopup.PREFAB_NAME).Initialise(offer, null);

        Assert.False(texts[3].gameObject.activeSelf);
        Assert.False(texts[4].gameObject.activeSelf);
    }

    [Fact]
    public void SpecialOfferCallToActionBuysOnlineAndClosesOncePaid()
    {
        ProductSpecialOffer offer = NewOffer(NewText(), NewText(), NewText(), NewText(), NewText(), NewText());
        int result = 0;
        SpecialOfferPopup popup = PopupBase.ShowPopup<SpecialOfferPopup>(SpecialOfferPopup.PREFAB_NAME, r => result = r);
        popup.Initialise(offer, null);

        // Offline, the confirm sound still plays and the no-connection popup opens instead of a
        // purchase.
        Application.internetReachability = NetworkReachability.NotReachable;
        Assert.Contains("PlayOneShot: AUDIO_SFX_CONFIRM", Capture(popup.OnCTAPressed));
        Assert.Contains(NO_CONNECTION + "(Clone)", Woken.s_names);

        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        // An unpaid answer keeps the popup open, leaves the callback uncalled and sends result
        // "failed".
        popup.OnCTAPressed();
        Assert.True(popup != null);
        Assert.Equal(0, result);
        Assert.Equal("purchased_product", LastEvent().name);
        Assert.Equal("failed", LastEvent().parameters["result"]);

        // Once paid, the callback gets 1 and the popup destroys itself.
        m_store.SetBillingAnswerForTest(ProductManager.PurchaseResult.SUCCESS);
        popup.OnCTAPressed();
        Assert.Equal(1, result);
        Assert.True(popup == null);
        Assert.Equal("complete", LastEvent().parameters["result"]);

        popup = PopupBase.ShowPopup<SpecialOfferPopup>(SpecialOfferPopup.PREFAB_NAME);
        // Closing plays the not-now sound and destroys the popup.
        Assert.Contains("PlayOneShot: AUDIO_SFX_NOT_NOW", Capture(popup.OnClosePressed));
        Assert.True(popup == null);
    }

    [Fact]
    public void SubscriptionPopupFillsItsTextsAndReordersItsList()
    {
        PopupBase.ShowPopup<PopUpSubscription>(PopUpSubscription.PREFAB_NAME);

        Assert.Equal("3-day free trial, then $4.99 per week", m_price.text);
        // The Android small print is the one used here.
        Assert.Equal(TextManager.Get("SubscriptionPopup.SmallPrintAndroid"), m_smallPrint.text);
        Assert.StartsWith("The subscription renews", m_smallPrint.text);
        Assert.Equal("Privacy Policy, Terms of Use >", m_terms.text);
        // A missing key gives the key itself back.
        Assert.Equal("SubscriptionPopup.Missing", TextManager.Get("SubscriptionPopup.Missing"));
        // Showing reorders the list's children by listOrder: A, B, C become C, A, B.
        Assert.Equal("CAB", string.Concat(Enumerable.Range(0, 3).Select(i => m_list.GetChild(i).gameObject.name)));

        m_settings.listOrder = 6;
        PopupBase.ShowPopup<PopUpSubscription>(PopUpSubscription.PREFAB_NAME);

        Assert.Equal("CAB", string.Concat(Enumerable.Range(0, 3).Select(i => m_list.GetChild(i).gameObject.name)));
    }

    [Fact]
    public void CombinationsGivesEveryOrderingTheGivenOneFirst()
    {
        // Four items give 4! = 24 orderings, the given one first, each holding every item once.
        List<int[]> orderings = new Combinations().GetPer(new[] { 3, 1, 2, 0 });

        Assert.Equal(new[] { 3, 1, 2, 0 }, orderings[0]);
        Assert.Equal(24, orderings.Select(ordering => string.Join(",", ordering)).Distinct().Count());
        Assert.All(orderings, ordering => Assert.Equal(new[] { 0, 1, 2, 3 }, ordering.OrderBy(i => i)));
    }

    [Fact]
    public void SubscribeBuysOnlineAndPrivacyOpensTheLink()
    {
        PopUpSubscription popup = PopupBase.ShowPopup<PopUpSubscription>(PopUpSubscription.PREFAB_NAME);

        Application.internetReachability = NetworkReachability.NotReachable;
        popup.OnSubscribePressed();
        Assert.Contains(NO_CONNECTION + "(Clone)", Woken.s_names);

        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        // Unpaid, the popup stays open.
        popup.OnSubscribePressed();
        Assert.True(popup != null);
        Assert.Contains("OpenURL: https://example.com/privacy-and-terms", Capture(popup.OnPrivacyAndTermsPressed));

        m_store.SetBillingAnswerForTest(ProductManager.PurchaseResult.SUCCESS);
        popup.OnSubscribePressed();
        Assert.True(popup == null);

        popup = PopupBase.ShowPopup<PopUpSubscription>(PopUpSubscription.PREFAB_NAME);
        popup.OnClosePressed();
        Assert.True(popup == null);
    }

    [Fact]
    public void CheckShouldShowFollowsItsRules()
    {
        string shown = PopUpSubscription.PREFAB_NAME + "(Clone)";
        m_settings.loopBootsUntilShow = false;
        // Session 2, not looping: no show.
        Resume(1);
        Assert.False(PopUpSubscription.CheckShouldShow());

        m_settings.subscriptionEnabledAndroid = false;
        // Session 3, but subscriptions are off on Android: no show.
        Resume(1);
        Assert.False(PopUpSubscription.CheckShouldShow());

        m_settings.subscriptionEnabledAndroid = true;
        // Same session, now enabled: it opens the popup and saves shown_on_boot.
        Assert.True(PopUpSubscription.CheckShouldShow());
        Assert.Single(Woken.s_names, shown);
        Assert.True(SaveDataManager.GetBool("shown_on_boot", false));
        // A second check in the same run does not show it again.
        Assert.False(PopUpSubscription.CheckShouldShow());

        NewRun();
        // New run at session 6: without looping it stays closed; with looping it shows.
        Resume(3);
        Assert.False(PopUpSubscription.CheckShouldShow());
        m_settings.loopBootsUntilShow = true;
        Assert.True(PopUpSubscription.CheckShouldShow());

        NewRun();
        // Session 7 shows nothing.
        Resume(1);
        Assert.False(PopUpSubscription.CheckShouldShow());

        // Session 9, but a bought subscription keeps it closed, leaving two shows in all.
        Resume(2);
        m_store.SetBillingAnswerForTest(ProductManager.PurchaseResult.SUCCESS);
        m_store.BuyProduct("vip_weekly", (product, result) => { });
        Assert.False(PopUpSubscription.CheckShouldShow());
        Assert.Equal(2, Woken.s_names.Count(name => name == shown));
    }
}
