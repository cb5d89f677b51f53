using Galtefen.CharmSysCloud.Dto.WebApp.Account;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Shared
{
    /// <summary>
    /// Result type that keeps ErrorMessage apart from the informational Message; the success helper
    /// sets ErrorMessage to an empty string, not null.
    /// </summary>
    public class OperationResultsDto : IDtoWithError
    {
        public bool Errored { get; set; }

        public string ErrorMessage { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Creates a pre-initialized dto for success with a specified message if desired.
        /// </summary>
        public static OperationResultsDto Success(string message = null)
        {
            return new OperationResultsDto()
            {
                Errored = false,
                ErrorMessage = "",
                Message = message
            };
        }

        /// <summary>
        /// Creates a pre-initialized dto for a result with an error and its description.
        /// </summary>
        public static OperationResultsDto Error(string message)
        {
            // The error helper leaves Message null, so an error result only carries text in
            // ErrorMessage.
            return new OperationResultsDto()
            {
                Errored = true,
                ErrorMessage = message
            };
        }
    }
}
