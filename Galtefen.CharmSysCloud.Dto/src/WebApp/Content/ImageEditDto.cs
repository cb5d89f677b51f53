/*
 * Carries an image's editable metadata: title, stored file name, width, height and content type,
 * with Id and UploadDate nullable so they can be left unset.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Content
{
    public class ImageEditDto
    {
        public int? Id { get; set; }

        public string Title { get; set; }

        public DateTime? UploadDate { get; set; }

        public string ImageFileName { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public string ContentType { get; set; }
    }
}
