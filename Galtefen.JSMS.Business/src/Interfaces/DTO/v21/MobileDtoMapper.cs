/*
 * Extension methods that turn entity queries into queries for flat mobile DTOs by adding a Select
 * to the source IQueryable. The projection stays part of the query expression, so a query provider
 * can translate it instead of loading whole entities. Each overload is chosen by the element type
 * of the query, and all share the name ProjectAsMobileDto. Null strings are mostly replaced with
 * empty strings, Gid values become strings, related entities are reduced to their id, and decimal
 * amounts are scaled to whole long values. No state is shared: each call only extends the query it
 * is given, which runs when it is enumerated.
 */
using System.Linq;
using System.Linq.Expressions;
using Galtefen.JSMS.Business.Interfaces.DTO.v21;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using Galtefen.JSMS.Business.Model.Lookups;
using Galtefen.JSMS.Business.Model.MultiCurrency;
using Galtefen.JSMS.Business.Model.Store;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v21;

/// <summary>
/// Static and non-generic, as C# requires for a class that declares extension methods.
/// </summary>
public static class MobileDtoMapper
{
    /// <summary>
    /// Value falls back to an empty string when null, but Setting is passed through as it is and
    /// can stay null.
    /// </summary>
    public static IQueryable<SystemSettingMDto> ProjectAsMobileDto(this IQueryable<SystemSetting> query) =>
        query.Select(o => new SystemSettingMDto
        {
            Value = o.value ?? "",
            Id = o.id,
            Setting = o.setting
        });
    /// <summary>
    /// Gid is turned into its string form, so the mobile side receives text rather than a
    /// Guid-typed value.
    /// </summary>
    public static IQueryable<CityMDto> ProjectAsMobileDto(this IQueryable<City> query) =>
        query.Select(o => new CityMDto
        {
            Id = o.id,
            Gid = o.Gid.ToString(),
            Name = o.name ?? ""
        });
    /// <summary>
    /// FiscalCode gets an empty-string fallback here, as it does for Country.
    /// </summary>
    public static IQueryable<MunicipalityMDto> ProjectAsMobileDto(this IQueryable<Municipalities> query) =>
        query.Select(o => new MunicipalityMDto
        {
            Id = o.id,
            Gid = o.Gid.ToString(),
            Name = o.name ?? "",
            FiscalCode = o.FiscalCode ?? "",
        });
    /// <summary>
    /// Unlike the Municipality and Country projections, FiscalCode has no fallback here, so a null
    /// value reaches the DTO as null.
    /// </summary>
    public static IQueryable<CityInternationalMDto> ProjectAsMobileDto(this IQueryable<CityInternational> query) =>
        query.Select(o => new CityInternationalMDto
        {
            Id = o.id,
            Gid = o.Gid.ToString(),
            Name = o.name ?? "",
            FiscalCode = o.FiscalCode,
        });
    /// <summary>
    /// Each related row is reduced to its id through its navigation property, so the DTO holds
    /// plain keys and no nested objects. Descrip and FiscalCode are copied without a null fallback.
    /// </summary>
    public static IQueryable<AllowedInternationalAddressCombinationMDto> ProjectAsMobileDto(
        this IQueryable<AllowedInternationalAddressCombinations> query) =>
        query.Select(o => new AllowedInternationalAddressCombinationMDto
        {
            Id = o.id,
            CityInternationalId = o.CityInternatinalId.id,
            CountryId = o.Country_Id.id,
            FiscalCode = o.FiscalCode,
            Descrip = o.description,
            MunicipalityId = o.MunicipalityId.id,
            ProvinceId = o.ProvinceId.id,
        });
    /// <summary>
    /// Code and Name both fall back to empty strings.
    /// </summary>
    public static IQueryable<StateMDto> ProjectAsMobileDto(this IQueryable<State> query) =>
        query.Select(o => new StateMDto
        {
            Code = o.code ?? "",
            Gid = o.Gid.ToString(),
            Id = o.id,
            Name = o.name ?? "",
        });
    public static IQueryable<ProvinceMDto> ProjectAsMobileDto(this IQueryable<Province> query) =>
        query.Select(o => new ProvinceMDto
        {
            Gid = o.Gid.ToString(),
            Id = o.id,
            Name = o.name ?? "",
        });
    public static IQueryable<CountryMDto> ProjectAsMobileDto(this IQueryable<Country> query) =>
        query.Select(o => new CountryMDto
        {
            Gid = o.Gid.ToString(),
            Id = o.id,
            Name = o.name ?? "",
            FiscalCode = o.FiscalCode ?? "",
        });

    /// <summary>
    /// The entity's description field is exposed under the DTO name Descrip, as in most projections
    /// below.
    /// </summary>
    public static IQueryable<PhoneTypeMDto> ProjectAsMobileDto(this IQueryable<PhoneType> query) =>
        query.Select(o => new PhoneTypeMDto
        {
            Gid = o.Gid.ToString(),
            Id = o.id,
            Descrip = o.description ?? ""
        });

    /// <summary>
    /// Expired and ReturnOnly are copied unchanged.
    /// </summary>
    public static IQueryable<OtherPaymentTypeMDto> ProjectAsMobileDto(this IQueryable<OtherPaymentType> query) =>
        query.Select(o => new OtherPaymentTypeMDto
        {
            Gid = o.Gid.ToString(),
            Id = o.id,
            Descrip = o.description ?? "",
            Expired = o.expired,
            ReturnOnly = o.returnOnly
        });

    /// <summary>
    /// Same shape as the CustomerTaxType projection below, with the same empty-string fallbacks.
    /// </summary>
    public static IQueryable<CustomerIdDocumentTypeMDto> ProjectAsMobileDto(this IQueryable<CustomerIdDocumentType> query) =>
        query.Select(o => new CustomerIdDocumentTypeMDto
        {
            Code = o.Code ?? "",
            Descrip = o.Descrip ?? "",
            FiscalCode = o.FiscalCode ?? "",
            Gid = o.Gid.ToString(),
            Id = o.id,
            IsActive = o.IsActive,
        });
    
    public static IQueryable<CustomerTaxTypeMDto> ProjectAsMobileDto(this IQueryable<CustomerTaxType> query) =>
        query.Select(o => new CustomerTaxTypeMDto
        {
            Code = o.Code ?? "",
            Descrip = o.Descrip ?? "",
            FiscalCode = o.FiscalCode ?? "",
            Gid = o.Gid.ToString(),
            Id = o.id,
            IsActive = o.IsActive,
        });

    /// <summary>
    /// InvoiceClass is exposed as TransactionClassMDto. InvoiceType is sent as the numeric value of
    /// its enum, and the tax table and return class become ids only.
    /// </summary>
    public static IQueryable<TransactionClassMDto> ProjectAsMobileDto(this IQueryable<InvoiceClass> query) =>
        query.Select(o => new TransactionClassMDto
        {
            Id = o.id,
            Code = o.Code ?? "",
            Gid = o.Gid.ToString(),
            Name = o.Name ?? "",
            SortOrder = o.SortOrder,
            TaxTableId = o.TaxTable.id,
            TransactionType = (int)o.InvoiceType,
            ReturnsMustUseClassId = o.ReturnsMustUseClass.id,
        });

    /// <summary>
    /// The DTO field BatchPoolPriority takes its value from batchPullPriority.
    /// </summary>
    public static IQueryable<ProductLocationMDto> ProjectAsMobileDto(this IQueryable<ProductLocation> query) =>
        query.Select(o => new ProductLocationMDto
        {
            Id = o.id,
            SortOrder = o.sortOrder,
            BatchPoolPriority = o.batchPullPriority,
            Descrip = o.description ?? "",
            IsDiscrepancies = o.IsDiscrepancies,
            IsDisplay = o.IsDisplay,
            IsSellable = o.isSellable,
            ReturnBin = o.returnBin,
            WebInventory = o.webInventory,
            Gid = o.Gid.ToString(),
        });
    
    /// <summary>
    /// Rate is sent as a whole number scaled by 1,000,000. For example, 1.2345678 becomes
    /// 1234567.8, and the cast to long drops the fraction to give 1234567, so precision beyond six
    /// decimals is lost. The client must divide by 1,000,000 to read it.
    /// </summary>
    public static IQueryable<ForeignCurrencyPaymentExchangeRateMDto> ProjectAsMobileDto(this IQueryable<ForeignCurrencyPaymentExchangeRate> query) =>
         query.Select(o => new ForeignCurrencyPaymentExchangeRateMDto
         {
             Id = o.id,
             Active = o.Active,
             ForeignCurrencyCode = o.ForeignCurrency.Code ?? "",
             Rate = (long)(o.Rate * 1000000)
         });
    
    /// <summary>
    /// FinanceCoefficient uses the same 1,000,000 scale as exchange rates. InstallmentMonths
    /// becomes 0 when null. The int? casts on CardType, Parent.id and SystemPaymentType let those
    /// fields carry null instead of forcing a value.
    /// </summary>
    public static IQueryable<TenderTypeMDto> ProjectAsMobileDto(this IQueryable<TenderType> query) =>
        query.Select(o => new TenderTypeMDto
        {
            Id = o.id,
            AcceptedCurrency = o.AcceptedCurrency,
            Active = o.Active,
            CardType = (int?)o.CardType,
            Code = o.Code ?? "",
            FinanceCoefficient = (long)(o.FinanceCoefficient * 1000000),
            FinanceFeeProductId = o.FinanceFeeProduct.id,
            FiscalCode = o.FiscalCode,
            Gid = o.Gid.ToString(),
            InstallmentMonths = o.InstallmentMonths ?? 0,
            ParentTenderTypeId = (int?)o.Parent.id,
            ProducesPaymentReceipt = o.ProducesPaymentReceipt,
            ProducesPaymentReceiptCurrencyFilter = o.ProducesPaymentReceiptCurrencyFilter,
            Reconcile = o.Reconcile,
            SortOrder = o.SortOrder,
            SystemPaymentType = (int?)o.SystemPaymentType,
            Title = o.Title ?? "",
        });
    /// <summary>
    /// Price, PriceWithTax, TaxAmount and TaxAmount2 are scaled by 100 into whole units. For
    /// example, 19.99 becomes 1999, while 10.005 becomes 1000.5 and the cast drops it to 1000.
    /// GroupId and VendorId are nullable so a product without a group or vendor can still be
    /// mapped.
    /// </summary>
    public static IQueryable<ProductMDto> ProjectAsMobileDto(this IQueryable<Product> query) =>
        query.Select(o => new ProductMDto
        {
            Id = o.id,
            Bin = o.bin ?? "",
            Descrip = o.description ?? "",
            Ean = o.ean ?? "",
            Gid = o.Gid.ToString(),
            GroupId = (int?)o.group.id,
            GroupOptionName = o.groupOptionName ?? "",
            GroupValue = o.groupValue ?? "",
            Taxable = o.Taxable,
            Taxable2 = o.Taxable2,
            Price = (long)(o.price * 100),
            PriceWithTax = (long)(o.PriceWithTax * 100),
            StyleNumber = o.styleNumber ?? "",
            TaxAmount = (long)(o.TaxAmount * 100),
            TaxAmount2 = (long)(o.TaxAmount2 * 100),
            Title = o.title ?? "",
            ProductType = (int)o.productType,
            VendorName = o.vendor.name ?? "",
            VendorId = (int?)o.vendor.id,
        });
    /// <summary>
    /// Sheets and their items are projected inside the same expression, so one query yields the
    /// whole book tree. Each nested collection is turned into an array. No ordering is applied
    /// here, so sheets and items come in the order the source returns them.
    /// </summary>
    public static IQueryable<BookMDto> ProjectAsMobileDto(this IQueryable<Book> query) =>
        query.Select(o => new BookMDto
        {
            Id = o.id,
            Code = o.Code ?? "",
            Descrip = o.description ?? "",
            Sheets = o.Sheets.Select(sheet => new SheetMDto
            {
                Id = sheet.id,
                BookId = sheet.book.id,
                Descrip = sheet.description ?? "",
                Title = sheet.Title ?? "",
                Cols = sheet.Cols,
                Rows = sheet.Rows,
                Seq = sheet.Seq,
                ShowIt = sheet.showIt,
                Items = sheet.sheetItems.Select(sheetItem => new SheetItemMDto
                {
                    Id = sheetItem.id,
                    SheetId = sheetItem.sheet.id,
                    BookId = sheetItem.sheet.book.id,
                    ColNumber = sheetItem.ColNumber,
                    Height = sheetItem.Height,
                    ProductGid = sheetItem.ProductGid.ToString(),
                    RowNumber = sheetItem.RowNumber,
                    Width = sheetItem.Width,
                }).ToArray(),
            }).ToArray(),
        });
}
