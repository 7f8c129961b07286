/*
 * Two version strings held as compile-time constants for internal use.
 */
namespace App.Embedded
{
    internal class VersionConstants
    {
        internal const string PrimaryVersion = "6.1.1.0";
        internal const string SecondaryVersion = "3.2.8.0";
    }
}
