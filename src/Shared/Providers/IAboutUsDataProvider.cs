/*
 * Exposes the About Us entries as a list of AboutUsModel items.
 */
using System.Collections.Generic;
using PelraTo.Shared.Models;

namespace PelraTo.Shared.Providers
{
    public interface IAboutUsDataProvider
    {
        IList<AboutUsModel> Items { get; }
    }
}
