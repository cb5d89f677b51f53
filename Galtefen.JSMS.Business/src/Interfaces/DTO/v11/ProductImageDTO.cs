/*
 * One image of a product, numbered by ImageNumber, with thumbnail and main cloud paths.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{

public class ProductImageDTO
{
	public int ImageNumber { get; set; }

	public string ThumbnailCloudPath { get; set; }
	public string MainCloudPath { get; set; }


}
}
