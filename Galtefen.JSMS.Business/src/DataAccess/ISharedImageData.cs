/*
 * Finds a shared image by its SHA-1 hash text.
 */
using Galtefen.JSMS.Business.Model;
namespace Galtefen.JSMS.Business.DataAccess
{
    public interface ISharedImageData
    {
        SharedImage FindImageBySHA1(string shaHash);
    }
}
