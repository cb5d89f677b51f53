/*
 * Grid row for a product, with two separate validity flags, AppValid and CharmValid, and a text
 * reason to show when validation fails.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class ProductListDto
    {
        public int? Id { get; set; }

        public string EAN { get; set; }

        public string StyleNumber { get; set; }

        public string Title { get; set; }

        public string ReleaseDescrip { get; set; }

        public string StatusDescrip { get; set; }

        public bool AppValid { get; set; }

        public bool CharmValid { get; set; }

        public string ValidationFailedReason { get; set; }

    }
}
