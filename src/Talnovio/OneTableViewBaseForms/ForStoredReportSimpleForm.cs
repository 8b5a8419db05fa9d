/*
 * Both constructors call InitializeComponent after the base constructor has run, so these fixed
 * sizes and positions replace the inherited layout of buttonsPanel, dataPanel, okBtn and
 * cancelBtn.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;

namespace Talnovio.OneTableViewBaseForms
{
    /// <summary>
    /// Edit form for stored reports. It only resizes and repositions the inherited button and data
    /// panels.
    /// </summary>
    public class ForStoredReportSimpleForm : forOneTableAddEditBaseForm
    {
       private IContainer components = null;

        public ForStoredReportSimpleForm()
        {
            // Applies the same layout without passing a data model to the base.
            InitializeComponent();
        }

        /// <summary>
        /// This overload builds the form from a data model and applies the designer layout.
        /// </summary>
        public ForStoredReportSimpleForm( DataModel dm, int activeRow, IManagerCoordinationSystem manCoordinationSys )
            : base( dm, activeRow, manCoordinationSys )
		{
			// The inherited panels and buttons already exist here, because the base constructor
			// runs first.
			InitializeComponent();
			
		}

      protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
          // Base disposal runs last, after this form's own components.
          base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The button panel sits at 416 and is 63 high, ending at 479, the same height as dataPanel
        /// and the client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 416);
            this.buttonsPanel.Size = new System.Drawing.Size(906, 63);
            // 
            // dataPanel
            // 
            this.dataPanel.Size = new System.Drawing.Size(906, 479);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(626, 18);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(762, 18);
            // 
            // ForStoredReportSimpleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 479);
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.Name = "ForStoredReportSimpleForm";
            this.Text = "ForStoredReportSimpleForm";
            this.buttonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
