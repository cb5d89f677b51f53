/*
 * Holds store-wide settings that Newtonsoft.Json reads and writes: the store name, the login
 * message, two theme colours as "#RRGGBB" strings and a privacy-statement flag. Members marked
 * JsonIgnore are not serialised: the integer views of the colours, the images, their dimension
 * text and the PDF bytes. Each integer view has no field of its own; it parses or writes the
 * matching colour string. Its setter therefore goes through the string setter, which raises change
 * events for both. Setting image A, B or C also rewrites its dimension string, which raises its
 * own event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Galtefen.JSMS.Business.Annotations;

namespace Galtefen.JSMS.Business.Services.Couch.Repositories.Settings
{
    public class SettingsDocument : CharmCouchDoc, INotifyPropertyChanged
    {
        public SettingsDocument()
        {
            // Each new instance starts with these fixed values, so every settings document built
            // here has the same Id.
            Type = "Settings";
            SchemaVersion = 1;
            Id = "settings";
        }

        [JsonProperty("storeName")]
        public string StoreName { get; set; }

        [JsonProperty("loginMessage")]
        public string LoginMessage { get; set; }



        [JsonProperty("theme_viewBorderColor")]
        public string ThemeViewBorderColor
        {
            get => _themeViewBorderColor;
            set
            {
                // String == compares by value, so assigning equal text raises no events.
                if (value == _themeViewBorderColor) return;
                _themeViewBorderColor = value;
                OnPropertyChanged();
                // The integer view is computed from this string, so bindings to it are told to
                // refresh here as well.
                OnPropertyChanged(nameof(ThemeViewBorderColorAsInt));
            }
        }


        [JsonProperty("theme_labelTextColor")]
        public string ThemeLabelTextColor
        {
            get => _themeLabelTextColor;
            set
            {
                if (value == _themeLabelTextColor) return;
                _themeLabelTextColor = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(ThemeLabelTextColorAsInt));
            }
        }

        [JsonProperty("showCustomerPrivacyStatement")]
        public bool ShowCustomerPrivacyStatement { get; set; }

        #region Handy Helper properties

        /// <summary>
        /// Recomputed on every read from ThemeViewBorderColor; nothing is cached.
        /// </summary>
        [JsonIgnore]
        public int ThemeViewBorderColorAsInt
        {
            get
            {
                try
                {
                    // "#RRGGBB" becomes "FFRRGGBB", an opaque ARGB value; e.g. "#102030" parses to
                    // 0xFF102030, which is negative as an int. A null or malformed colour yields
                    // 0.
                    return int.Parse(ThemeViewBorderColor.Replace("#", "FF"), System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    return 0;
                }
            }
            // Drops the alpha byte from the eight hex digits, e.g. 0xFF102030 gives "#102030"; the
            // value must be at least 0x10000000 or Substring throws.
            set => ThemeViewBorderColor = "#" + value.ToString("X").Substring(2);
        }

        [JsonIgnore]
        public int ThemeLabelTextColorAsInt
        {
            get
            {
                try
                {
                    // Same conversion as the border colour, e.g. "#FFFFFF" becomes "FFFFFFFF",
                    // which is -1 as an int.
                    return int.Parse(ThemeLabelTextColor.Replace("#", "FF"), System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    return 0;
                }
            }
            // For example, -1 formats as "FFFFFFFF" and becomes "#FFFFFF". The write goes through
            // ThemeLabelTextColor, so both change events come from that setter.
            set => ThemeLabelTextColor = "#" + value.ToString("X").Substring(2);
        }

        #endregion

        #region Attachment Properties

        /// <summary>
        /// Normally written by the MainImageA setter, but it can also be set directly and then
        /// disagree with the image.
        /// </summary>
        [JsonIgnore]
        public string MainImageADimensions
        {
            get => _mainImageADimensions;
            set
            {
                if (value == _mainImageADimensions) return;
                _mainImageADimensions = value;
                OnPropertyChanged();
            }
        }

        [JsonIgnore]
        public Image MainImageA
        {
            get => _mainImageA;
            set
            {
                // Images are compared by reference, so assigning a different object with the same
                // pixels still raises change events.
                if (Equals(value, _mainImageA)) return;
                _mainImageA = value;
                // The image event fires before the dimension text is updated, so a handler that
                // reads MainImageADimensions during this event still sees the old text.
                OnPropertyChanged();

                // Keeps the dimension text in step with the image, "" when cleared, e.g. a 640 by
                // 480 image gives "640x480".
                MainImageADimensions = value != null ? $"{value.Width}x{value.Height}" : "";
            }
        }

        [JsonIgnore]
        public string MainImageBDimensions
        {
            get => _mainImageBDimensions;
            set
            {
                if (value == _mainImageBDimensions) return;
                _mainImageBDimensions = value;
                OnPropertyChanged();
            }
        }

        [JsonIgnore]
        public Image MainImageB
        {
            get => _mainImageB;
            set
            {
                if (Equals(value, _mainImageB)) return;
                _mainImageB = value;
                OnPropertyChanged();

                // As with image A, the image event fires before its dimension text changes.
                MainImageBDimensions = value != null ? $"{value.Width}x{value.Height}" : "";
            }
        }

        [JsonIgnore]
        public string MainImageCDimensions
        {
            get => _mainImageCDimensions;
            set
            {
                if (value == _mainImageCDimensions) return;
                _mainImageCDimensions = value;
                OnPropertyChanged();
            }
        }

        [JsonIgnore]
        public Image MainImageC
        {
            get => _mainImageC;
            set
            {
                if (Equals(value, _mainImageC)) return;
                _mainImageC = value;
                OnPropertyChanged();

                // As with A and B, clearing image C empties the dimension text.
                if (value != null)
                    MainImageCDimensions = value != null ? $"{value.Width}x{value.Height}" : "";
                else
                    MainImageCDimensions = "";

            }
        }

        /// <summary>
        /// Unlike images A to C, the banner and footer images keep no dimension text.
        /// </summary>
        [JsonIgnore]
        public Image LoginBanner
        {
            get => _loginBanner;
            set
            {
                if (Equals(value, _loginBanner)) return;
                _loginBanner = value;
                OnPropertyChanged();
            }
        }

        [JsonIgnore]
        public Image LoginFooter
        {
            get => _loginFooter;
            set
            {
                if (Equals(value, _loginFooter)) return;
                _loginFooter = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The book-view images only notify on change; nothing else depends on them.
        /// </summary>
        [JsonIgnore]
        public Image BookViewTop
        {
            get => _bookViewTop;
            set
            {
                if (Equals(value, _bookViewTop)) return;
                _bookViewTop = value;
                OnPropertyChanged();
            }
        }

        [JsonIgnore]
        public Image BookViewBottom
        {
            get => _bookViewBottom;
            set
            {
                if (Equals(value, _bookViewBottom)) return;
                _bookViewBottom = value;
                OnPropertyChanged();
            }
        }

        [JsonIgnore]
        public byte[] CustomerPrivacyStatementPDF
        {
            get => _customerPrivacyStatementPDF;
            set
            {
                // Arrays compare by reference here, so new PDF bytes equal to the old ones still
                // count as a change.
                if (Equals(value, _customerPrivacyStatementPDF)) return;
                _customerPrivacyStatementPDF = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// Every backing field starts null, so every image property and the PDF bytes read null
        /// until assigned.
        /// </summary>
        private Image _mainImageB;
        private Image _mainImageC;
        private Image _loginBanner;
        private Image _loginFooter;
        private Image _mainImageA;
        /// <summary>
        /// The dimension fields also start null. Assigning a null image while the image is still
        /// null returns early, so the dimension text becomes "" only after an image has been set
        /// and then cleared.
        /// </summary>
        private string _mainImageCDimensions;
        private string _mainImageBDimensions;
        private string _mainImageADimensions;
        /// <summary>
        /// While a colour field is null, its integer view reads 0.
        /// </summary>
        private string _themeViewBorderColor;
        private string _themeLabelTextColor;
        private Image _bookViewTop;
        private Image _bookViewBottom;
        private byte[] _customerPrivacyStatementPDF;
        #endregion

        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <inheritdoc />
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Raised only by setters with change checks; the plain auto-properties such as
            // StoreName never notify.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
