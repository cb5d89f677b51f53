/*
 * Registers the AutoMapper map that DoSyncById uses to turn an InvoiceClass row into an
 * InvoiceClassDoc. The document Id comes from CouchDocId and DbId from the row's id, and Type is
 * always set to InvoiceClassDoc.CouchType. Members not named here follow AutoMapper's default
 * same-name matching.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Products;
using Galtefen.JSMS.Business.Services.Couch;
using Ninject;
using System;
using Galtefen.Charm.Objects.Invoices;
using Galtefen.JSMS.Business.Services.Couch.LookupsSync;
using Galtefen.Charm.Objects.Lookups;
using Galtefen.Charm.Objects.Lookups.Base;
using Galtefen.Charm.Objects.DTO.Promotions;
using Galtefen.JSMS.Business.Model.Store.Promotions;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Model.Lookups;
using Galtefen.Charm.Objects.DTO.Customer;
using Galtefen.Charm.Objects.DTO.Invoice;
using Galtefen.JSMS.Business.Model.Store;

namespace Galtefen.JSMS.Business.Services.Couch
{
    public static class LookupsSyncMappingProfiles
    {
        public static void Configure(AutoMapper.IConfiguration mapper, IKernel kernel)
        {
            mapper.CreateMap<InvoiceClass, InvoiceClassDoc>()
                .ForMember(dst => dst.Id, opt => opt.MapFrom(src => src.CouchDocId))
                .ForMember(dst => dst.DbId, opt => opt.MapFrom(src => src.id))
                .ForMember(dst => dst.Type, opt => opt.MapFrom(src => InvoiceClassDoc.CouchType));
             
        }
    }
}
