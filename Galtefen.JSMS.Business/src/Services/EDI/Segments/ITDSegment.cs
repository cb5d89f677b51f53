/*
 * Value holders for ITD and NTE data; neither type builds a segment string.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Services.EDI.Segments
{
    public class ITDSegement
    {
        public String ITD01 { get; set; }
        public String ITD02 { get; set; }
        public String ITD03 { get; set; }
        public String ITD04 { get; set; }
        public String ITD05 { get; set; }
        public String ITD06 { get; set; }
        public String ElementSeperator { get; set; }

        public ITDSegement()
        {

        }
    }

    public class NTESegement
    {
        /// <summary>
        /// The constructor starts this as an empty list, so callers can add note lines without a
        /// null check unless they replace the list.
        /// </summary>
        public List<String> NTELines { get; set; }
        public String ElementSeperator { get; set; }

        public String LineSeperator { get; set; }

        public NTESegement()
        {
            NTELines = new List<string>();
        }

    }
}
