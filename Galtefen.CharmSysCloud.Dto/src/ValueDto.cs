/*
 * Plain holder for a nullable Id with a code and a description.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto
{
    public class ValueDto
    {
        public Nullable<int> Id { get; set; }

        public string Code { get; set; }

        public string Descrip { get; set; }
    }
}
