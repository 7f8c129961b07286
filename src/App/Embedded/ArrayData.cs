// Stand-in for hidden data: the original class looks up the program's own hidden values by id.
// It recovers nothing: every lookup answers the type's default.
namespace App.Embedded
{
    internal static class ArrayData
    {
        public static int GetInt(int id) => 0;

        public static float GetFloat(int id) => 0f;

        public static double GetDouble(int id) => 0d;
    }
}
