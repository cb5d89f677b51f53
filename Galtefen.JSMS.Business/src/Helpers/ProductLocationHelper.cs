/*
 * Declares an empty internal class with no members, so it holds no behavior.
 */
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Helpers
{
    class ProductLocationHelper
    {
    }
}
