// Stand-in for the maker's remote settings service, which cannot be had here: the settings are
// read from Resources/GameSettings.json beside the program.
using System.Text.Json;
using Core.Utils;
using EvrarioObjects;
using UnityEngine;

namespace Evrario
{
    public class GameSettingsManager : MonoSingleton<GameSettingsManager>
    {
        private GameSettings m_gameSettings;

        public GameSettings GetGameSettings()
        {
            if (m_gameSettings == null)
            {
                JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
                m_gameSettings = JsonSerializer.Deserialize<GameSettings>(Resources.Load<TextAsset>("GameSettings").text, options);
            }
            return m_gameSettings;
        }
    }
}

namespace EvrarioObjects
{
    public class GameSettings
    {
        public SubscriptionSettings subscriptionSettings;
    }

    public class SubscriptionSettings
    {
        public bool subscriptionEnabledIOS;

        public bool subscriptionEnabledAndroid;

        public int bootsUntilShow;

        public bool loopBootsUntilShow;

        public int trialPeriodLength;

        public int listOrder;

        public string privacyAndTermsLink;
    }

    public class ProductSpecialOffer
    {
        public string objectID;

        public string productCode;

        public string oldProductCode;

        public string title;

        public string subtitle;

        public string body;

        public string previousPricingDescriptor;

        public string currentPricingDescriptor;
    }
}
