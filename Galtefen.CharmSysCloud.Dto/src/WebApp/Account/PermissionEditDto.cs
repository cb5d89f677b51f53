/*
 * Describes one permission with the roles that hold it; Roles starts as an empty list, so it is
 * not null unless reassigned.
 */
using System.Collections.Generic;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Account
{
    public class PermissionEditDto
    {
        public int? Id { get; set; }
        public string Name { get; set; }
        public string Slug { get; set; }

        public string Route { get; set; }

        public List<RoleDto> Roles { get; set; } = new List<RoleDto>();
    }
}
