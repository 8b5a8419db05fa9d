namespace Talnovio.WC.Kategory
{
	partial class KategoryForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
			buttonsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(splitter)).BeginInit();
			splitter.SuspendLayout();
			SuspendLayout();
			// 
			// buttonsPanel
			// 
			buttonsPanel.Location = new System.Drawing.Point(0, 351);
			buttonsPanel.Size = new System.Drawing.Size(764, 65);
			// 
			// splitter
			// 
			splitter.Size = new System.Drawing.Size(764, 306);
			// 
			// closeBtn
			// 
			closeBtn.Location = new System.Drawing.Point(696, 8);
			// 
			// KategoryForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(764, 416);
			Name = "KategoryForm";
			Text = "Категорії працівника";
			buttonsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(splitter)).EndInit();
			splitter.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
