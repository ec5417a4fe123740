using Core;
using Core.Analytics;
using Core.Audio;
using Core.Utils;
using Evrario.Market;
using EvrarioObjects;
using UnityEngine;
using UnityEngine.UI;

public class SpecialOfferPopup : PopupBase
{
    public const string PREFAB_NAME = "Prefabs/Popups/SpecialOfferPopup";

    [SerializeField] private Text m_titleText = null;

    [SerializeField] private Text m_subtitleText = null;

    [SerializeField] private Text m_bodyText = null;

    [SerializeField] private Text m_offerText = null;

    [SerializeField] private Text m_offerDescriptorText = null;

    [SerializeField] private Text m_cbaButtonText = null;

    [SerializeField] private RawImage m_mainImage = null;

    ProductSpecialOffer m_specialOffer;

    public void Initialise(ProductSpecialOffer specialOffer, Texture2D texture)
    {
#if UNITY_EDITOR || UNITY_ANDROID || UNITY_IOS
        SaveDataManager.SetLong("last_offer_time", Date.GetEpochTimeMills());
        int seenCount = SaveDataManager.GetInt("repeat_shown_count", specialOffer.objectID);
        SaveDataManager.SetInt("repeat_shown_count", specialOffer.objectID, seenCount + 1);
        SaveDataManager.SetLong("repeat_cooldown_last_shown_time", specialOffer.objectID, Date.GetEpochTimeMills());
        SaveDataManager.SetInt("repeat_cooldown_boots_at_last_shown", specialOffer.objectID, MonoSingleton<UseStatsManager>.Instance.GetNumberOfBoots());
        SaveDataManager.SetInt("repeat_cooldown_sessions_at_last_shown", specialOffer.objectID, MonoSingleton<UseStatsManager>.Instance.GetNumberOfSessions());
#endif

        Dispatcher.SendEvent(
            Events.SPECIAL_OFFER_POPUP,
            Params.PRODUCT_ID, specialOffer.productCode
        );

        m_specialOffer = specialOffer;
        m_titleText.text = specialOffer.title;
        m_subtitleText.text = specialOffer.subtitle;
        m_bodyText.text = specialOffer.body;
        if (string.IsNullOrEmpty(specialOffer.oldProductCode))
        {
            m_offerText.gameObject.SetActive(false);
            m_offerDescriptorText.gameObject.SetActive(false);
        }
        else
        {
            Product oldProduct = MonoSingleton<ProductManager>.Instance.GetProductFromProductCode(specialOffer.oldProductCode);
            if (oldProduct != null)
            {
                m_offerText.text = oldProduct.localizedPrice;
                m_offerDescriptorText.text = specialOffer.previousPricingDescriptor;
            }
        }

        Product product = MonoSingleton<ProductManager>.Instance.GetProductFromProductCode(specialOffer.productCode);
        if (product != null)
        {
            m_cbaButtonText.text = specialOffer.currentPricingDescriptor + " " + product.localizedPrice;
        }


        if (texture != null)m_mainImage.texture = texture;
    }

    public void OnCTAPressed()
    {
        MonoSingleton<AudioManager>.Instance.PlayOneShot("AUDIO_SFX_CONFIRM");

        bool noInternet = Application.internetReachability == NetworkReachability.NotReachable;

        if (noInternet)
        {
            ShowPopup<PopupNoConnection>("Prefabs/PopUps/PopUpNoConnection");
        }
        else
        {
            MonoSingleton<ProductManager>.Instance.BuyProduct(m_specialOffer.productCode, ProductPurchased);
        }
    }

    void ProductPurchased(Product product, ProductManager.PurchaseResult result)
    {
        if (result==ProductManager.PurchaseResult.SUCCESS)
        {
            m_callback(1);
            Close();
        } 

        SpecialOfferEvents.SendSpecialOfferPurchased(product, result);
    }

    public void OnClosePressed()
    {
        MonoSingleton<AudioManager>.Instance.PlayOneShot("AUDIO_SFX_NOT_NOW");
        Close();
    }
}
