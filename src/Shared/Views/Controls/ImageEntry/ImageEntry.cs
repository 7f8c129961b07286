/*
 * An Entry subclass that adds bindable styling values: border colour, border width, corner radius,
 * line colour, an image source string and an image width and height. Each value is a static
 * BindableProperty with a matching CLR property; the setter returns early when the new value
 * equals the current one, and otherwise stores it with SetValue and raises a change notification.
 * Nothing in this class draws these values itself.
 */
using System;
using Xamarin.Forms;

namespace PelraTo.Shared.Views.Controls.ImageEntry
{
    public class ImageEntry : Entry
    {
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create("BorderColor",
          typeof(Color), typeof(ImageEntry), Color.Transparent, BindingMode.OneWay);
        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create("BorderWidth",
          typeof(int), typeof(ImageEntry), Device.OnPlatform(default(int), 2, 2), BindingMode.OneWay);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create("CornerRadius",
         typeof(double), typeof(ImageEntry), Device.OnPlatform(24.0, 24.0, 24.0), BindingMode.OneWay);
        public static readonly BindableProperty SourceProperty = BindableProperty.Create("Source",
         typeof(string), typeof(ImageEntry), string.Empty, BindingMode.OneWay);
        public static readonly BindableProperty LineColorProperty = BindableProperty.Create("LineColor",
         typeof(Color), typeof(ImageEntry), Color.Gray, BindingMode.OneWay);
        public static readonly BindableProperty ImageHeightProperty = BindableProperty.Create("ImageHeight",
        
         typeof(int), typeof(ImageEntry), 50, BindingMode.OneWay);
        public static readonly BindableProperty ImageWidthProperty = BindableProperty.Create("ImageWidth",
        
         typeof(int), typeof(ImageEntry), 50, BindingMode.OneWay);
        public ImageEntry()
        {
            // This runs before any XAML or caller assignment, so a later HeightRequest replaces
            // the 45.
            HeightRequest = 45;
        }

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set
            {
                // Bindings and XAML styles call SetValue directly, so this check and the extra
                // notification only run when code assigns the property.
                if (BorderColor == value)
                    return;
                SetValue(BorderColorProperty, value);
                // The caller-member name fills in "BorderColor", so listeners receive this
                // property's name.
                OnPropertyChanged();
            }
        }

        public int BorderWidth
        {
            get { return (int)GetValue(BorderWidthProperty); }
            set
            {
                if (BorderWidth == value)
                    return;
                SetValue(BorderWidthProperty, value);
                OnPropertyChanged();
            }
        }

        public double CornerRadius
        {
            get { return (double)GetValue(CornerRadiusProperty); }
            set
            {
                // The doubles are compared exactly, so 24.0 against 24.0000001 still counts as a
                // change.
                if (CornerRadius == value)
                    return;
                SetValue(CornerRadiusProperty, value);
                OnPropertyChanged();
            }
        }
        public Color LineColor
        {
            get { return (Color)GetValue(LineColorProperty); }
            set
            {
                if (LineColor == value)
                    return;
                SetValue(LineColorProperty, value);
                OnPropertyChanged();
            }
        }
        public int ImageWidth
        {
            get { return (int)GetValue(ImageWidthProperty); }
            set
            {
                if (ImageWidth == value)
                    return;
                SetValue(ImageWidthProperty, value);
                OnPropertyChanged();
            }
        }
        public int ImageHeight
        {
            get { return (int)GetValue(ImageHeightProperty); }
            set
            {
                if (ImageHeight == value)
                    return;
                SetValue(ImageHeightProperty, value);
                OnPropertyChanged();
            }
        }
        public string Source
        {

            get { return (string)GetValue(SourceProperty); }
            set
            {
                // The ordinal comparison is case-sensitive; null equals null, but null and empty
                // differ, so both calls go through.
                if (string.Equals(Source, value, System.StringComparison.Ordinal))
                    return;
                SetValue(SourceProperty, value);
                OnPropertyChanged();
            }
        }
    }
}
