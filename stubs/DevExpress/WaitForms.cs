// Stand-in for the DevExpress WinForms controls (not served by any registry here): the progress
// panel, the wait form and the splash screen manager that shows it, built on Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraWaitForm
{
    /// <summary>Shows a caption above a description.</summary>
    public class ProgressPanel : Control
    {
        readonly Label caption = new Label { Text = "Please Wait", AutoEllipsis = true };
        readonly Label description = new Label { Text = "Loading ...", AutoEllipsis = true };

        public ProgressPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            caption.Font = new Font(Font.FontFamily, 12f);
            Controls.Add(caption);
            Controls.Add(description);
            Appearance.Changed += (s, e) => BackColor = Appearance.BackColor;
            AppearanceCaption.Changed += (s, e) => ApplyFont(caption, AppearanceCaption);
            AppearanceDescription.Changed += (s, e) => ApplyFont(description, AppearanceDescription);
        }

        public string Caption { get => caption.Text; set => caption.Text = value; }
        public string Description { get => description.Text; set => description.Text = value; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();
        /// <summary>
        /// BarAnimationElementThickness and BorderStyle are only stored: this stub draws no
        /// animated progress indicator or border, unlike the DevExpress panel.
        /// </summary>
        public int BarAnimationElementThickness { get; set; }
        public BorderStyles BorderStyle { get; set; }

        void ApplyFont(Label label, AppearanceObject appearance)
        {
            label.Font = appearance.Font ?? label.Font;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int captionHeight = caption.PreferredHeight, descriptionHeight = description.PreferredHeight;
            int top = Math.Max(0, (Height - captionHeight - descriptionHeight) / 2);
            caption.SetBounds(10, top, Width - 20, captionHeight);
            description.SetBounds(10, top + captionHeight, Width - 20, descriptionHeight);
        }
    }

    /// <summary>A borderless form that shows progress; subclasses show the caption and description.</summary>
    public class WaitForm : Form
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            Padding = new Padding(1);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>
    /// Shows a wait form of the given type over the parent form, without blocking the UI thread
    /// that calls it.
    /// </summary>
    public class SplashScreenManager : Component
    {
        readonly Form parentForm;
        readonly Type waitFormType;
        WaitForm waitForm;

        public SplashScreenManager(Form parentForm, Type waitFormType, bool useFadeIn, bool useFadeOut)
        {
            // useFadeIn and useFadeOut are ignored here, so the form appears and disappears
            // without the fade DevExpress applies when they are true.
            this.parentForm = parentForm;
            this.waitFormType = waitFormType;
        }

        /// <summary>
        /// ClosingDelay is stored but not read; CloseWaitForm disposes the form at once, unlike
        /// DevExpress, which waits that long before closing.
        /// </summary>
        public int ClosingDelay { get; set; }
        public bool IsSplashFormVisible => waitForm != null && waitForm.Visible;

        public void ShowWaitForm()
        {
            if (IsSplashFormVisible) return;
            waitForm = (WaitForm)Activator.CreateInstance(waitFormType);
            if (parentForm != null && parentForm.Visible)
            {
                Rectangle parent = parentForm.Bounds;
                waitForm.Location = new Point(parent.X + (parent.Width - waitForm.Width) / 2, parent.Y + (parent.Height - waitForm.Height) / 2);
                waitForm.Show(parentForm);
            }
            else
            {
                waitForm.StartPosition = FormStartPosition.CenterScreen;
                waitForm.Show();
            }
            waitForm.Update();
        }

        public void SetWaitFormCaption(string caption) => waitForm?.SetCaption(caption);
        public void SetWaitFormDescription(string description) => waitForm?.SetDescription(description);

        /// <summary>Disposed rather than closed: under Mono a form does not close while another is modal.</summary>
        public void CloseWaitForm()
        {
            waitForm?.Dispose();
            waitForm = null;
        }
    }
}
