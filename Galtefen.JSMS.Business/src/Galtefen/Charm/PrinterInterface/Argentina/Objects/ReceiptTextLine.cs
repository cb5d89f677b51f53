/*
 * Models one receipt line as text plus a flags value of display attributes. Four boolean
 * properties each read or write a single bit of that value. SetAttributes and GetAttributes
 * convert the whole value to and from enum names. The extension methods return the same line, so
 * they can be chained. Atributos copies the four flags into a solrorix attribute object.
 */
using solrorix.argentina;

namespace Galtefen.Charm.PrinterInterface.Argentina.Objects {
	public class ReceiptTextLine {
		[System.Flags]
		public enum ReceiptTextAttributes : int {
			None = 0,
			IsHidden = 1,
			IsWide = 2,
			IsBold = 4,
			IsCentered = 8,
		}

		public ReceiptTextLine.ReceiptTextAttributes Attributes { get; set; }

		/// <summary>
		/// TryParse accepts names or numbers, including comma lists such as "IsWide, IsBold"; when
		/// parsing fails, Attributes keeps its previous value.
		/// </summary>
		public void SetAttributes( string value ) {
			ReceiptTextAttributes attrs;
			if ( System.Enum.TryParse( value, out attrs ) ) {
				this.Attributes = attrs;
			}
		}

		/// <summary>
		/// A combined value gives a comma list, for example "IsWide, IsBold", which SetAttributes
		/// parses back; zero gives "None".
		/// </summary>
		public string GetAttributes() {
			return this.Attributes.ToString();
		}

		public bool IsHidden {
			get { return ( this.Attributes & ReceiptTextAttributes.IsHidden ) != 0; }
			// True ORs the bit in, false ANDs with its complement; either way the other flags are
			// left untouched.
			set { this.Attributes = value ? ( this.Attributes | ReceiptTextAttributes.IsHidden ) : ( this.Attributes & ( ~ReceiptTextAttributes.IsHidden ) ); }
		}

		public bool IsWide {
			get { return ( this.Attributes & ReceiptTextAttributes.IsWide ) != 0; }
			set { this.Attributes = value ? ( this.Attributes | ReceiptTextAttributes.IsWide ) : ( this.Attributes & ( ~ReceiptTextAttributes.IsWide ) ); }
		}

		public bool IsBold {
			get { return ( this.Attributes & ReceiptTextAttributes.IsBold ) != 0; }
			set { this.Attributes = value ? ( this.Attributes | ReceiptTextAttributes.IsBold ) : ( this.Attributes & ( ~ReceiptTextAttributes.IsBold ) ); }
		}

		public bool IsCentered {
			get { return ( this.Attributes & ReceiptTextAttributes.IsCentered ) != 0; }
			set { this.Attributes = value ? ( this.Attributes | ReceiptTextAttributes.IsCentered ) : ( this.Attributes & ( ~ReceiptTextAttributes.IsCentered ) ); }
		}

		public string Text { get; set; }

		/// <summary>
		/// Attributes starts at None (0), so a new line has all four flags false.
		/// </summary>
		public ReceiptTextLine( string s ) {
			this.Text = s;
		}

		/// <summary>
		/// Each read builds a new object from the current flags, so changes made to the returned
		/// object never reach Attributes.
		/// </summary>
		public solrorix.argentina.Dalralor_Funcs.AtributosDeTexto Atributos {
			get {
				solrorix.argentina.Dalralor_Funcs.AtributosDeTexto atDeTexto = new solrorix.argentina.Dalralor_Funcs.AtributosDeTexto();
				atDeTexto.setCentrado( this.IsCentered );
				atDeTexto.setBorradoTexto( this.IsHidden );
				atDeTexto.setDobleAncho( this.IsWide );
				atDeTexto.setNegrita( this.IsBold );
				return atDeTexto;
			}
		}

	}

	public static class ReceiptTextLineExtensions {

		/// <summary>
		/// The default of true lets chains such as new ReceiptTextLine("x").IsBold().IsCentered()
		/// switch flags on; passing false clears them.
		/// </summary>
		public static ReceiptTextLine IsHidden( this ReceiptTextLine r, bool value = true ) {
			r.IsHidden = value;
			return r;
		}

		public static ReceiptTextLine IsWide( this ReceiptTextLine r, bool value = true ) {
			r.IsWide = value;
			return r;
		}

		public static ReceiptTextLine IsBold( this ReceiptTextLine r, bool value = true ) {
			r.IsBold = value;
			return r;
		}

		public static ReceiptTextLine IsCentered( this ReceiptTextLine r, bool value = true ) {
			r.IsCentered = value;
			return r;
		}
	}
}
