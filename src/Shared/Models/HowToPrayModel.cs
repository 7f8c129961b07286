/*
 * Holds one step of the how-to-pray instructions read from JSON, with an image, text and step
 * label as strings. Setters notify bound views only when the new value differs ordinally from the
 * stored one.
 */
using Newtonsoft.Json;
using Xamarin.Forms;

namespace PelraTo.Shared.Models
{
    public class HowToPrayModel : BindableObject
    {
        private string _image;
        [JsonProperty("image")]
        public string Image
        {
            get => _image;
            set
            {
                if (!string.Equals(_image, value))
                {
                    _image = value;
                    OnPropertyChanged();
                }
            }
        }
        private string _text;
        [JsonProperty("text")]
        public string Text
        {
            get => _text;
            set
            {
                if (!string.Equals(_text, value))
                {
                    _text = value;
                    OnPropertyChanged();
                }
            }
        }
        private string _step;
        /// <summary>
        /// The step is kept as the raw string under the step key, so no numeric parsing or ordering
        /// happens here.
        /// </summary>
        [JsonProperty("step")]
        public string Step
        {
            get => _step;
            set
            {
                if (!string.Equals(_step, value))
                {
                    _step = value;
                    OnPropertyChanged();
                }
            }
        }
    }
}
