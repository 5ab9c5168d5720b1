// Stand-in for the Appodeal ads SDK (not rebuilt): no network, nothing on screen. Ad types are bit
// flags: 1 interstitial, 2 video, 16 banner.
using System;
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Common {
    public interface IBannerAdListener {
    }

    public interface IInterstitialAdListener {
    }

    public interface IVideoAdListener {
        void onVideoLoaded();
        void onVideoFinished();
        void onVideoClosed();
    }
}

namespace AppodealAds.Unity.Api {
    public static class Appodeal {
        private static int autoCached;
        private static int cached;
        private static IVideoAdListener videoListener;

        public static void initialize(string appKey) {
            autoCached = 0;
            cached = 0;
        }

        public static void setBannerCallbacks(IBannerAdListener listener) {
        }

        public static void setInterstitialCallbacks(IInterstitialAdListener listener) {
        }

        public static void setVideoCallbacks(IVideoAdListener listener) {
            videoListener = listener;
        }

        public static void setAutoCache(int adTypes, bool autoCache) {
            autoCached = autoCache ? autoCached | adTypes : autoCached & ~adTypes;
        }

        /// <summary>
        /// Unlike the real SDK, which loads over the network and reports back later, this stub
        /// calls onVideoLoaded at once, inside cache, when the video flag is set.
        /// </summary>
        public static void cache(int adTypes) {
            cached |= adTypes;
            if ((adTypes & 2) != 0) {
                videoListener.onVideoLoaded();
            }
        }

        /// <summary>
        /// Auto-cached types count as loaded here without any load taking place.
        /// </summary>
        public static bool isLoaded(int adType) {
            return ((autoCached | cached) & adType) != 0;
        }

        public static void show(int adType) {
            if (isLoaded(adType)) {
                Console.WriteLine("Appodeal: " + Name(adType) + " shown");
                cached &= ~adType;
                if (adType == 2) {
                    videoListener.onVideoFinished();
                    videoListener.onVideoClosed();
                }
            }
        }

        public static void hide(int adType) {
            Console.WriteLine("Appodeal: " + Name(adType) + " hidden");
        }

        private static string Name(int adType) {
            return adType == 1 ? "interstitial" : adType == 2 ? "video" : "banner";
        }
    }
}
