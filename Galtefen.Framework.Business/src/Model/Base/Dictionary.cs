/*
 * Declares an internal class named Dictionary with no members.
 */
using System.Collections.Generic;

namespace Galtefen.Framework.Business.Model.Base;

class Dictionary
{
}
