using System.Collections.Generic;
using PelraTo.Shared.Models;

namespace PelraTo.Shared.Providers
{
    /// <summary>
    /// How-to-pray steps, in display order.
    /// </summary>
    public interface IHowToPrayData
    {
        IList<HowToPrayModel> Steps { get; }
    }
}
