using System;
namespace Talnovio.Archiving
{
    partial class ArchivingForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.Button SaveBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox PathTxtBox;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton rbtnWorkDataBase;
        private System.Windows.Forms.RadioButton rbtnCopyDataBase;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SaveBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.PathTxtBox = new System.Windows.Forms.TextBox();
            this.rbtnWorkDataBase = new System.Windows.Forms.RadioButton();
            this.rbtnCopyDataBase = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // SaveBtn
            // 
            this.SaveBtn.Location = new System.Drawing.Point(264, 66);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(113, 28);
            this.SaveBtn.TabIndex = 5;
            this.SaveBtn.Text = "Сохранить";
            this.SaveBtn.UseVisualStyleBackColor = true;
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(14, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(244, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Сохранить архив с базами данных в ";
            // 
            // PathTxtBox
            // 
            this.PathTxtBox.Enabled = false;
            this.PathTxtBox.Location = new System.Drawing.Point(264, 14);
            this.PathTxtBox.Name = "PathTxtBox";
            this.PathTxtBox.Size = new System.Drawing.Size(348, 20);
            this.PathTxtBox.TabIndex = 3;
            // 
            // rbtnWorkDataBase
            // 
            this.rbtnWorkDataBase.AutoSize = true;
            this.rbtnWorkDataBase.Checked = true;
            this.rbtnWorkDataBase.Location = new System.Drawing.Point(17, 45);
            this.rbtnWorkDataBase.Name = "rbtnWorkDataBase";
            this.rbtnWorkDataBase.Size = new System.Drawing.Size(198, 17);
            this.rbtnWorkDataBase.TabIndex = 6;
            this.rbtnWorkDataBase.TabStop = true;
            this.rbtnWorkDataBase.Text = "архив создавать из рабочей базы";
            this.rbtnWorkDataBase.UseVisualStyleBackColor = true;
            // 
            // rbtnCopyDataBase
            // 
            this.rbtnCopyDataBase.AutoSize = true;
            this.rbtnCopyDataBase.Location = new System.Drawing.Point(235, 45);
            this.rbtnCopyDataBase.Name = "rbtnCopyDataBase";
            this.rbtnCopyDataBase.Size = new System.Drawing.Size(377, 17);
            this.rbtnCopyDataBase.TabIndex = 7;
            this.rbtnCopyDataBase.Text = "сначала создать копию рабочей базы, а потом поместить ее в архив";
            this.rbtnCopyDataBase.UseVisualStyleBackColor = true;
            // 
            // ArchivingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 96);
            this.Controls.Add(this.rbtnCopyDataBase);
            this.Controls.Add(this.rbtnWorkDataBase);
            this.Controls.Add(this.SaveBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PathTxtBox);
            this.Name = "ArchivingForm";
            this.Text = "Создание архива рабочих баз данных";
            this.Shown += new System.EventHandler(this.ArchivingForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
