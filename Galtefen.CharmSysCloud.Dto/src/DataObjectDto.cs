/*
 * Base class that gives many DTOs a nullable integer Id, which is null until set.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto
{
    public class DataObjectDto
    {
        public Nullable<int> Id { get; set; }
    }
}
