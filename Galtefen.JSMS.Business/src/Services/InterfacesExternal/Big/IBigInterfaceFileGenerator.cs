/*
 * Declares the contract for writing the Big interface files: file naming per type and vendor,
 * checking the target folder, opening writers, and generating a file for an optional date range.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.Data.Linq;
using Newtonsoft.Json;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using NLog;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Big
{
    /// <summary>
    /// The Big interface: writes the interface files.
    /// </summary>
    public interface IBigInterfaceFileGenerator
    {
        /// <summary>
        /// vendorName defaults to empty, so callers may pass only the type.
        /// </summary>
        string GetFileNameForType(string type,string vendorName="");
        void ValidateFolderExists();
        void GenerateFiles();
        /// <summary>
        /// The caller supplies a callback that receives a string and returns an object.
        /// </summary>
        StreamWriter GetStreamWriterOfType(string type, string vendorName, Func<string, object> fileNameSetTo);
        FileGenerationResults GenerateBigFileFor(DateTime? startDate = null, DateTime? endDate = null);
    }
}
