/*
 * Lets a user free a juridical-letter number. On the button click, the form reads a number from
 * its text box and checks three things in order: no letter in juridicalletters uses it, a row for
 * it exists in juridicalletters_code, and that row's state is nonzero. If all three hold, it
 * resets the state to 0. The connection must be given through getConnect before the click, and
 * every helper receives it; the three lookups go through DataModel.configReaderForScalar, while
 * the update opens, commits and closes the connection itself. Most outcomes show a message box,
 * and the form closes after any click.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;

namespace Talnovio.freeNumberJuridicalLetters
{
    /// <summary>
    /// Declares no members; all behaviour lives in the form below.
    /// </summary>
    public class freeNJuridicalLetters
    {
    }
    public class freeNJuridicalLettersForm : Form
    {
        /// <summary>
        /// Shared by every query helper; it stays null until getConnect is called.
        /// </summary>
        private FbConnection connect;

        public freeNJuridicalLettersForm()
        {

            InitializeComponent();
        }
        /// <summary>
        /// Keeps the caller's connection object; the form never assigns a new connection back
        /// through the ref.
        /// </summary>
        public void getConnect(ref FbConnection con)
        {
            this.connect = con;
        }
        private void freeNJuridallettersBtn_Click(object sender, EventArgs e)
        {
            bool found = isFreeNJuridicalLetters(connect, nJuridallettersTxtBox.Text);
            // A false result means a letter already uses the number, so its status must stay as it
            // is.
            if (!found)
            {
                MessageBox.Show("Обращения по № " + nJuridallettersTxtBox.Text + " существует, изменить статус номера НЕ ВОЗМОЖНО!!!");
            }
            else if (!isCreateNJuridicalLettersCode(connect, nJuridallettersTxtBox.Text))
            {
                // Reached only when a code row exists, since that helper returns false on a match.
                // A nonzero state, including -1, leads to the update; state 0 already counts as
                // free, so no message is shown.
                int state = getStatusNJuridicalLettersCode(connect, nJuridallettersTxtBox.Text);
                if (state != 0)
                {
                    // The lookups take the raw text, but the update needs it parsed to int.
                    bool done = setFreeNJuridicalLettersCode(connect, int.Parse(nJuridallettersTxtBox.Text));
                    if (done)
                        MessageBox.Show(" № " + nJuridallettersTxtBox.Text + " освобожден!!!");
                    else
                        MessageBox.Show(" № " + nJuridallettersTxtBox.Text + " освободить НЕ УДАЛОСЬ!!!");
                }
            }
            else
            {
                // Here no juridicalletters_code row matched the number.
                MessageBox.Show("Обращения по № " + nJuridallettersTxtBox.Text+ " Не существует!");
            }           
            
            // Runs after every branch, so one form instance handles a single attempt.
            this.Close();
        }

        private bool setFreeNJuridicalLettersCode(FbConnection connect, int number)
        {
            bool state = true;
            StringBuilder sqlTxt = new StringBuilder();
            // STATE is bound as VARCHAR text "0" below, while number is bound as INTEGER.
            sqlTxt.Append(" update juridicalletters_code jlcode set jlcode.state=@STATE where jlcode.number = @number");

            FbCommand comm = new FbCommand();
            // Opened here and closed in finally, unlike the lookups, which receive the connection
            // as it is.
            connect.Open();
            FbTransaction fbTransaction = connect.BeginTransaction(System.Data.IsolationLevel.RepeatableRead);

            comm.Connection = connect;
            comm.Transaction = fbTransaction;
            comm.CommandText = sqlTxt.ToString();

            ParamValues p = new ParamValues();

            ParamValueInfo numberParam = new ParamValueInfo("INTEGER", 0, number.ToString());
            ParamValueInfo stateParam = new ParamValueInfo("VARCHAR", 1, "0");
            p.Add("STATE", stateParam);
            p.Add("number", numberParam);

            // Each ParamValues entry becomes an @-prefixed FbParameter whose type is mapped from
            // the stored type name, so the keys must match the @names in sqlTxt.
            foreach (var key in p.getKeys())
            {
                FbParameter param = comm.Parameters.Add(new FbParameter("@" + key, DefaultSqlTxts.getTypeFromString(p[key].Type.Name)));
                param.Value = p[key].Value;
            }
            try
            {
                comm.ExecuteNonQuery();
                fbTransaction.Commit();
            }
            catch (Exception)
            {
                // Any failure in the update or the commit rolls back and reports false; the
                // exception is not passed on.
                fbTransaction.Rollback();
                state = false;                
            }
            finally
            {
                connect.Close();
            }
            return state;
        }
        /// <summary>
        /// Возвращает статус выбранного номера из juridicalletters_code
        /// </summary>
        /// <param name="connect">Ссылка на открытое соединение с базой</param>
        /// <param name="numberin">выбранный входящий № обращения</param>
        /// <returns>(int)</returns>
        private static int getStatusNJuridicalLettersCode(FbConnection connect, string numberin)
        {
            int state = 0;
            StringBuilder sqlTxt = new StringBuilder();
            sqlTxt.Append("select jl_c.state from juridicalletters_code jl_c where jl_c.number=@number");
            ParamValues p = new ParamValues();
            ParamValueInfo numberParam = new ParamValueInfo("INTEGER", 0, numberin);
            p.Add("number", numberParam);
            string countStr;
            DataModel.configReaderForScalar(connect, sqlTxt.ToString(), ref p, out countStr);
            // Example: a scalar of "2" gives 2, no row gives empty text and -1, and text that does
            // not parse leaves TryParse's 0, the same as a free state.
            if (!String.IsNullOrEmpty(countStr))
            {
                int.TryParse(countStr, out state);
            }
            else
            {
                state = -1;
            }
            return state;
        }
        /// <summary>
        /// Проверяет наличие обращения по входящему номеру
        /// </summary>
        /// <param name="connect">Ссылка на открытое соединение с базой</param>
        /// <param name="numberin">выбранный входящий № обращения</param>
        /// <returns>Если 0, то входящий номер свободен и true</returns>
        private static bool isFreeNJuridicalLetters(FbConnection connect, string numberin)
        {
            bool freeState = true;
            StringBuilder sqlTxt = new StringBuilder();
            sqlTxt.Append("select jl.numberin from juridicalletters jl where jl.numberin = @numberin");
            ParamValues p = new ParamValues();
            ParamValueInfo numberParam = new ParamValueInfo("INTEGER", 0, numberin);
            p.Add("numberin", numberParam);
            int count = 0;
            string countStr;
            DataModel.configReaderForScalar(connect, sqlTxt.ToString(), ref p, out countStr);
            // The scalar is the matched numberin itself, not a count: entering 15 with a matching
            // letter returns "15", which parses to 15 > 0, so the number is taken. A match is
            // recognized only when it parses above zero.
            if (!String.IsNullOrEmpty(countStr))
            {
                int.TryParse(countStr, out count);
                if (count > 0) freeState = false;
            }

            return freeState;
        }
        /// <summary>
        /// Проверяет создан ли в БД входящий №
        /// </summary>
        /// <param name="connect">Ссылка на открытое соединение с базой</param>
        /// <param name="numberin">выбранный входящий № обращения</param>
        private static bool isCreateNJuridicalLettersCode(FbConnection connect, string numberin)
        {
            // true means no code row was found and false means one exists; the click handler
            // relies on this sense.
            bool freeState = true;
            StringBuilder sqlTxt = new StringBuilder();
            sqlTxt.Append("select jl_c.number from juridicalletters_code jl_c where jl_c.number=@number");
            ParamValues p = new ParamValues();
            ParamValueInfo numberParam = new ParamValueInfo("INTEGER", 0, numberin);
            p.Add("number", numberParam);
            int count = 0;
            string countStr;
            DataModel.configReaderForScalar(connect, sqlTxt.ToString(), ref p, out countStr);
            if (!String.IsNullOrEmpty(countStr))
            {
                int.TryParse(countStr, out count);
                if (count > 0) freeState = false;
            }
            return freeState;
        }

        #region Designer generated code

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
            // Releases designer components only when disposing explicitly, then defers to Form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.nJuridallettersLbl = new System.Windows.Forms.Label();
            this.nJuridallettersTxtBox = new System.Windows.Forms.TextBox();
            this.freeNJuridallettersBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // nJuridallettersLbl
            // 
            this.nJuridallettersLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nJuridallettersLbl.AutoSize = true;
            this.nJuridallettersLbl.Location = new System.Drawing.Point(35, 9);
            this.nJuridallettersLbl.Name = "nJuridallettersLbl";
            this.nJuridallettersLbl.Size = new System.Drawing.Size(18, 13);
            this.nJuridallettersLbl.TabIndex = 0;
            this.nJuridallettersLbl.Text = "№";
            // 
            // nJuridallettersTxtBox
            // 
            this.nJuridallettersTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nJuridallettersTxtBox.Location = new System.Drawing.Point(59, 6);
            this.nJuridallettersTxtBox.Name = "nJuridallettersTxtBox";
            this.nJuridallettersTxtBox.Size = new System.Drawing.Size(129, 20);
            this.nJuridallettersTxtBox.TabIndex = 1;
            // 
            // freeNJuridallettersBtn
            // 
            this.freeNJuridallettersBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.freeNJuridallettersBtn.Location = new System.Drawing.Point(0, 34);
            this.freeNJuridallettersBtn.Name = "freeNJuridallettersBtn";
            this.freeNJuridallettersBtn.Size = new System.Drawing.Size(247, 23);
            this.freeNJuridallettersBtn.TabIndex = 2;
            this.freeNJuridallettersBtn.Text = "Освободить №";
            this.freeNJuridallettersBtn.UseVisualStyleBackColor = true;
            this.freeNJuridallettersBtn.Click += new System.EventHandler(this.freeNJuridallettersBtn_Click);
            // 
            // freeNJuridicalLettersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(247, 57);
            this.Controls.Add(this.freeNJuridallettersBtn);
            this.Controls.Add(this.nJuridallettersTxtBox);
            this.Controls.Add(this.nJuridallettersLbl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "freeNJuridicalLettersForm";
            this.Text = "Освободить № по Юр.лицам";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Created in InitializeComponent; the text box supplies the number for every query and
        /// message.
        /// </summary>
        private Label nJuridallettersLbl;
        private TextBox nJuridallettersTxtBox;
        private Button freeNJuridallettersBtn;


    }
}
