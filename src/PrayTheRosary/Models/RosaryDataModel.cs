/*
 * Pairs one rosary with a flag saying whether it is prayed on the current day, and builds the
 * heading shown for its group. The setters only store their values and raise no change
 * notification.
 */
using PelraTo.Shared.Models;
using PelraToResources = PelraTo.Shared.Translations.PelraTo;

namespace PelraTo.PrayTheRosary.Models
{
    public class RosaryDataModel
    {
        #region Fields

        RosaryModel _rosary;

        bool _islabelVisible;

        string _todayLabel;

        #endregion

        #region Properties

        public RosaryModel Rosary
        {
            get => _rosary;
            set
            {
                _rosary = value;
            }
        }

        /// <summary>
        /// Text is computed on every read from IsLabelVisible and Rosary, so it follows their
        /// current values.
        /// </summary>
        public string RosaryGroupTitle 
        { 
            get
            {
                // When the flag is false, the first format slot receives an empty string rather
                // than the localized Today word.
                string todayText = IsLabelVisible ? PelraToResources.Today : string.Empty;
                // A null Rosary passes null as the title argument, which string.Format renders as
                // empty text.
                return string.Format(PelraToResources.RosaryGroupTitle, todayText, Rosary?.TitleLocalized);
            }
        }
        
        public bool IsLabelVisible
        {
            get => _islabelVisible;
            set
            {
                _islabelVisible = value;
            }
        }

        /// <summary>
        /// RosaryGroupTitle does not read this value.
        /// </summary>
        public string TodayLabel
        {
            get => _todayLabel;
            set
            {
                _todayLabel = value;
            }
        }

        #endregion
    }
}
