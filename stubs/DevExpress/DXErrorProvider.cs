// Replacement for DevExpress.XtraEditors.DXErrorProvider: error info types, DXErrorProvider and DXValidationProvider on WinForms ErrorProvider.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType
    {
        None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9
    }

    public class ErrorInfo
    {
        public string ErrorText { get; set; } = "";
        public ErrorType ErrorType { get; set; } = ErrorType.Default;
    }

    public interface IDXDataErrorInfo
    {
        void GetPropertyError(string propertyName, ErrorInfo info);
        void GetError(ErrorInfo info);
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    public enum ValidationMode { Default, Auto, Manual }

    public abstract class ValidationRule
    {
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }
        public abstract bool Validate(Control control, object value);
    }

    /// <summary>Checks the editors given a rule, showing the rule's text by a Windows Forms ErrorProvider.</summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        private static readonly Dictionary<Control, DXValidationProvider> providers = new Dictionary<Control, DXValidationProvider>();
        private readonly Dictionary<Control, ValidationRule> rules = new Dictionary<Control, ValidationRule>();
        private readonly ErrorProvider errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public DXValidationProvider() { }
        public DXValidationProvider(IContainer container) { container?.Add(this); }

        public ValidationMode ValidationMode { get; set; }

        public void SetValidationRule(Control control, ValidationRule rule)
        {
            rules[control] = rule;
            providers[control] = this;
            if (ValidationMode == ValidationMode.Auto)
                control.Validating += (s, e) => Validate(control);
            // The error icon is shown only while its editor is (another tab page hides both).
            control.VisibleChanged += (s, e) => { if (errors.Contains(control)) show(control); };
        }

        private readonly HashSet<Control> errors = new HashSet<Control>();

        private void show(Control control)
        {
            // Every rule shows the same ErrorProvider icon, whatever its ErrorType. DevExpress
            // instead chooses the icon from the error type.
            errorProvider.SetError(control, errors.Contains(control) && control.Visible ? rules[control].ErrorText : "");
        }

        public bool Validate(Control control)
        {
            if (!rules.TryGetValue(control, out var rule)) return true;
            var valid = rule.Validate(control, (control as BaseEdit)?.EditValue ?? control.Text);
            if (valid) errors.Remove(control); else errors.Add(control);
            show(control);
            return valid;
        }

        internal static bool ValidateControl(Control control)
        {
            return !providers.TryGetValue(control, out var p) || p.Validate(control);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Shows next to each bound editor the error text the data source (IDataErrorInfo) gives for its field.</summary>
    public class DXErrorProvider : Component, ISupportInitialize
    {
        private readonly ErrorProvider errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        private object dataSource;

        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }

        public ContainerControl ContainerControl { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource is INotifyPropertyChanged old) old.PropertyChanged -= dataSource_PropertyChanged;
                dataSource = value;
                if (dataSource is INotifyPropertyChanged n) n.PropertyChanged += dataSource_PropertyChanged;
                UpdateBinding();
            }
        }

        private void dataSource_PropertyChanged(object sender, PropertyChangedEventArgs e) => UpdateBinding();

        public void UpdateBinding()
        {
            // Only IDataErrorInfo is read here. A source that reports errors only through
            // IDXDataErrorInfo shows nothing, unlike DevExpress's DXErrorProvider, which also
            // reads that interface.
            if (ContainerControl == null || !(dataSource is IDataErrorInfo info)) return;
            foreach (var c in all(ContainerControl))
                foreach (var b in c.DataBindings.OfType<Binding>().Where(b => b.DataSource == dataSource))
                    errorProvider.SetError(c, info[b.BindingMemberInfo.BindingMember] ?? "");
        }

        private static IEnumerable<Control> all(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (var cc in all(c)) yield return cc;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
