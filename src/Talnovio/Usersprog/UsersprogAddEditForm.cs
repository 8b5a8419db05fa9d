/*
 * Presents a dialog for one row of a data model through five labelled text boxes laid out in
 * InitializeComponent. The model-taking constructor builds the controls, runs the base row setup,
 * fills link arrays from the database and then binds the boxes to the row, in that order. The
 * parameterless constructor only builds the controls.
 */
using System;
using System.Windows.Forms;
using Talnovio.ManagerCoordination;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.Usersprog
{
    /// <summary>
    /// Dialog for adding or editing one row of the model's table: login, password, role, full name
    /// and unique number.
    /// </summary>
    public class UsersprogAddEditForm : forOneTableAddEditBaseForm
    {
        /// <summary>
        /// Text boxes hold the row's values; each label sits to the left of its box, the labels at
        /// x 13 and the boxes at x 127.
        /// </summary>
        private TextBox passwTxtBox;
        private TextBox loginTxtBox;
        private Label passwLbl;
        private Label loginLbl;
        private TextBox user_idTxtBox;
        private Label user_idLbl;
        private TextBox fioTxtBox;
        private TextBox rolenameTxtBox;
        private Label fioLbl;
        private Label rolenameLbl;
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Builds the controls only; no row is loaded or bound.
        /// </summary>
        public UsersprogAddEditForm()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Hands the model, row index and coordination system to the base before this class's own
        /// controls exist.
        /// </summary>
        public UsersprogAddEditForm(DataModel dm, Int32 activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the text boxes have to exist before they
            // are bound to activeRow.
            setFillingAddEditingProperies(activeRow);
        }

        protected override void setFillingAddEditingProperies(int activeRow)
        {
            base.setFillingAddEditingProperies(activeRow);            
            // Links are filled before the controls are bound to the row.
            fillArrayLinks();
            setBidingComponentsWithRow(activeRow);
        }        
        protected override void fillArrayLinks()
        {
            fillArrayLinksFromDB(this);
        }
        /// <summary>
        /// Disposes components only when disposing is true; components is never assigned in this
        /// class, so the null check keeps the call from failing.
        /// </summary>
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
            this.passwTxtBox = new System.Windows.Forms.TextBox();
            this.loginTxtBox = new System.Windows.Forms.TextBox();
            this.passwLbl = new System.Windows.Forms.Label();
            this.loginLbl = new System.Windows.Forms.Label();
            this.fioTxtBox = new System.Windows.Forms.TextBox();
            this.rolenameTxtBox = new System.Windows.Forms.TextBox();
            this.fioLbl = new System.Windows.Forms.Label();
            this.rolenameLbl = new System.Windows.Forms.Label();
            this.user_idTxtBox = new System.Windows.Forms.TextBox();
            this.user_idLbl = new System.Windows.Forms.Label();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Location = new System.Drawing.Point(0, 177);
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.user_idTxtBox);
            this.dataPanel.Controls.Add(this.user_idLbl);
            this.dataPanel.Controls.Add(this.fioTxtBox);
            this.dataPanel.Controls.Add(this.rolenameTxtBox);
            this.dataPanel.Controls.Add(this.fioLbl);
            this.dataPanel.Controls.Add(this.rolenameLbl);
            this.dataPanel.Controls.Add(this.passwTxtBox);
            this.dataPanel.Controls.Add(this.loginTxtBox);
            this.dataPanel.Controls.Add(this.passwLbl);
            this.dataPanel.Controls.Add(this.loginLbl);
            this.dataPanel.Size = new System.Drawing.Size(544, 240);
            // 
            // passwTxtBox
            // 
            this.passwTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.passwTxtBox.Location = new System.Drawing.Point(127, 39);
            this.passwTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.passwTxtBox.Name = "passwTxtBox";
            this.passwTxtBox.Size = new System.Drawing.Size(157, 24);
            this.passwTxtBox.TabIndex = 7;
            // 
            // loginTxtBox
            // 
            this.loginTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.loginTxtBox.Location = new System.Drawing.Point(127, 5);
            this.loginTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.loginTxtBox.Name = "loginTxtBox";
            this.loginTxtBox.Size = new System.Drawing.Size(157, 24);
            this.loginTxtBox.TabIndex = 6;
            // 
            // passwLbl
            // 
            this.passwLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.passwLbl.AutoSize = true;
            this.passwLbl.Location = new System.Drawing.Point(13, 43);
            this.passwLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.passwLbl.Name = "passwLbl";
            this.passwLbl.Size = new System.Drawing.Size(61, 18);
            this.passwLbl.TabIndex = 5;
            this.passwLbl.Text = "Пароль";
            // 
            // loginLbl
            // 
            this.loginLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.loginLbl.AutoSize = true;
            this.loginLbl.Location = new System.Drawing.Point(13, 9);
            this.loginLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.loginLbl.Name = "loginLbl";
            this.loginLbl.Size = new System.Drawing.Size(50, 18);
            this.loginLbl.TabIndex = 4;
            this.loginLbl.Text = "Логин";
            // 
            // fioTxtBox
            // 
            this.fioTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.fioTxtBox.Location = new System.Drawing.Point(127, 108);
            this.fioTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.fioTxtBox.Name = "fioTxtBox";
            this.fioTxtBox.Size = new System.Drawing.Size(386, 24);
            this.fioTxtBox.TabIndex = 11;
            // 
            // rolenameTxtBox
            // 
            this.rolenameTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.rolenameTxtBox.Location = new System.Drawing.Point(127, 74);
            this.rolenameTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.rolenameTxtBox.Name = "rolenameTxtBox";
            this.rolenameTxtBox.Size = new System.Drawing.Size(157, 24);
            this.rolenameTxtBox.TabIndex = 10;
            // 
            // fioLbl
            // 
            this.fioLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.fioLbl.AutoSize = true;
            this.fioLbl.Location = new System.Drawing.Point(13, 112);
            this.fioLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.fioLbl.Name = "fioLbl";
            this.fioLbl.Size = new System.Drawing.Size(56, 18);
            this.fioLbl.TabIndex = 9;
            this.fioLbl.Text = "Ф.И.О.";
            // 
            // rolenameLbl
            // 
            this.rolenameLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.rolenameLbl.AutoSize = true;
            this.rolenameLbl.Location = new System.Drawing.Point(13, 78);
            this.rolenameLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.rolenameLbl.Name = "rolenameLbl";
            this.rolenameLbl.Size = new System.Drawing.Size(44, 18);
            this.rolenameLbl.TabIndex = 8;
            this.rolenameLbl.Text = "Роль";
            // 
            // user_idTxtBox
            // 
            this.user_idTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.user_idTxtBox.Location = new System.Drawing.Point(127, 141);
            this.user_idTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.user_idTxtBox.Name = "user_idTxtBox";
            this.user_idTxtBox.Size = new System.Drawing.Size(68, 24);
            this.user_idTxtBox.TabIndex = 13;
            // 
            // user_idLbl
            // 
            this.user_idLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.user_idLbl.AutoSize = true;
            this.user_idLbl.Location = new System.Drawing.Point(13, 145);
            this.user_idLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.user_idLbl.Name = "user_idLbl";
            this.user_idLbl.Size = new System.Drawing.Size(113, 18);
            this.user_idLbl.TabIndex = 12;
            this.user_idLbl.Text = "Уникальный №";
            // 
            // UsersprogAddEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 240);
            this.Name = "UsersprogAddEditForm";
            this.Text = "Пользователи : Редактирование";
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
