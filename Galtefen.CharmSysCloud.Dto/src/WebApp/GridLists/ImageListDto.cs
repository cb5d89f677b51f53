/*
 * Grid row for an image; UploadDate is required here, unlike the nullable one in ImageEditDto.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class ImageListDto
    {
        public int? Id { get; set; }

        public DateTime UploadDate { get; set; }

        public string Title { get; set; }

        public string ImageFileName { get; set; }
    }
}
