/*
 * Shows a two-button popup, with a label and a callback for each button.
 */
using System;

namespace PelraTo.Shared.PlatformServices
{
    public interface IPopupService
    {
        void Show(string title, string message, string accept, Action acceptAction, string cancel, Action cancelAction);
    }
}
