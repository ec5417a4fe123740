/*
 * Shows a subscription offer popup and decides whether it should appear at startup. On creation it
 * fills the price line and reorders its list rows by an index order picked from settings. The
 * subscribe button starts a purchase, and the popup closes only when that purchase succeeds.
 * CheckShouldShow gates the popup by platform, session count, a saved flag and whether the product
 * is already owned.
 */
using Core.Analytics.EventSender;
using Core.Audio;
using Core.Utils;
using EvrarioObjects;
using System.Collections.Generic;
using Core.Localisation;
using Core;
using Evrario;
using Evrario.Market;
using UnityEngine;
using UnityEngine.UI;

public class PopUpSubscription : PopupBase
{
	private const string BUTTON_POSITIVE = "BUTTON_POSITIVE";

    public const string PREFAB_NAME = "Prefabs/PopUps/PopUpSubscription";

    [SerializeField] private Text m_priceString = null;

    [SerializeField] private Text m_smallPrint = null;

    [SerializeField] private VerticalLayoutGroup m_listItems = null;
    
    [SerializeField] private Text m_termsAndPrivacyLink = null;

    /// <summary>
    /// Static, so it lasts for the whole app run: once CheckShouldShow has shown the popup, it
    /// returns false for the rest of the run.
    /// </summary>
    static bool s_shownThisSession = false;

    protected override void Awake()
    {
        base.Awake();
        GameSettings gameSettings = MonoSingleton<GameSettingsManager>.Instance.GetGameSettings();
		Product product = MonoSingleton<ProductManager>.Instance.GetProductWithClientID(MonoSingleton<ProductManager>.Instance.GetSubscriptionProductID());

        // The trial period length and the localized price are the two format arguments of the
        // localized button text.
        m_priceString.text = string.Format(TextManager.Get("SubscriptionPopup.SmallButtonText"), gameSettings.subscriptionSettings.trialPeriodLength, product.localizedPrice);
		m_smallPrint.text = TextManager.Get("SubscriptionPopup.SmallPrintAndroid"); //Applied to all platforms for now
    }

    protected override void Start()
    {
        base.Start();

        GameSettings gameSettings = MonoSingleton<GameSettingsManager>.Instance.GetGameSettings();

        List<int> indices = new List<int>();
        // Builds the identity order 0..n-1 for the n child rows, which stays in use when listOrder
        // picks no proposed order.
        for (int i = 0; i < m_listItems.transform.childCount; i++) indices.Add(i);

        Combinations per = new Combinations();
        int[] setting = indices.ToArray();
        List<int[]> proposed = per.GetPer(indices.ToArray());

        // listOrder selects one proposed index array; a value at or past their count keeps the
        // identity order.
        if (gameSettings.subscriptionSettings.listOrder < proposed.Count)
            setting = proposed[gameSettings.subscriptionSettings.listOrder];

        // All children are captured before any move, because each SetSiblingIndex call shifts the
        // indices that GetChild would return.
        Transform[] transforms = new Transform[m_listItems.transform.childCount];
        for (int i = 0; i < m_listItems.transform.childCount; i++) transforms[i] = m_listItems.transform.GetChild(i);
        for (int i = 0; i < m_listItems.transform.childCount; i++) transforms[i].SetSiblingIndex(setting[i]);

        if (m_termsAndPrivacyLink != null)
        {
            m_termsAndPrivacyLink.text = TextManager.Get("SubscriptionPopup.PrivacyPolicy") + ", " + TextManager.Get("SubscriptionPopup.TermsOfUse") + " >";
        }
    }

    public void OnClosePressed()
    {
        MonoSingleton<AudioManager>.Instance.PlayOneShot(BUTTON_POSITIVE);
        Close();
    }

    public void OnSubscribePressed()
    {
        MonoSingleton<AudioManager>.Instance.PlayOneShot(BUTTON_POSITIVE);
        // Without a network, a no-connection popup is shown and no purchase is started.
        if (Application.internetReachability == NetworkReachability.NotReachable){
            ShowPopup<PopupNoConnection>("Prefabs/PopUps/PopUpNoConnection");
        } else {
            MonoSingleton<ProductManager>.Instance.BuyProduct(MonoSingleton<ProductManager>.Instance.GetSubscriptionProductID(), OnPurchasedSubscription);
        }
    }

    void OnPurchasedSubscription(Product product, ProductManager.PurchaseResult result)
    {
        // Any result other than SUCCESS leaves the popup open.
        if (result==ProductManager.PurchaseResult.SUCCESS) Close();
    }

    public void OnPrivacyAndTermsPressed()
    {
        GameSettings gameSettings = MonoSingleton<GameSettingsManager>.Instance.GetGameSettings();
        Application.OpenURL(gameSettings.subscriptionSettings.privacyAndTermsLink);
    }

    public static bool CheckShouldShow()
    {
        GameSettings gameSettings = MonoSingleton<GameSettingsManager>.Instance.GetGameSettings();

        if (!s_shownThisSession)
        {
            // macOS players use the iOS flag. Null settings make both flags false, so nothing is
            // shown.
            bool canShowOniOS = (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer) && gameSettings != null && gameSettings.subscriptionSettings != null && gameSettings.subscriptionSettings.subscriptionEnabledIOS;
            bool canShowOnAndroid = Application.platform == RuntimePlatform.Android && gameSettings != null && gameSettings.subscriptionSettings != null && gameSettings.subscriptionSettings.subscriptionEnabledAndroid;

            if (canShowOniOS || canShowOnAndroid)
            {
                int bootsNow = MonoSingleton<UseStatsManager>.Instance.GetNumberOfSessions();
                bool shownOnBootPreviously = SaveDataManager.GetBool("shown_on_boot", false);
                
				Product product = MonoSingleton<ProductManager>.Instance.GetProduct(MonoSingleton<ProductManager>.Instance.GetSubscriptionProductID());
				bool hasPurchasedSubblockerThing = MonoSingleton<InventoryItemManager>.Instance.HasPurchasedProduct(product);

                // Example with bootsUntilShow 5 and looping on: the first showing comes on the
                // first session from 5 onward, unless the product is owned; after that it shows
                // again only on sessions 10, 15 and so on. With looping off it shows once ever,
                // because the saved flag stays true.
                bool reachedBootLimit = bootsNow >= gameSettings.subscriptionSettings.bootsUntilShow;
                bool shouldShowAgain = bootsNow % gameSettings.subscriptionSettings.bootsUntilShow == 0;
                shouldShowAgain = shouldShowAgain && gameSettings.subscriptionSettings.loopBootsUntilShow;

                if (!shownOnBootPreviously || shouldShowAgain)
                {
                    if (!hasPurchasedSubblockerThing && reachedBootLimit)
                    {
                        ShowPopup<PopUpSubscription>(PREFAB_NAME);
                        SaveDataManager.SetBool("shown_on_boot", true);
                        
                        s_shownThisSession = true;

                        return true;
                    }
                }
            }
        }

        return false;
    }

}
