/*
 * Records an ad placement name together with the reward name and amount it grants. The constructor
 * sets all three values, the getters only read them back, and ToString joins them with " : ".
 */
using UnityEngine;

namespace Core.Ads
{
    public class AdPlacement
    {
        private string rewardName;
        private int rewardAmount;
        private string placementName;

        public AdPlacement(string placementName, string rewardName, int rewardAmount)
        {
            this.placementName = placementName;
            this.rewardName = rewardName;
            this.rewardAmount = rewardAmount;
        }

        public string getRewardName()
        {
            return rewardName;
        }

        public int getRewardAmount()
        {
            return rewardAmount;
        }

        public string getPlacementName()
        {
            return placementName;
        }

        /// <summary>
        /// For example, ("p", "coins", 5) gives "p : coins : 5".
        /// </summary>
        public override string ToString()
        {
            return placementName + " : " + rewardName + " : " + rewardAmount;
        }
    }

}
