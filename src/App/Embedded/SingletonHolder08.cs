// Stand-in for hidden data: the original class looks up the program's own hidden values by id.
// It recovers nothing: every lookup answers the type's default.
using Xamarin.Forms;

namespace App.Embedded
{
    internal static class SingletonHolder08
    {
        public static Color Instance => default(Color);
    }
}
