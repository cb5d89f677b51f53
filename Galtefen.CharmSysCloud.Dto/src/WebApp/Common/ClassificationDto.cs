/*
 * Models a classification with a default text, code, Gid and optional vendor and language, holding
 * options and per-language texts; each option has its own per-language texts. Text entries point
 * to a LanguageDto object rather than a language id.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Common
{
    public class ClassificationDto
    {
        public int? Id { get; set; }
        public string DefaultText { get; set; }
        public string Code { get; set; }
        public Guid Gid { get; set; }
        public int? VendorId { get; set; }
        public string VendorName { get; set; }  
        public int? LanguageId { get; set; }
        /// <summary>
        /// Options and Texts are not initialized, so both are null until assigned.
        /// </summary>
        public IEnumerable<ClassificationOptionDto> Options { get; set; }
        public IEnumerable<ClassificationTextDto> Texts { get; set; }
        /// <summary>
        /// ClassificationDto does not implement IDtoWithError, so these fields are set directly.
        /// </summary>
        public bool Errored { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class ClassificationOptionDto : DataObjectDto
    {
        public Guid Gid { get; set; }
        public string Code { get; set; }
        public string DefaultText { get; set; }
        public IEnumerable<ClassificationOptionTextDto> Texts { get; set; }
    }
    
    public class ClassificationTextDto : DataObjectDto
    {
        public string Name { get; set; }
        public LanguageDto Language { get; set; }
    }

    public class LanguageDto : DataObjectDto
    {
        public string Code { get; set; }
        public string Descrip { get; set; }
    }

    /// <summary>
    /// Same shape as ClassificationTextDto but a separate type, so values must be copied between
    /// them.
    /// </summary>
    public class ClassificationOptionTextDto : DataObjectDto
    {
        public string Name { get; set; }
        public LanguageDto Language { get; set; }
    }
}
