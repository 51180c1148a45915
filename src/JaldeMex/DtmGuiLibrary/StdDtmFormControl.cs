/*
 * Builds the standard frame of a DTM screen in code: a white 68-pixel header, the body panel3, and
 * two 8-pixel strips at the bottom. The header holds the device picture on the left, the company
 * logo on the right and a description area with three stacked labels. The base constructor runs
 * before any of this, and its watch on ControlAdded then covers the panels added here. The three
 * Show methods only toggle the visibility of the header and the two strips.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JaldeMex.DtmGuiLibrary
{
    /// <summary>
    /// A DTM screen in the standard frame: a white header (company logo, device picture,
    /// description area and the three device labels), the body panel3, and bottom and status
    /// panels.
    /// </summary>
    public class StdDtmFormControl : DtmFormControl
    {
        protected Panel panel1;
        protected Panel panel3;
        protected Panel panelBottom;
        protected Panel panelStatus;
        protected PictureBox companyLogo;
        protected PictureBox devicePicture;
        protected PictureBox decriptionArea;
        protected Label labelDtmSpecificLine;
        protected Label labelDeviceDescription;
        protected Label labelDeviceNameAndType;

        public StdDtmFormControl()
            : this(null)
        {
        }

        public StdDtmFormControl(IRuntime runtime)
            : base(runtime)
        {
            panel1 = new Panel { Dock = DockStyle.Top, Height = 68, BackColor = Color.White, Name = "panel1" };
            panel3 = new Panel { Dock = DockStyle.Fill, Name = "panel3" };
            panelBottom = new Panel { Dock = DockStyle.Bottom, Height = 8, Name = "panelBottom" };
            panelStatus = new Panel { Dock = DockStyle.Bottom, Height = 8, Name = "panelStatus" };
            devicePicture = new PictureBox { Dock = DockStyle.Left, Width = 68, SizeMode = PictureBoxSizeMode.Zoom };
            companyLogo = new PictureBox { Dock = DockStyle.Right, Width = 68, SizeMode = PictureBoxSizeMode.Zoom };
            decriptionArea = new PictureBox { Dock = DockStyle.Fill, BackColor = Color.White };
            // Bold copy of the control's own font, so the name and type line stands out from the
            // other two labels.
            labelDeviceNameAndType = new Label { Dock = DockStyle.Top, Height = 22, Font = new Font(Font, FontStyle.Bold) };
            labelDeviceDescription = new Label { Dock = DockStyle.Top, Height = 20 };
            labelDtmSpecificLine = new Label { Dock = DockStyle.Top, Height = 20 };
            // WinForms docks the last-added control first, so labelDeviceNameAndType ends up on
            // top, then the description, then the DTM-specific line.
            decriptionArea.Controls.Add(labelDtmSpecificLine);
            decriptionArea.Controls.Add(labelDeviceDescription);
            decriptionArea.Controls.Add(labelDeviceNameAndType);
            panel1.Controls.Add(decriptionArea);
            panel1.Controls.Add(companyLogo);
            panel1.Controls.Add(devicePicture);
            // Reverse order again: panel1 takes the top edge, panelBottom the very bottom with
            // panelStatus above it, and panel3 fills what remains.
            Controls.Add(panel3);
            Controls.Add(panelStatus);
            Controls.Add(panelBottom);
            Controls.Add(panel1);
        }

        /// <summary>
        /// Hiding a docked panel gives its space to panel3.
        /// </summary>
        public void ShowTopPanel(bool show)
        {
            panel1.Visible = show;
        }

        public void ShowBottomPanel(bool show)
        {
            panelBottom.Visible = show;
        }

        public void ShowStatusPanel(bool show)
        {
            panelStatus.Visible = show;
        }
    }
}
