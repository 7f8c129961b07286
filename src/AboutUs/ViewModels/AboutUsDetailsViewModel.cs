/*
 * Holds an about-us entry's title and image as bindable properties, filled once from a model at
 * construction. Each setter calls OnPropertyChanged only when the value actually changes.
 */
using System;
using PelraTo.Shared.Models;
using PelraTo.Shared.ViewModels;

namespace PelraTo.AboutUs.ViewModels
{
    public class AboutUsDetailsViewModel : BaseViewModel
    {
        #region Atributes
        private string _title;
        private string _image;
        #endregion

        #region Properties
        public string Title
        {
            get => _title;
            set
            {
                // Equal strings, including two nulls, return early, so no redundant change
                // notification is raised.
                if (string.Equals(_title, value, StringComparison.InvariantCulture))
                    return;

                _title = value;
                OnPropertyChanged();
            }
        }

        public string Image
        {
            get => _image;
            set
            {
                if (string.Equals(_image, value, StringComparison.InvariantCulture))
                    return;

                _image = value;
                OnPropertyChanged();
            }
        }
        #endregion

        /// <summary>
        /// A null model throws when Title is read; the properties start null, so null model values
        /// raise no notification.
        /// </summary>
        public AboutUsDetailsViewModel(AboutUsModel obj)
        {
            Title = obj.Title;
            Image = obj.Image;
        }
    }
}
