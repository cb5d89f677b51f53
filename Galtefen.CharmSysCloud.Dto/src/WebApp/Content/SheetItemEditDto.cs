/*
 * Places one item on a sheet by Top, Left, Width and Height, and points it at a product style
 * number, an image or a link.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.Content
{
    public class SheetItemEditDto : DataObjectDto
    {
        public int Top { get; set; }

        public int Left { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public int SheetItemType { get; set; }
        
        public string ProductStyleNumber { get; set; }
        
        public int ImageId { get; set; }
        
        public string ItemLink { get; set; }

        /// <summary>
        /// SheetItemType is a plain int, so its default 0 matches no member of this enum, which
        /// defines only 1 and 2.
        /// </summary>
        public enum SheetItemTypes
        {
            ProductPopup =1,
            Image = 2,
        }
    }
}
