/*
 * Describes one entry of an edit list: its sequence, an int item type, a product style number or
 * image id, a link, an error flag and message, and an image URL.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.Content
{
    public class ListEditItemDto
    {
        public int? Id { get; set; }

        public int Sequence { get; set; }

        public int ListItemType { get; set; }

        public string ProductStyleNumber { get; set; }

        public int ImageId { get; set; }

        public string ItemLink { get; set; }

        public bool HasError { get; set; }

        public string ErrorMessage { get; set; }

        public string ImageUrl { get; set; }
    }
}
