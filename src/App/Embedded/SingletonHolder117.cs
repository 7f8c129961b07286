// Stand-in for a hidden call: the original reaches a private member through a hidden id.
// It recovers nothing: the call does nothing.
using PelraTo.Shared.ViewModels;

namespace App.Embedded
{
    internal static class SingletonHolder117
    {
        public static void Invoke(BaseViewModel viewModel)
        {
        }
    }
}
