// Stand-in for the older admob plug-in (namespace admob), with no ad server: showing a banner
// writes a line. Not the real plug-in.
using System;

namespace admob
{
    public class AdSize
    {
        internal readonly int width;
        internal readonly int height;

        public AdSize(int width, int height) { this.width = width; this.height = height; }
    }

    public static class AdPosition
    {
        public const int BOTTOM_CENTER = 8;
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        string bannerId;

        public static Admob Instance() { return instance; }

        public void initAdmob(string bannerId, string interstitialId) { this.bannerId = bannerId; }

        public void showBannerRelative(AdSize size, int position, int marginY, string instanceName)
        {
            Console.WriteLine("[ad] admob banner " + instanceName + " (" + bannerId + ") " + size.width + "x" + size.height + " shown at position " + position);
        }
    }
}
