/*
 * A mutable value type that holds a pair of integers, First and Second.
 */
namespace App.Embedded
{
    internal struct IndexRange
    {
        public int First;
        public int Second;
    }
}
