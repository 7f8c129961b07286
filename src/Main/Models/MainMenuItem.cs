/*
 * Holds one menu entry's data as a Xamarin.Forms BindableObject, so bound views refresh when a
 * property changes. Each setter returns early when the new value equals the stored one; otherwise
 * it stores the value and calls OnPropertyChanged, which takes the property name from the calling
 * member.
 */
using System;
using App.Embedded;
using Xamarin.Forms;

namespace PelraTo.Main.Models
{
    public class MainMenuItem : BindableObject
    {
        string title;
        string icon;
        MenuItemType menuItemType;
        Type viewModelType;

        public MainMenuItem()
        {
            // Assigning through the property rather than the field raises a change notification if
            // the value read from ArrayData differs from the enum's default.
            MenuItemType = (MenuItemType)ArrayData.GetInt(1);
        }

        public string Title
        {
            get => title;
            set
            {
                // The comparison mode is read from ArrayData, so whether case or culture counts as
                // a change is decided there; two nulls compare equal and raise nothing.
                if (string.Equals(title, value, (StringComparison)ArrayData.GetInt(199)))
                    return;

                title = value;
                OnPropertyChanged();
            }
        }

        public string Icon
        {
            get => icon;
            set
            {
                if (string.Equals(icon, value, (StringComparison)ArrayData.GetInt(199)))
                    return;

                icon = value;
                OnPropertyChanged();
            }
        }

        public MenuItemType MenuItemType
        {
            get => menuItemType;
            set
            {
                if (menuItemType == value)
                    return;

                menuItemType = value;
                OnPropertyChanged();
            }
        }

        public Type ViewModelType
        {
            get => viewModelType;
            set
            {
                // Assigning the same Type again raises no notification.
                if (viewModelType == value)
                    return;

                viewModelType = value;
                OnPropertyChanged();
            }
        }
    }
}
