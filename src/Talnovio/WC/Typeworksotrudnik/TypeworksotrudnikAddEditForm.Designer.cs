using System.Windows.Forms;
namespace Talnovio.WC.Typeworksotrudnik
{
    partial class TypeworksotrudnikAddEditForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Код, автоматически созданный конструктором форм Windows

        private void InitializeComponent()
        {
            this.codetypeworksotrudnikLbl = new System.Windows.Forms.Label();
            this.nametypeworksotrudnikLbl = new System.Windows.Forms.Label();
            this.codetypeworksotrudnikTxtBox = new System.Windows.Forms.TextBox();
            this.nametypeworksotrudnikTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 66);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.nametypeworksotrudnikTxtBox);
            this.dataPanel.Controls.Add(this.codetypeworksotrudnikTxtBox);
            this.dataPanel.Controls.Add(this.nametypeworksotrudnikLbl);
            this.dataPanel.Controls.Add(this.codetypeworksotrudnikLbl);
            this.dataPanel.Size = new System.Drawing.Size(544, 129);
            // 
            // codetypeworksotrudnikLbl
            // 
            this.codetypeworksotrudnikLbl.AutoSize = true;
            this.codetypeworksotrudnikLbl.Location = new System.Drawing.Point(12, 9);
            this.codetypeworksotrudnikLbl.Name = "codetypeworksotrudnikLbl";
            this.codetypeworksotrudnikLbl.Size = new System.Drawing.Size(23, 18);
            this.codetypeworksotrudnikLbl.TabIndex = 0;
            this.codetypeworksotrudnikLbl.Text = "№";
            // 
            // nametypeworksotrudnikLbl
            // 
            this.nametypeworksotrudnikLbl.AutoSize = true;
            this.nametypeworksotrudnikLbl.Location = new System.Drawing.Point(12, 34);
            this.nametypeworksotrudnikLbl.Name = "nametypeworksotrudnikLbl";
            this.nametypeworksotrudnikLbl.Size = new System.Drawing.Size(111, 18);
            this.nametypeworksotrudnikLbl.TabIndex = 1;
            this.nametypeworksotrudnikLbl.Text = "Наименование";
            // 
            // codetypeworksotrudnikTxtBox
            // 
            this.codetypeworksotrudnikTxtBox.Location = new System.Drawing.Point(128, 6);
            this.codetypeworksotrudnikTxtBox.Name = "codetypeworksotrudnikTxtBox";
            this.codetypeworksotrudnikTxtBox.Size = new System.Drawing.Size(67, 24);
            this.codetypeworksotrudnikTxtBox.TabIndex = 2;
            // 
            // nametypeworksotrudnikTxtBox
            // 
            this.nametypeworksotrudnikTxtBox.Location = new System.Drawing.Point(128, 31);
            this.nametypeworksotrudnikTxtBox.Name = "nametypeworksotrudnikTxtBox";
            this.nametypeworksotrudnikTxtBox.Size = new System.Drawing.Size(385, 24);
            this.nametypeworksotrudnikTxtBox.TabIndex = 3;
            // 
            // TypeworksotrudnikAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 129);
            this.Name = "TypeworksotrudnikAddEditForm";
            this.Text = "Редактирование : Вид сотрудника";
            this.buttonsPanel.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private TextBox nametypeworksotrudnikTxtBox;
        private TextBox codetypeworksotrudnikTxtBox;
        private Label nametypeworksotrudnikLbl;
        private Label codetypeworksotrudnikLbl;
    }
}
