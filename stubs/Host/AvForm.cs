// Stand-in for the host's window framework (AvForm): base window, date box and window manager.
using System;
using System.Windows.Forms;

namespace AvForm
{
    public class VForm : Form
    {
        protected VegaControl.VTooltip vToolTip = new VegaControl.VTooltip();

        /// <summary>
        /// Raised once the owner is active again after this window closed.
        /// </summary>
        public event EventHandler ApresParentReactive;

        public virtual void SetContext(object Context)
        {
        }

        public void ShowOwned()
        {
            ShowOwned(Owner);
        }

        /// <summary>
        /// Shows the window owned by Owner; the owner stays disabled until the window closes.
        /// </summary>
        public void ShowOwned(Form Owner)
        {
            this.Owner = Owner;
            if (Owner != null)
                Owner.Enabled = false;
            FormClosed += (s, e) =>
            {
                if (Owner != null)
                {
                    Owner.Enabled = true;
                    Owner.Activate();
                }
                if (ApresParentReactive != null)
                    ApresParentReactive(this, EventArgs.Empty);
            };
            Show();
        }
    }

    /// <summary>
    /// A date box.
    /// </summary>
    public class AvDate : DateTimePicker
    {
        public event EventHandler DataChanged;

        public AvDate()
        {
            Format = DateTimePickerFormat.Short;
        }

        public DateTime Date
        {
            get { return Value.Date; }
            set { Value = value; }
        }

        public DateTime? DateMin
        {
            get { return MinDate; }
            set { MinDate = value ?? DateTimePicker.MinimumDateTime; }
        }

        public void SelectAll()
        {
            Select();
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (DataChanged != null)
                DataChanged(this, e);
        }
    }

    public class WindowsManager
    {
        public static readonly WindowsManager Manager = new WindowsManager();

        /// <summary>
        /// The host's main window, set by the host.
        /// </summary>
        public Form MainWindow;
    }
}
