/*
 * An editable release record with channel, version, name, an optional release date, a public URL,
 * an active flag, and an error flag and message.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.System
{
    public class CharmReleaseDetailEditDto : DataObjectDto
    {
        public string Channel { get; set; }

        public string Version { get; set; }

        public string Name { get; set; }

        public DateTime? ReleaseDate { get; set; }

        public string PublicUrl { get; set; }

        public bool Active { get; set; }

        public string ErrorMessage { get; set; }

        public bool Errored { get; set; }
    }
}
