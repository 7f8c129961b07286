/*
 * This part of the rosary data contract gives the rosary scheme and the rosaries ordered for a
 * given day of the week.
 */
using System;
using System.Collections.Generic;
using PelraTo.Shared.Models;

namespace PelraTo.Shared.Providers
{
    public partial interface IRosaryData
    {
        RosarySchemeModel RosaryScheme { get; }

        IList<RosaryModel> GetRosariesOrderedByDay(DayOfWeek day);
    }
}
