/*
 * Lists the printers installed on the server, stores them as the "iPad.printers" system setting,
 * and resolves iPad printer codes to Windows printer names through the "iPad.printers.associated"
 * setting. Every read and write goes through was.settings.system getSetting and setSetting, so
 * these settings are the only state the methods share. ConfigureServerPrinters saves the current
 * installed printers and then reads that setting back. The XML classes below are the shapes those
 * settings take.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using NLog.Common;
using NLog;
using NLog.Targets;
using NLog.Layouts;
using System.Drawing.Printing;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Xml.Serialization;


namespace Galtefen.JSMS.Business.Printers
{
    public class printerConfigManager
    {
        static private NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        public printerConfigManager()
        {
        }

        public List<string> getServerPrinters(AppSession was)
        {
            var prototyp = new List<string>();
            // InstalledPrinters yields the names as strings, and copying them gives the caller its
            // own list.
            foreach (string prtr in PrinterSettings.InstalledPrinters)
            {
                prototyp.Add(prtr);
            }
            return prototyp;
        }

        public iPadPrinterConfig[] iPadPrinters(AppSession was)
        {
            // The setting is read again on each call, so a changed association shows up without a
            // restart.
            return was.settings.system.getSetting<iPadPrinterInterfaceConfig>("iPad.printers.associated").ipadPrinters.ToArray();
        }

        public List<printerConfig> ConfigureServerPrinters(AppSession was)
        {
            // Saving comes first so that the read on the next line returns the list just written.
            this.SavePrintersConfig(was, this.getServerPrinters(was));
            return was.settings.system.getSetting<printerInterfaceConfig>("iPad.printers").printers;
        }

        public string windowsPrinterFromCode(AppSession was, string code)
        {
            var prntr = this.iPadPrinters(was);
            _logger.Trace("Looking for windows printer with code: {0}", code);
            // Codes are matched by exact string equality, and if a code appears twice the first
            // entry wins.
            iPadPrinterConfig confPrinter = prntr.FirstOrDefault(pr => pr.code == code);
            if (confPrinter == null)
            {
                _logger.Trace("Could not find a printer with that code, returning empty string");
                // The empty string, not null, is how callers see that no code matched.
                return "";
            }
            return confPrinter.windowsPrinterName;
        }

        public void SavePrintersConfig(AppSession was, List<string> prts)
        {
            var allPrinterConf_map = was.settings.system.getSetting<printerInterfaceConfig>("iPad.printers");
            // Old entries are dropped, so the saved list holds exactly the names in prts, in their
            // order, duplicates included.
            allPrinterConf_map.printers.Clear();

            if (allPrinterConf_map.printers.Count.Equals(0))
            {
                foreach (string prnt in prts)
                {
                    allPrinterConf_map.printers.Add(new printerConfig(prnt));
                }
            }

            // The changed object is written back under the same key it was read from.
            was.settings.system.setSetting<printerInterfaceConfig>("iPad.printers", allPrinterConf_map);
        }
    }

    [XmlRoot(Namespace = "", IsNullable = false)]
    public class printerInterfaceConfig
    {
        public List<printerConfig> printers { get; set; }

        public printerInterfaceConfig()
        {
            // A new object starts with an empty list, so Add never meets null.
            this.printers = new List<printerConfig>();
        }
    }

    [XmlRoot(Namespace = "", IsNullable = false)]
    public class iPadPrinterConfig
    {
        public iPadPrinterConfig()
        {
        }

        public string code { get; set; }

        public string descrip { get; set; }

        public string windowsPrinterName { get; set; }
    }

    [XmlRoot(Namespace = "", IsNullable = false)]
    public class iPadPrinterInterfaceConfig
    {
        public List<iPadPrinterConfig> ipadPrinters { get; set; }

        public iPadPrinterInterfaceConfig()
        {
            this.ipadPrinters = new List<iPadPrinterConfig>();
        }
    }
}
