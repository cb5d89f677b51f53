/*
 * Holds one release row for a grid: nullable Id, channel, release date, version string and active
 * flag.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class CharmReleaseListDto
    {
        public int? Id { get; set; }

        public string Channel { get; set; }

        public DateTime ReleaseDate { get; set; }

        public string Version { get; set; }

        public bool Active { get; set; }

    }
}
