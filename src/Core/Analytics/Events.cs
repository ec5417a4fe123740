/*
 * Holds analytics event names as public string constants, grouped by area: gameplay, ads, revenue,
 * social, multiplayer, goals, missions, prizes, worlds and AR. The class has no methods or state.
 * The string value, not the constant name, is the event text, and it is case-sensitive.
 */
namespace Core.Analytics
{
    /// <summary>
    /// Every member is const, so C# copies each value into its call sites at compile time. Changing
    /// a value affects only code built after the change. Code in another assembly keeps the old
    /// text until it is rebuilt.
    /// </summary>
    public class Events
    {
        //Gameplay related events

        public const string DRILLMASTER_GAME_OVER_STATS = "drillmaster_game_over_stats";
        public const string VEHICLE_UNLOCKED = "vehicle_unlocked";
        public const string TRIPLE_COINS_OFFERED = "triple_coins_offered";
        public const string TRIPLE_COINS_ACCEPTED = "triple_coins_accepted";
        public const string DOUBLE_COINS_ACCEPTED = "double_coins_accepted";
        public const string VIDEO_UPGRADE_OFFERED = "video_upgrade_offered";
        public const string VIDEO_UPGRADE_ACCEPTED = "video_upgrade_accepted";
        /// <summary>
        /// The value ends in "_purchased" while the constant name ends in PURCHASE, so the event
        /// must be looked up by its value.
        /// </summary>
        public const string BOOST_PURCHASE = "boost_purchased";
        public const string CAPACITY_PURCHASED = "capacity_purchased";
        public const string IDLE_PURCHASED = "idle_purchased";

        /// <summary>
        /// The recorded text is "forced_upgrade_popup", not a form of the constant name, so any
        /// search for this event needs that exact text.
        /// </summary>
        public const string FORCE_UPGRADE_SHOWN = "forced_upgrade_popup";

        public const string PUSH_NOTIFICATIONS_ACCEPTED_IOS = "push_notifications_accepted_ios";
        public const string NEW_GAME_INSTALLATION = "new_game_installation";
        public const string SESSION_LENGTH = "session_length";
        /// <summary>
        /// UI_SCREEN and UI_BUTTON map to "uiscreen" and "uiselect". These values have no
        /// underscores, and the button one says select rather than button.
        /// </summary>
        public const string UI_SCREEN = "uiscreen";
        public const string UI_BUTTON = "uiselect";
        /// <summary>
        /// This value and the two ad attribution values below use camelCase, and AD_WATCHED starts
        /// with a capital. Comparisons on event text must match the case exactly as written.
        /// </summary>
        public const string IMAGE_OVER_SIZE_LIMIT = "imageOverSizeLimit";


        //Ads
        public const string AD_INTERSTITIAL_DISPLAYED = "ad_interstitial_displayed";
        public const string AD_INTERSTITIAL_SHOW_FAILED = "ad_interstitial_show_failed";
        public const string AD_INTERSTITIAL_NOT_LOADED = "ad_interstitial_not_loaded";

        public const string AD_REWARD_DISPLAYED = "ad_reward_displayed";

        public const string AD_INTERSTITIAL_CLOSED = "ad_interstitial_closed";
        public const string AD_INTERSTITIAL_CLICKED = "ad_interstitial_clicked";

        public const string AD_REWARD_CLOSED = "ad_reward_closed";
        public const string AD_REWARD_REWARDED = "ad_reward_rewarded";
        public const string AD_REWARD_SKIPPED = "ad_reward_skipped";
        public const string AD_REWARD_FAILED = "ad_reward_failed";

        public const string AD_BANNER_CLICKED = "ad_banner_clicked";
        public const string AD_VIDEO_CONTINUE = "ad_video_continue";
        public const string NO_ADS_PRESSED = "no_ads_pressed";

        public const string AD_ATTRIBUTION = "adAttribution";
        public const string AD_ATTRIBUTION_ANON_PLAYER = "adAttributionAnonPlayer";

        public const string AD_WATCHED = "AdWatched";


        public const string TUTORIAL_PLAYED = "tutorial_played";

        //Revenue
        public const string APPSFLYER_PRODUCT_PURCHASED = "appsflyer_product_purchased";
        public const string PURCHASED_PRODUCT = "purchased_product";
        public const string KANGA_PURCHASE_SPEND = "kanga_purchase_spend";

        //Everyplay events
        public const string EVERYPLAY_REPLAY_MOMENT_CLICKED = "replay_moment_clicked";
        public const string EVERYPLAY_MOMENT_SHARED = "replay_moment_shared";

        public const string GAME_OVER = "game_over";
        public const string ADVENTURE_RETRY = "adventure_retry";
        public const string ADVENTURE_HOME = "adventure_home";
        public const string ADVENTURE_NEXT = "adventure_next";
        public const string LEVEL_SKIPPED = "level_skipped";
        public const string ADVENTURE_PRESSED = "adventure_pressed";

        public const string FACEBOOK_LOGIN_SUCCESS = "facebook_login_success";
        public const string FACEBOOK_LOGIN_FAIL = "facebook_login_fail";

        //Social Events
        public const string MOMENT_SHARED = "moment_shared";

        //Ambient Video Events
        public const string AMBIENT_VIDEO_CLICK = "ambient_video_clicked";

        /// <summary>
        /// The constant says ADD and has no ellavio prefix, but the value is
        /// "ellavio_banner_clicked".
        /// </summary>
        public const string BANNER_ADD_CLICK = "ellavio_banner_clicked";

        /// <summary>
        /// These three values share the "ellavio_" prefix with BANNER_ADD_CLICK, so all four fall
        /// together under that prefix when reports filter by it.
        /// </summary>
        public const string ELLAVIO_INTERSITIAL_DISPLAYED = "ellavio_intersitial_displayed";
        public const string ELLAVIO_INTERSITIAL_CLICKED = "ellavio_intersitial_clicked";
        public const string ELLAVIO_INTERSITIAL_CLOSED = "ellavio_intersitial_closed";

        public const string NATIVE_RATEAPP_SHOW = "native_rateapp_show";
        public const string RATE_US_PRESSED = "rate_us_pressed";

        //Multiplayer
        public const string COMPETITION_ACKNOWLEDGED = "competition_acknowledged";
        public const string COMPETITION_PICKED_TEAM = "competition_picked_team";
        public const string COMPETITION_STATS_PRESSED = "competition_stats_pressed";
        public const string COMPETITION_PRIZE_CLAIMED = "competition_prize_claimed";
        public const string COMPETITION_PERSONAL_GOAL_ACHIEVED = "competition_personal_goal_achieved";

        public const string DOUBLE_XP_DISPLAYED = "double_xp_displayed";
        public const string DOUBLE_XP_ACCEPTED = "double_xp_accepted";
        public const string PRIZE_AWARDED = "prize_awarded";
        public const string PRIZE_REROLL = "prize_reroll";

        public const string COSMETICS_PRESSED = "cosmetics_pressed";
        /// <summary>
        /// The value begins "costmetics_", so it does not share the "cosmetics_" prefix with
        /// COSMETICS_PRESSED, and a prefix filter on "cosmetics_" would miss it.
        /// </summary>
        public const string COSMETICS_CHANGED = "costmetics_changed";

        //Goals
        public const string VIDEO_TO_LEVEL_UP_OFFERED = "video_to_level_up_offered";
        public const string VIDEO_TO_LEVEL_UP_ACCEPTED = "video_to_level_up_accepted";

        public const string SPECIAL_OFFER_POPUP = "special_offer_popup";
        public const string FREE_PRIZE_COLLECTED = "free_prize_collected";

        public const string EMAIL_FEEDBACK_CLICKED = "email_feedback_clicked";
        public const string FACEBOOK_CLICKED = "facebook_clicked";
        public const string TWITTER_CLICKED = "twitter_clicked";

        public const string SOUND_TOGGLED = "sound_toggled";
        public const string HAPTIC_TOGGLED = "haptic_toggled";

        public const string GDPR_POPUP_SHOWN = "gdpr_popup_shown";
        public const string GDPR_LINK_PRESSED = "gdpr_link_pressed";
        public const string GDPR_NO_THANKS_PRESSED = "gdpr_no_thanks_pressed";
        /// <summary>
        /// The value keeps an uppercase I, so a lower-case match on "gdpr_i_agree" would not find
        /// it.
        /// </summary>
        public const string GDPR_I_AGREE_OK_PRESSED = "gdpr_I_agree_ok_pressed";

        public const string VIP_PRESSED = "vip_pressed";

        //Missions
        public const string MISSION_SWAP = "mission_swap";
        public const string MISSION_COMPLETE = "mission_complete";

        //Prizes
        public const string MULTI_PRIZE_AWARDED = "multi_prize_awarded";

        //World Transforms
        public const string TRAVEL_TO_WORLD = "travel_to_world";

        //AR Events
        public const string AR_GAME_OVER_STATS = "ar_game_over_stats";
        public const string AR_GAME_STARTED = "ar_game_started";
        public const string AR_PRESSED = "ar_pressed";
        public const string AR_NEXT_OPTION = "ar_next_option";
        /// <summary>
        /// Every value in this class is distinct. A new constant needs its own text, because two
        /// constants sharing a value could not be told apart in recorded data.
        /// </summary>
        public const string AR_LOST_CONNECTION = "ar_lost_connection";
    }
}
