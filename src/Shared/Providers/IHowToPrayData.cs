/*
 * A read-only view of the how-to-pray steps that a provider exposes.
 */
using System.Collections.Generic;
using PelraTo.Shared.Models;

namespace PelraTo.Shared.Providers
{
    public interface IHowToPrayData
    {
        IList<HowToPrayModel> Steps { get; }
    }
}
