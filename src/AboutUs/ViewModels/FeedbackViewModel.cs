using PelraTo.Shared.ViewModels;

namespace PelraTo.AboutUs.ViewModels
{
    /// <summary>
    /// Feedback page opened from the last about-us entry; its texts come from the translations.
    /// </summary>
    public class FeedbackViewModel : BaseViewModel
    {
    }
}
