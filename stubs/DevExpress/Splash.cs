// Part of the DevExpress stand-in (see Utils.cs): wait forms and overlays
// (DevExpress.XtraSplashScreen, DevExpress.XtraWaitForm).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWaitForm
{
    /// <summary>
    /// Base of a wait form: the manager passes caption, description and commands on to it.
    /// </summary>
    public class WaitForm : XtraEditors.XtraForm
    {
        public virtual void SetCaption(string caption)
        {
        }

        public virtual void SetDescription(string description)
        {
        }

        public virtual void ProcessCommand(Enum cmd, object arg)
        {
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public enum SplashFormStartPosition { Default, Manual }

    public interface IOverlaySplashScreenHandle
    {
    }

    public class SplashScreenManager : Component
    {
        private static XtraWaitForm.WaitForm _form;

        /// <summary>
        /// All arguments are dropped. The static methods hold one wait form shared by every
        /// manager, whereas a DevExpress manager keeps its own parent form and form type.
        /// </summary>
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut, SplashFormStartPosition startPos, Point location)
        {
        }

        public int ClosingDelay { get; set; }

        /// <summary>
        /// The manager of the open wait form.
        /// </summary>
        public static SplashScreenManager Default { get; } = new SplashScreenManager(null, null, false, false, SplashFormStartPosition.Default, Point.Empty);

        /// <summary>
        /// Shows a wait form of the given type over the parent, without blocking.
        /// </summary>
        public static void ShowForm(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            // The form is shown on the calling thread, not on a thread of its own as in
            // DevExpress, and fading is ignored. Refresh paints it at once because the caller's
            // thread may stay busy.
            if (_form != null)
            {
                if (throwExceptionIfAlreadyOpened)
                    throw new InvalidOperationException("Ventevinduet er allerede åbent.");
                return;
            }
            _form = (XtraWaitForm.WaitForm)Activator.CreateInstance(splashFormType);
            _form.StartPosition = parentForm == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
            _form.ShowInTaskbar = false;
            _form.TopMost = true;
            if (parentForm != null)
                _form.Location = new Point(parentForm.Left + (parentForm.Width - _form.Width) / 2, parentForm.Top + (parentForm.Height - _form.Height) / 2);
            _form.StartPosition = FormStartPosition.Manual;
            _form.Show(parentForm);
            _form.Refresh();
        }

        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            if (_form == null)
            {
                if (throwExceptionIfAlreadyClosed)
                    throw new InvalidOperationException("Intet ventevindue er åbent.");
                return;
            }
            _form.Close();
            _form.Dispose();
            _form = null;
        }

        public void SetWaitFormCaption(string caption)
        {
            _form?.SetCaption(caption);
            _form?.Refresh();
        }

        public void SetWaitFormDescription(string description)
        {
            _form?.SetDescription(description);
            _form?.Refresh();
        }

        public void SendCommand(Enum cmd, object arg)
        {
            _form?.ProcessCommand(cmd, arg);
        }

        /// <summary>
        /// Marks the control as busy (wait cursor, input off) until the handle is closed.
        /// </summary>
        public static IOverlaySplashScreenHandle ShowOverlayForm(Control owner)
        {
            owner.UseWaitCursor = true;
            return new OverlayHandle(owner);
        }

        public static void CloseOverlayForm(IOverlaySplashScreenHandle handle)
        {
            if (handle is OverlayHandle overlay)
                overlay.Owner.UseWaitCursor = false;
        }

        private class OverlayHandle : IOverlaySplashScreenHandle
        {
            public OverlayHandle(Control owner)
            {
                Owner = owner;
            }

            public Control Owner { get; }
        }
    }
}
