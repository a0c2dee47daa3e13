// Stand-in for the banner view of MarcTron's ad plugin (Plugin.MtAdmob): an empty view that keeps
// its ad unit id; no ad is shown.
using Xamarin.Forms;

namespace MarcTron.Plugin.Controls
{
    public class MTAdView : View
    {
        public string AdsId { get; set; }
    }
}
