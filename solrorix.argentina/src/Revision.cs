/*
 * Holds a fixed revision number as a compile-time constant.
 */
namespace solrorix.argentina
{
    class Revision
    {
        public const int SOLRORIX_REVISION = 174;
    }
}
