/*
 * Marks any IDtoWithError object as failed and returns that same object for chaining.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.Account
{
    public static class DtoWithErrorExtensions
    {
        /// <summary>
        /// For a struct T, only the returned copy carries the error, not the caller's variable.
        /// </summary>
        public static T WithError<T>(this T obj, string message)
            where T : IDtoWithError
        {
            obj.Errored = true;
            obj.ErrorMessage = message;
            return obj;
        }
    }
}
