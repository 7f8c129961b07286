/*
 * Holds one about-us entry read from JSON through Newtonsoft attributes, with an image, title and
 * description for data binding. Each setter stores a new value and raises a change notification
 * through BindableObject only when that value differs from the stored one.
 */
using Newtonsoft.Json;
using System.Windows.Input;
using Xamarin.Forms;

namespace PelraTo.Shared.Models
{
    public class AboutUsModel : BindableObject
    {
        private string _image;
        [JsonProperty("image")]
        public string Image
        {
            get => _image;
            set
            {
                // The comparison is ordinal and case-sensitive, so assigning null over null or an
                // identical string raises no notification and bound views are not refreshed.
                if (!string.Equals(_image, value))
                {
                    _image = value;
                    OnPropertyChanged();
                }
            }
        }
        private string _title;
        [JsonProperty("title")]
        public string Title
        {
            get => _title;
            set
            {
                if (!string.Equals(_title, value))
                {
                    _title = value;
                    OnPropertyChanged();
                }
            }
        }
        private string _description;
        [JsonProperty("description")]
        public string Description
        {
            get => _description;
            set
            {
                if (!string.Equals(_description, value))
                {
                    _description = value;
                    OnPropertyChanged();
                }
            }
        }
        private ICommand _readMoreCommand;
        /// <summary>
        /// JsonIgnore keeps this out of JSON, so it must be assigned in code. Equals uses reference
        /// equality unless the command type overrides it.
        /// </summary>
        [JsonIgnore]
        public ICommand ReadMoreCommand
        {
            get => _readMoreCommand;
            set
            {
                if (!Equals(_readMoreCommand, value))
                {
                    _readMoreCommand = value;
                    OnPropertyChanged();
                }
            }
        }
    }
}
