/*
 * Wraps a single ProductDTO in a public field that is null until assigned.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {
  public class ProductDTOContainer {
    public ProductDTO product;
  }
}
