using System;
using System.Drawing;
using DevExpress.XtraWaitForm;

namespace ForbrugsConnect
{
    /// <summary>
    /// The wait form the main window shows while a long task runs.
    /// </summary>
    public partial class MainWaitForm : WaitForm
    {
        public MainWaitForm()
        {
            InitializeComponent();
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            lblCaption.Text = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            lblDescription.Text = description;
        }

        /// <summary>
        /// UpdateSize: centres the form on the bounds given (the main window's).
        /// </summary>
        public override void ProcessCommand(Enum cmd, object arg)
        {
            base.ProcessCommand(cmd, arg);
            if (cmd is WaitFormCommand command && command == WaitFormCommand.UpdateSize && arg is Rectangle bounds)
                Location = new Point(bounds.Left + (bounds.Width - Width) / 2, bounds.Top + (bounds.Height - Height) / 2);
        }

        public enum WaitFormCommand
        {
            UpdateSize
        }
    }
}
