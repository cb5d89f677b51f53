// Stand-in for DevExpress.XtraEditors.DXErrorProvider: error info that data objects report, shown through a WinForms ErrorProvider.
using System;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    public class ErrorInfo
    {
        public ErrorInfo() { ErrorType = ErrorType.None; }
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }
    }

    public interface IDXDataErrorInfo
    {
        void GetPropertyError(string propertyName, ErrorInfo info);
        void GetError(ErrorInfo info);
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public enum ConditionOperator { None, Equals, NotEquals, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, BeginsWith, EndsWith, Contains, NotContains, Like, NotLike, IsBlank, IsNotBlank, AnyOf, NotAnyOf }
    public enum ValidationMode { Default, Auto, Manual }

    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; } = "Invalid value";
        public ErrorType ErrorType { get; set; } = ErrorType.Default;
        public abstract bool Validate(Control control, object value);
    }

    /// <summary>A rule comparing the editor's value with Value1/Value2 by ConditionOperator.</summary>
    public class ConditionValidationRule : ValidationRuleBase
    {
        public ConditionValidationRule() { }
        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public override bool Validate(Control control, object value)
        {
            string s = value?.ToString() ?? "";
            switch (ConditionOperator)
            {
                case ConditionOperator.IsBlank: return s.Trim().Length == 0;
                case ConditionOperator.IsNotBlank: return s.Trim().Length > 0;
                case ConditionOperator.Equals: return Equals(value, Value1) || s == Value1?.ToString();
                case ConditionOperator.NotEquals: return !(Equals(value, Value1) || s == Value1?.ToString());
                case ConditionOperator.Contains: return Value1 != null && s.Contains(Value1.ToString());
                case ConditionOperator.BeginsWith: return Value1 != null && s.StartsWith(Value1.ToString());
                case ConditionOperator.EndsWith: return Value1 != null && s.EndsWith(Value1.ToString());
                case ConditionOperator.Greater: case ConditionOperator.GreaterOrEqual: case ConditionOperator.Less: case ConditionOperator.LessOrEqual: case ConditionOperator.Between:
                    try
                    {
                        decimal v = Convert.ToDecimal(value), a = Convert.ToDecimal(Value1);
                        switch (ConditionOperator)
                        {
                            case ConditionOperator.Greater: return v > a;
                            case ConditionOperator.GreaterOrEqual: return v >= a;
                            case ConditionOperator.Less: return v < a;
                            case ConditionOperator.LessOrEqual: return v <= a;
                            default: return v >= a && v <= Convert.ToDecimal(Value2);
                        }
                    }
                    catch { return false; }
                // NotBetween, NotContains, Like, NotLike, AnyOf and NotAnyOf all fall through to
                // this line, so they always pass in this stub. DevExpress evaluates each of these
                // operators against Value1 and Value2.
                default: return true;
            }
        }
    }

    public class ValidationFailedEventArgs : EventArgs
    {
        public ValidationFailedEventArgs(Control c, string text) { InvalidControl = c; ErrorText = text; }
        public Control InvalidControl { get; }
        public string ErrorText { get; set; }
    }
    public delegate void ValidationFailedEventHandler(object sender, ValidationFailedEventArgs e);
    public class ValidationSucceededEventArgs : EventArgs
    {
        public ValidationSucceededEventArgs(Control c) { ValidControl = c; }
        public Control ValidControl { get; }
    }
    public delegate void ValidationSucceededEventHandler(object sender, ValidationSucceededEventArgs e);

    /// <summary>Shows errors beside controls through a WinForms ErrorProvider.</summary>
    public class DXErrorProvider : Component, ISupportInitialize
    {
        protected readonly ErrorProvider Provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }
        public ContainerControl ContainerControl { get => Provider.ContainerControl; set => Provider.ContainerControl = value; }
        /// <summary>
        /// The binding goes to the WinForms ErrorProvider, which reads only IDataErrorInfo. An
        /// object that implements only IDXDataErrorInfo therefore shows no errors in this stub,
        /// while DevExpress queries IDXDataErrorInfo for them.
        /// </summary>
        public object DataSource { get => Provider.DataSource; set => Provider.DataSource = value; }
        public string DataMember { get => Provider.DataMember; set => Provider.DataMember = value; }
        public void SetError(Control c, string text) => Provider.SetError(c, text ?? "");
        /// <summary>
        /// The type argument is ignored here, so every error gets the same WinForms ErrorProvider
        /// icon. In DevExpress, the ErrorType picks the icon shown (information, warning, critical
        /// and so on).
        /// </summary>
        public void SetError(Control c, string text, ErrorType type) => Provider.SetError(c, text ?? "");
        public void BeginInit() { }
        public void EndInit() { }
        protected readonly List<Control> controls = new List<Control>();
        protected override void Dispose(bool disposing) { if (disposing) Provider.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>Checks controls against their rules and marks the failing ones.</summary>
    public class DXValidationProvider : DXErrorProvider
    {
        readonly Dictionary<Control, ValidationRuleBase> rules = new Dictionary<Control, ValidationRuleBase>();
        public DXValidationProvider() { }
        public DXValidationProvider(IContainer container) : base(container) { }
        public ValidationMode ValidationMode { get; set; }
        public event ValidationFailedEventHandler ValidationFailed;
        public event ValidationSucceededEventHandler ValidationSucceeded;
        public void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            if (control == null) return;
            if (rule == null) { rules.Remove(control); return; }
            bool isNew = !rules.ContainsKey(control);
            rules[control] = rule;
            if (!controls.Contains(control)) controls.Add(control);
            if (isNew) control.Validating += (s, e) => { if (ValidationMode == ValidationMode.Auto) Validate(control); };
        }
        public void RemoveControlError(Control c) => SetError(c, "");
        public bool Validate() { bool ok = true; foreach (var c in new List<Control>(rules.Keys)) ok &= Validate(c); return ok; }
        public bool Validate(Control control)
        {
            if (!rules.TryGetValue(control, out var rule)) return true;
            object value = control is BaseEdit be ? be.EditValue : control.Text;
            if (rule.Validate(control, value)) { SetError(control, ""); ValidationSucceeded?.Invoke(this, new ValidationSucceededEventArgs(control)); return true; }
            SetError(control, rule.ErrorText);
            ValidationFailed?.Invoke(this, new ValidationFailedEventArgs(control, rule.ErrorText));
            return false;
        }
    }
}
