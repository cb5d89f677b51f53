/*
 * Holds one theme's editable settings: a code and description, colors kept as plain strings, and
 * for each themed image slot an int image id paired with a string error field. Id is nullable,
 * while every image and list id is a plain int that is 0 when not set. Nothing here parses or
 * checks the color strings or fills the error fields.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.Content
{
    public class IxmezoAppThemeEditDto
    {
        public int? Id { get; set; }

        public string Code { get; set; }

        public string Descrip { get; set; }


        public string ViewBorderColor { get; set; }

        public string LabelTextColor { get; set; }

        public string ToolbarTintColor { get; set; }

        public string ToolbarItemTintColor { get; set; }

        public string CartBadgeTintColor { get; set; }


        public int PhoneMainViewFeatureImageId { get; set; }

        public string PhoneMainViewFeatureImageError { get; set; }


        public int PhoneMainViewHeaderImageId { get; set; }

        /// <summary>
        /// The spelling Phome is part of this property's name, so bindings and serialized keys must
        /// use it exactly as written.
        /// </summary>
        public string PhomeMainViewHeaderImageError { get; set; }


        public int PadSplashPageImageId { get; set; }

        public string PadSplashPageImageError { get; set; }
        

        public int PhoneStatusBarAndNavBarBackgroundImageId { get; set; }

        public string PhoneStatusBarAndNavBarBackgroundImageError { get; set; }

        public int PhoneMainViewStatusBarImageId { get; set; }

        public string PhoneMainViewStatusBarImageError { get; set; }

        public int PhoneSplashPageImageId { get; set; }

        public string PhoneSplashPageImageError { get; set; }

        public int PadTopBarBackgroundImageId { get; set; }

        public string PadTopBarBackgroundImageError { get; set; }

        public int PadBottomBarBackgroundImageId { get; set; }

        public string PadBottomBarBackgroundImageError { get; set; }

        public int PadPopupBarBackgroundImageId { get; set; }

        public string PadPopupBarBackgroundImageError{ get; set; }


        public int PhoneSeparatorImageId { get; set; }

        public string PhoneSeparatorImageError { get; set; }


        /// <summary>
        /// The last three ids are ints with no paired error field.
        /// </summary>
        public int PadMainListId { get; set; }

        public int PhoneMainListId { get; set; }

        public int PhoneBrowseListId { get; set; }
    }
}
