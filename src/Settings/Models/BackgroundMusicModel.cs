/*
 * Holds one background music choice as a bindable item: a display name, a type value, a
 * description, a selection command and a selected flag. Each setter stores the value and raises
 * PropertyChanged with the property's name only when the new value differs, so bound views refresh
 * on real changes and repeated assignments stay silent.
 */
using System;
using PelraTo.Shared.Constants;
using Xamarin.Forms;

namespace PelraTo.Settings.Models
{
    public class BackgroundMusicModel : BindableObject
    {
        private string name;
        private BackgroundMusicEnum backgroundMusicType;
        private string description;

        public string Name
        {
            get => name;
            set
            {
                // Ordinal comparison makes a case-only change, such as "Rain" to "rain", count as
                // a change and notify, while null to null is equal and returns early.
                if (string.Equals(name, value, StringComparison.Ordinal))
                return;

                name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public BackgroundMusicEnum BackgroundMusicType
        {
            get => backgroundMusicType;
            set
            {
                if (backgroundMusicType == value)
                return;

                backgroundMusicType = value;
                OnPropertyChanged(nameof(BackgroundMusicType));
            }
        }

        public string Description
        {
            get => description;
            set
            {
                if (string.Equals(description, value, StringComparison.Ordinal))
                return;

                description = value;
                OnPropertyChanged(nameof(Description));
            }
        }

        private Command selectCommand;
        public Command SelectCommand
        {
            get => selectCommand;
            set
            {
                // This is the static object.Equals, so two nulls count as equal and setting the
                // same command instance again raises no notification.
                if (Equals(selectCommand, value))
                return;

                selectCommand = value;
                OnPropertyChanged(nameof(SelectCommand));
            }
        }

        private bool isSelected;
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                if (isSelected == value)
                return;

                isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }
    }
}
