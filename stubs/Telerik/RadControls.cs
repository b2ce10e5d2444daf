// Stand-in for the Telerik UI for WinForms controls (Telerik.WinControls.UI), which no package
// registry serves. Each control is the matching Windows Forms control with only the members that
// FormMain and its Designer use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Holds the bounds that the Designer records for a control's element tree.
    /// </summary>
    public class RadRootElement
    {
        public Rectangle ControlBounds { get; set; }
    }

    public class RadButton : Button, ISupportInitialize
    {
        public RadRootElement RootElement { get; } = new RadRootElement();

        public bool TextWrap { get; set; }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(false);
        }
    }

    public enum RadGroupBoxStyle
    {
        Office
    }

    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        public RadRootElement RootElement { get; } = new RadRootElement();

        public RadGroupBoxStyle GroupBoxStyle { get; set; }

        public string HeaderText
        {
            get { return Text; }
            set { Text = value; }
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(false);
        }
    }

    [Flags]
    public enum StripViewButtons
    {
        None = 0
    }

    /// <summary>
    /// The strip of page tabs at the top of a RadPageView.
    /// </summary>
    public class RadPageViewStripElement
    {
        public StripViewButtons StripButtons { get; set; }
    }

    public class RadPageViewPage : TabPage
    {
        public SizeF ItemSize { get; set; }
    }

    /// <summary>
    /// Shows its pages as tabs and raises SelectedPageChanged when another page is picked.
    /// </summary>
    public class RadPageView : TabControl, ISupportInitialize
    {
        private readonly RadPageViewStripElement stripElement = new RadPageViewStripElement();

        public event EventHandler SelectedPageChanged;

        public RadRootElement RootElement { get; } = new RadRootElement();

        public RadPageViewPage DefaultPage { get; set; }

        public RadPageViewPage SelectedPage
        {
            get { return (RadPageViewPage)SelectedTab; }
            set { SelectedTab = value; }
        }

        public RadPageViewStripElement GetChildAt(int index)
        {
            return stripElement;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, e);
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(false);
        }
    }
}
