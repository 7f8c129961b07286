/*
 * Adds no members of its own to BaseViewModel.
 */
using PelraTo.Shared.ViewModels;

namespace PelraTo.MakeDonation.ViewModels
{
    public class DonationViewModel : BaseViewModel
    {
        public DonationViewModel()
        {
        }
    }
}
