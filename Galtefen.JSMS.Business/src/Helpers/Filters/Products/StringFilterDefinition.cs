/*
 * Tests one string against a filter chosen by Type: match all, exact, comma list, comma list of
 * prefixes, or regular expression. Every comparison ignores case under the invariant culture, and
 * the tested value is trimmed first.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using Galtefen.Charm.Objects.DTO.Promotions;
using Galtefen.Charm.Objects.Specs.Store.Filters;

namespace Galtefen.JSMS.Business.Helpers.Filters.Products {
	[TypeConverter(typeof(MyExpandableObjectConverter))]
	public class StringFilterDefinition: IStringFilterDefinition {
		public FilterTypes Type { get; set;
		}
		public string FilterString { get; set; } = "";

		public StringFilterDefinition() {
		}

		public StringFilterDefinition(IStringFilterDefinition dto) {
			UpdateFromCharmObject(dto);
		}
		public StringFilterDefinitionDto AsCharmObject() {
			var rv = new StringFilterDefinitionDto {
				FilterString = this.FilterString,
				Type         = this.Type
			};
			return rv;
		}

		public void UpdateFromCharmObject(IStringFilterDefinition dto) {
			FilterString = dto.FilterString;
			Type = dto.Type;
		}

		public bool IsMatch(string value) {
			// A null value or a null FilterString fails every type, All included.
			if (value == null) {
				return false;
			}

			if (FilterString == null) {
				return false;
			}
			value = value.Trim();
			switch (this.Type) {
				case FilterTypes.All:
					return true;

				case FilterTypes.Exact:
					return value.Equals(this.FilterString.Trim(), System.StringComparison.InvariantCultureIgnoreCase);

				case FilterTypes.Inlist:
					// Blank items are kept here, so "A,,B" also matches an empty or all-space
					// value.
					var elems = this.FilterString.Split(',');
					foreach (var e in elems) {
						if (value.Equals(e.Trim(), System.StringComparison.InvariantCultureIgnoreCase)) {
							return true;
						}
					}
					return false;

				case FilterTypes.InlistStartsWith:
					// Blank items are dropped because an empty prefix would make StartsWith true
					// for every value.
					var startselems = this.FilterString.Split(',').Where(s => !string.IsNullOrWhiteSpace(s));
					foreach (var e in startselems) {
						// Like Inlist, these items are trimmed, so "A, B" looks for the
						// prefix "B" without its leading space.
						if (value.StartsWith(e.Trim(), StringComparison.InvariantCultureIgnoreCase)) {
							return true;
						}
					}

					return false;

				case FilterTypes.Regex:
					// The pattern is not trimmed and not anchored, so "AB" matches "XABY"; an
					// invalid pattern makes Regex.IsMatch throw.
					return Regex.IsMatch(value, this.FilterString, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

				default:
					// Any Type not handled above never matches.
					return false;
			}
		}
	}
}
