/*
 * Read access to rosaries and prayers, plus a query for prayers meant for individual use.
 */
using System.Collections.Generic;
using PelraTo.Shared.Models;

namespace PelraTo.Shared.Providers
{
    public partial interface IRosaryData
    {
        IList<RosaryModel> Rosaries { get; }
        IList<PrayerModel> Prayers { get; }
        IList<PrayerModel> GetSinglePrayers();
    }
}
