/*
 * Holds an editable store group with its Stores entries and error state; Stores is not
 * initialized, so it is null until assigned.
 */
using System.Collections.Generic;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Account
{
    public class StoreGroupEditDto
    {
        public int? Id { get; set; }
        public string Name { get; set; }
        public string Descrip { get; set; }

        public IEnumerable<StoreGroupStoreEditDto> Stores { get; set; }

        public bool Errored { get; set; }
        public string ErrorMessage { get; set; }
    }
}
