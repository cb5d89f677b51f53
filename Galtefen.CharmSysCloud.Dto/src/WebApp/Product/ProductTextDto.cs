/*
 * A product's title and description in one language, with separate MultiBrand and Public variants
 * and a group option name and value pair.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.Product
{
    public class ProductTextDto : DataObjectDto
    {
        public int LanguageId { get; set; }

        public string Title { get; set; }

        public string Descrip { get; set; }

        public string TitleMultiBrand { get; set; }

        public string DescripMultiBrand { get; set; }

        public string TitlePublic { get; set; }

        public string DescripPublic { get; set; }

        public string GroupOptionName { get; set; }

        public string GroupOptionValue { get; set; }
    }
}
