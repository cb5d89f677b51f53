/*
 * Input for creating a product from a style number and an optional vendor, plus a result type that
 * adds the new product's Id to OperationResultsDto.
 */
using Galtefen.CharmSysCloud.Dto.WebApp.Shared;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Product
{
    public class ProductCreateDto
    {
        public string StyleNumber { get; set; }

        public int? VendorId { get; set; }
    }

    public class CreateProductResultsDto : OperationResultsDto
    {
        public int CreatedProductId { get; set; }

        /// <summary>
        /// Creates a pre-initialized dto for success with a specified message if desired.
        /// </summary>
        public static CreateProductResultsDto Success(int createdProductId, string message = null)
        {
            // ErrorMessage is set to an empty string, not null. Calling the inherited static Error
            // through this type still returns a plain OperationResultsDto with no
            // CreatedProductId.
            return new CreateProductResultsDto()
            {
                Errored = false,
                ErrorMessage = "",
                Message = message,
                CreatedProductId = createdProductId
            };
        }
    }
}
