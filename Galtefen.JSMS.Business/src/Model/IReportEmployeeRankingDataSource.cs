/*
 * Every member is a read-write string, so the store details, period, range, minimum-sales and
 * inactives values are carried as text rather than as numbers, dates or flags.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// The data of the employee rankings report.
    /// </summary>
    public interface IReportEmployeeRankingDataSource
    {
        String storeName { get; set; }
        String storeId { get; set; }
        String reportTitle { get; set; }
        String logoStore { get; set; }
        String period { get; set; }
        String range { get; set; }
        String minimunSales { get; set; }
        String inactives { get; set; }
    }
}
