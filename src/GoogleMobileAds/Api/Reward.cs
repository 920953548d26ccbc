/*
 * Event data for a reward, described by its type and amount.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class Reward : EventArgs
    {
        public Reward()
        {
        }

        public string Type { get; set; }


        public double Amount { get; set; }


    }
}
