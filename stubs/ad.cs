// Stand-in for the game's ad network (ad): no ad is ever loaded; showing one prints a line and gives no reward.
using System;

public class ad
{
    public static ad ad_instance = new ad();

    public bool Advertisment_Available() => false;
    public void showDefaultAd() => Console.WriteLine("ad: no default ad to show");
    public void showRewardedAd() => Console.WriteLine("ad: no rewarded ad to show");
}
