using System.ComponentModel;
using System.Windows.Forms;

namespace JaldeMex.DtmGuiLibrary
{
    /// <summary>
    /// A scan mode radio button whose second option can be enabled or disabled.
    /// </summary>
    public class dscRadioButtonSTIEScanMode : dscRadioButton
    {
        private bool isMultipointEnabled = true;

        public dscRadioButtonSTIEScanMode()
            : base()
        {
            InitializeComponent();
        }

        public dscRadioButtonSTIEScanMode(System.ComponentModel.IContainer container)
            : base(container)
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Enables or disables the second option of the radio button.
        /// </summary>
        public void EnableMultimode(bool enable)
        {
            // If radioButtons is null, only the flag is recorded. Index 1 is the second option, so
            // the list must hold at least two buttons.
            if (radioButtons != null)
            {
                radioButtons[1].Enabled = enable;
            }

            isMultipointEnabled = enable;           
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // dscRadioButtonSTIEScanMode
            // 
            this.ResumeLayout(false);
        }

                #endregion

        #region CONTROL MEMBERS

        private System.ComponentModel.IContainer components;

        #endregion
    }
}
