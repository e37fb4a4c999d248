/*
 * Declares empty nested info classes and delegate types that return UnityEngine.Event and take
 * those info classes or a state string. No state or logic is defined here.
 */
using UnityEngine;

public class MainApp
{
    public class AdPicInfo
    {
    }

    public class IconInfo
    {
    }

    public class BannerInfo
    {
    }

    public class GameStateInfo
    {
        public delegate Event DownloadAdPicCallback(AdPicInfo adPicInfo, int index);

        public delegate Event DownloadIconCallback(IconInfo iconInfo);

        public delegate Event OnGameStateChange(string state);
    }

    public class LocalGameStateInfo
    {
        public delegate Event DownloadBannerCallback(BannerInfo bannerInfo);
    }
}
