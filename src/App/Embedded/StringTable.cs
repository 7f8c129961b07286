// Stand-in for hidden data: the original class looks up the program's own hidden values by id.
// It recovers nothing: every lookup answers the type's default.
namespace App.Embedded
{
    internal static class StringTable
    {
        public static string GetString(int id) => null;
    }
}
