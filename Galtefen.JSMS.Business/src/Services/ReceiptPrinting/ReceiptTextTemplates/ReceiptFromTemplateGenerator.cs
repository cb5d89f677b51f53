/*
 * Renders the fiscal gift receipt as lines of text. It loads the template text from system
 * settings, runs it with the receipt through the template processor, and splits the result into
 * lines.
 */
using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Reports.ReportDesigner;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.ReceiptTextTemplates
{
    public class ReceiptFromTemplateGenerator
    {
        ISettingsCoordinator _settingsCoordinator;
        ReceiptTemplateProcessor _processor;

        public ReceiptFromTemplateGenerator(ISettingsCoordinator settingsCoordinator, ReceiptTemplateProcessor processor)
        {
            _settingsCoordinator = settingsCoordinator;
            _processor = processor;
        }

        public string[] GenerateFiscalGiftReceipt(RDStoreReceipt receipt)
        {
            var template = _settingsCoordinator.system[SettingKeys.skSystemFiscalGiftReceiptTemplate];

            var renderedTextJson = _processor.ProcessTemplate(template, receipt);

            // Splitting on CRLF, CR and LF accepts any line ending. "\r\n" comes first so it is
            // matched as one separator rather than as CR then LF. StringSplitOptions.None keeps
            // blank lines, so "a\r\n\r\nb" yields three entries: "a", "" and "b".
            return renderedTextJson.Split(new[] { "\r\n", "\r", "\n"}, StringSplitOptions.None);

        }
    }
}
