/*
 * Describes a product by two string filters, one for the vendor name and one for the style number,
 * and a product matches only when both pass. Both filters start as new default
 * StringFilterDefinition objects, so the factory methods set only the side they care about. Values
 * move to and from the DTO form through AsCharmObject and UpdateFromCharmObject.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using Galtefen.Charm.Objects.DTO.Promotions;
using Galtefen.Charm.Objects.Specs.Store.Filters;


namespace Galtefen.JSMS.Business.Helpers.Filters.Products {
	[TypeConverter(typeof(MyExpandableObjectConverter))]
	public class ProductFilterDefinition: IProductFilterDefinition {
		public StringFilterDefinition VendorFilter { get; set; } = new StringFilterDefinition();
		public StringFilterDefinition StyleNumberFilter { get; set; } = new StringFilterDefinition();

		IStringFilterDefinition IProductFilterDefinition.VendorFilter => VendorFilter;

		IStringFilterDefinition IProductFilterDefinition.StyleNumberFilter => StyleNumberFilter;

		public ProductFilterDefinitionDto AsCharmObject() {
			var rv = new ProductFilterDefinitionDto {
				StyleNumberFilter = this.StyleNumberFilter.AsCharmObject(),
				VendorFilter      = this.VendorFilter.AsCharmObject()
			};
			return rv;
		}

		public ProductFilterDefinition() {
		}

		public ProductFilterDefinition(IProductFilterDefinition dto) {
			// Both filters are built anew from the DTO, so later changes to the DTO do not reach
			// this object.
			UpdateFromCharmObject(dto);
		}

		public void UpdateFromCharmObject(IProductFilterDefinition dto) {
			StyleNumberFilter = new StringFilterDefinition(dto.StyleNumberFilter);
			VendorFilter      = new StringFilterDefinition(dto.VendorFilter);
		}

		public bool IsMatch(string styleNumber, string vendorName) {
			// Vendor is checked first, and && skips the style check once the vendor fails.
			return this.VendorFilter.IsMatch(vendorName) && this.StyleNumberFilter.IsMatch(styleNumber);
		}

		/// <summary>
		/// Only the vendor filter is set; the style filter keeps its default settings.
		/// </summary>
		public static ProductFilterDefinition ForSpecificVendor(string vendorName) {
			return new ProductFilterDefinition() {
				VendorFilter = new StringFilterDefinition() {
					Type         = FilterTypes.Exact,
					FilterString = vendorName
				}
			};
		}

		/// <summary>
		/// The names are joined with commas for Inlist, so a style number that itself holds a comma
		/// would be split into two items when matched.
		/// </summary>
		public static ProductFilterDefinition ForProducts(params string[] products) {
			return new ProductFilterDefinition() {
				StyleNumberFilter = new StringFilterDefinition() {
					Type = FilterTypes.Inlist, FilterString = string.Join(",", products),
				}
			};
		}

		/// <summary>
		/// The prefix is escaped before it goes into the regex, so characters such as "." match
		/// literally.
		/// </summary>
		public static ProductFilterDefinition ForStyleNumbersBeginningWith(string prefix) {
			// "^" anchors the pattern to the start of the trimmed style number, and matching
			// ignores case.
			return new ProductFilterDefinition() {
				StyleNumberFilter = new StringFilterDefinition {
					Type         = FilterTypes.Regex,
					FilterString = "^" + Regex.Escape(prefix)
				}
			};
		}
	}
}
