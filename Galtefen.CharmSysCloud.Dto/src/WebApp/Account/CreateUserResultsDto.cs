/*
 * Reports the outcome of creating a user, adding CreatedUserId to the OperationResultsDto fields.
 */
using Galtefen.CharmSysCloud.Dto.WebApp.Shared;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Account
{
    public class CreateUserResultsDto : OperationResultsDto
    {
        public string CreatedUserId { get; set; }
        
        /// <summary>
        /// Builds a success result: Errored false, ErrorMessage empty rather than null, and Message
        /// null unless one is passed.
        /// </summary>
        public static CreateUserResultsDto Success(string createdUserId, string message = null)
        {
            return new CreateUserResultsDto()
            {
                Errored = false,
                ErrorMessage = "",
                Message = message,
                CreatedUserId = createdUserId
            };
        }
    }
}
