/*
 * Holds one share-menu entry: an icon string, a title and the command to run when the entry is
 * chosen. The properties raise no change notifications, so a binding only sees the values that
 * were set before it read them.
 */
using System.Windows.Input;

namespace PelraTo.Shared.Views.Controls.ShareView
{
    public class ShareMenuModel
    {
        // Icon
        private string _icon;
        public string Icon
        {
            get
            {
                return _icon;
            }

            set
            {
                _icon = value;
            }
        }

        // Title
        private string _title;
        public string Title
        {
            get
            {
                return _title;
            }

            set
            {
                _title = value;
            }
        }

        // Select Command
        private ICommand _selectCommand = null;
        /// <summary>
        /// This stays null until a caller assigns it, so an entry can exist without any action.
        /// </summary>
        public ICommand SelectCommand
        {
            get
            {
                return _selectCommand;
            }

            set
            {
                _selectCommand = value;
            }
        }
    }
}
