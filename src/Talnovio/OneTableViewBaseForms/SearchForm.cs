/*
 * Shows a dialog for picking a visible, titled grid column and entering a value to search for in
 * it. With the grid constructor, each edit of the value and each click on the search button calls
 * FormManager.simpleSearch on that grid. With the context constructor nothing is searched here,
 * and the caller reads back the value, column and position. The combo box list and numColumnInGrid
 * are filled together, so a combo position maps to a grid column index. resultPosition is the
 * start position passed to the search: it is reset to zero on a new search and raised by one on
 * Next.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talnovio.OneTableViewBaseForms
{
    public class SearchForm : Form
    {
        #region grid info для построения формы поиска
        /// <summary>
        /// Grid columns the combo box is built from; only fillComboBox reads them.
        /// </summary>
        DataGridViewColumnCollection columns;
        /// <summary>
        /// Grid column index for each combo item, at the same position. For example, if column 0
        /// has no header, 1 is shown, 2 is hidden and 3 is shown, the items are headers 1 and 3 and
        /// this holds [1, 3].
        /// </summary>
        List<int> numColumnInGrid = new List<int>(  ) ;
        #endregion

        #region типы состояний в которых может находиться SearchForm
        public enum SearchFormStates { CONTEXT, FROMMENU, FOR_ANY_KEY }
        #endregion

        #region реально поддерживаемые состояния. В основном они получаются инициализацией переменных состояния из конструктора 
        /// <summary>
        /// Chooses which control gets focus when the form is activated.
        /// </summary>
        SearchFormStates regim;
        /// <summary>
        /// Live search runs only while this is FOR_ANY_KEY.
        /// </summary>
        SearchFormStates regimForTextChange;
        #endregion

        /// <summary>
        /// DataGridView in wich are results of searched info
        /// </summary>
        DataGridView DbGrid;

        /// <summary>
        /// менеджер окна
        /// </summary>
        FormManager formManager;

        #region вспомогательные поля
        /// <summary>
        /// number position from wich it need to begin search
        /// </summary>
        int resultPosition;
        #endregion

        #region Методы заполнения формы информацией

        /// <summary>
        /// заполняет форму фильтрации возможными для фильтрации колонками и т.д.
        /// </summary>
        /// <param name="numActiveItem">код колонки активной в текущий момент</param>
        private void fillComboBox( int numActiveItem )
        {
            for ( int i = 0 ; i < this.columns.Count ; ++i )
            {
                string curColHeaderText = this.columns[ i ].HeaderText;
                // Only visible columns with a non-empty header are offered, so combo positions and
                // grid indexes can differ.
                if ( curColHeaderText != null && curColHeaderText.Length > 0 && this.columns[i].Visible )
                {
                    columnNameCmbBox.Items.Add( curColHeaderText );
                    this.numColumnInGrid.Add( i );                    
                }
            }
            // A negative number, or a column that was not offered, selects the first item instead.
            if ( numActiveItem < 0 || this.numColumnInGrid.IndexOf( numActiveItem ) < 0 )
            {
                columnNameCmbBox.SelectedIndex = 0;
            }
            else
            {
                // The grid index is turned back into its combo position through the same list.
                columnNameCmbBox.SelectedIndex = this.numColumnInGrid.IndexOf( numActiveItem );
            }
        }

        #endregion


        #region Методы получения результирующих параметров формы
        /// <summary>
        /// возвращает значение введенное в текст бокс
        /// </summary>
        public string getSearchValue()
        {
            return this.valueTxtBox.Text;
        }
        /// <summary>
        /// возвращает номер колонки по которой будет выполняться поиск
        /// </summary>
        public int getNumSelectedColumn()
        {
            // Translates the combo selection back to the grid column index.
            return numColumnInGrid[ columnNameCmbBox.SelectedIndex ];
        }

        /// <summary>
        /// позиция для результатов поиска
        /// </summary>
        public int ResultPosition()
        {
            return this.resultPosition;
        }

        #endregion

        private System.ComponentModel.IContainer components = null;


        #region конструктор - поиск только в контексте формы (ctrl+F)
        public SearchForm( DataGridViewColumnCollection columns, int numColumnForSearch, SearchFormStates regim, int resultPosition )
        {
            // Must run before Init, because fillComboBox adds items to the combo box that
            // InitializeComponent creates.
            InitializeComponent();
            Init( columns, numColumnForSearch, regim, resultPosition );
        }

        private void Init( DataGridViewColumnCollection columns, int numColumnForSearch, SearchFormStates regim, int resultPosition )
        {
            this.columns = columns;
            this.regim = regim;
            this.regimForTextChange = regim;
            fillComboBox( numColumnForSearch );
            // A manager for this form; the grid constructor then replaces it with the caller's.
            this.formManager = new FormManager( this );
            this.resultPosition = resultPosition;
        }
        #endregion


        #region конструктор - поиск в гриде
        /// <summary>
        /// создает экземпляр класса поиска с заданными параметрами
        /// </summary>
        /// <param name="formManager">менджер формы </param>
        /// <param name="dbGrid">грид по которому проводится поиск</param>
        /// <param name="columns">наличие колонок в гриде</param>
        /// <param name="numColumnForSearch">номер коллонки в которой в данный момент активен курсор</param>
        /// <param name="regim">режим только для контектного поиска? или для любого случая</param>
        /// <param name="resultPosition">позиция для результатов поиска</param>
        public SearchForm( FormManager formManager, DataGridView dbGrid, DataGridViewColumnCollection columns, int numColumnForSearch, SearchFormStates regim, int resultPosition )
        {
            InitializeComponent();
            Init( columns, numColumnForSearch, regim, resultPosition );
            // Overrides the FormManager created in Init, so searches go through the caller's
            // manager.
            this.formManager = formManager;
            // Only the grid constructor enables live search. The context constructor has no grid
            // to search, so typing there never searches, whatever mode was passed; its caller
            // searches with the value the dialog returns.
            regimForTextChange = SearchFormStates.FOR_ANY_KEY;
            DbGrid = dbGrid;
        }
        #endregion

        #region обработчики событий окна

        private void SearchForm_Activated( object sender, EventArgs e )
        {
            // In CONTEXT mode the value box is focused, so the user can type at once; in other
            // modes the column must be chosen first.
            if ( regim == SearchFormStates.CONTEXT )
            {
                this.valueTxtBox.Focus();
            }
            else
            {
                columnNameCmbBox.Focus();
            }
        }

        /// <summary>
        /// Attached to both the combo box and the value box. Escape closes the form; Enter moves
        /// focus from the column list to the value box and from there to the search button.
        /// </summary>
        private void SearchForm_KeyDown( object sender, KeyEventArgs e )
        {
            if ( e.KeyCode == Keys.Escape )
            {
                this.Close();
            }
            else if ( e.KeyCode == Keys.Return )
            {
                string curName = ( ( Control )sender ).Name;
                if ( curName == valueTxtBox.Name )
                {
                    searchBtn.Focus();
                }
                else if ( curName == columnNameCmbBox.Name )
                {
                    this.valueTxtBox.Focus();
                }
            }

        }

        private void btnNextSearch_Click( object sender, EventArgs e )
        {
            // The next search starts one position further, moving past the last match.
            resultPosition++;
        }

        private void searchBtn_Click( object sender, EventArgs e )
        {
            // A new search starts over from position zero.
            resultPosition = 0;
            searchAction();
        }

        private void valueTxtBox_TextChanged( object sender, EventArgs e )
        {
            // Each edit of the value runs a search, so the grid follows the text as it is typed.
            searchAction();
        }

        private void searchAction()
        {
            // Does nothing without live search, without a grid or with an empty value; clearing
            // the box leaves the last result in place.
            if ( regimForTextChange == SearchFormStates.FOR_ANY_KEY && DbGrid != null )
            {
                string curSearcgStr = valueTxtBox.Text;
                if ( !string.IsNullOrEmpty( curSearcgStr ) )
                {
                    int curNumSelectedColumn = this.getNumSelectedColumn();
                    int curRestultPosition = this.ResultPosition();
                    formManager.simpleSearch( DbGrid, curSearcgStr, curNumSelectedColumn, curRestultPosition );
                }
            }
        }
        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Components

        Panel buttonsPanel;
        GroupBox currColumnNameGrBox;
        ComboBox columnNameCmbBox;
        GroupBox valueGrBox;
        TextBox valueTxtBox;
        Button searchBtn;
        Button cancelBtn;
        Button btnNextSearch;

        #endregion

        #region инициализация компонентов формы

        /// <summary>
        /// Search, Next and Cancel carry a DialogResult, so clicking them also closes a modal
        /// dialog with OK or Cancel. searchBtn runs its Click handler as well, which searches
        /// before the dialog closes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SearchForm ) );
            this.buttonsPanel = new System.Windows.Forms.Panel();
            this.btnNextSearch = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.searchBtn = new System.Windows.Forms.Button();
            this.currColumnNameGrBox = new System.Windows.Forms.GroupBox();
            this.columnNameCmbBox = new System.Windows.Forms.ComboBox();
            this.valueGrBox = new System.Windows.Forms.GroupBox();
            this.valueTxtBox = new System.Windows.Forms.TextBox();
            this.buttonsPanel.SuspendLayout();
            this.currColumnNameGrBox.SuspendLayout();
            this.valueGrBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buttonsPanel.Controls.Add( this.btnNextSearch );
            this.buttonsPanel.Controls.Add( this.cancelBtn );
            this.buttonsPanel.Controls.Add( this.searchBtn );
            this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonsPanel.Location = new System.Drawing.Point( 0, 82 );
            this.buttonsPanel.Name = "buttonsPanel";
            this.buttonsPanel.Size = new System.Drawing.Size( 327, 30 );
            this.buttonsPanel.TabIndex = 0;
            // 
            // btnNextSearch
            // 
            this.btnNextSearch.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnNextSearch.Location = new System.Drawing.Point( 199, 1 );
            this.btnNextSearch.Name = "btnNextSearch";
            this.btnNextSearch.Size = new System.Drawing.Size( 97, 23 );
            this.btnNextSearch.TabIndex = 2;
            this.btnNextSearch.Text = "Следующий [F3]";
            this.btnNextSearch.UseVisualStyleBackColor = true;
            this.btnNextSearch.Visible = false;
            this.btnNextSearch.Click += new System.EventHandler( this.btnNextSearch_Click );
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point( 176, 1 );
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size( 138, 23 );
            this.cancelBtn.TabIndex = 1;
            this.cancelBtn.Text = "Отменить";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // searchBtn
            // 
            this.searchBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.searchBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.searchBtn.Location = new System.Drawing.Point( 11, 1 );
            this.searchBtn.Name = "searchBtn";
            this.searchBtn.Size = new System.Drawing.Size( 159, 23 );
            this.searchBtn.TabIndex = 0;
            this.searchBtn.Text = "Искать! (продолжить -  [F3])";
            this.searchBtn.UseVisualStyleBackColor = true;
            this.searchBtn.Click += new System.EventHandler( this.searchBtn_Click );
            // 
            // currColumnNameGrBox
            // 
            this.currColumnNameGrBox.Controls.Add( this.columnNameCmbBox );
            this.currColumnNameGrBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.currColumnNameGrBox.Location = new System.Drawing.Point( 0, 0 );
            this.currColumnNameGrBox.Name = "currColumnNameGrBox";
            this.currColumnNameGrBox.Size = new System.Drawing.Size( 327, 42 );
            this.currColumnNameGrBox.TabIndex = 1;
            this.currColumnNameGrBox.TabStop = false;
            this.currColumnNameGrBox.Text = "поиск в столбце";
            // 
            // columnNameCmbBox
            // 
            this.columnNameCmbBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnNameCmbBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.columnNameCmbBox.FormattingEnabled = true;
            this.columnNameCmbBox.Location = new System.Drawing.Point( 3, 16 );
            this.columnNameCmbBox.Name = "columnNameCmbBox";
            this.columnNameCmbBox.Size = new System.Drawing.Size( 321, 21 );
            this.columnNameCmbBox.TabIndex = 0;
            this.columnNameCmbBox.KeyDown += new System.Windows.Forms.KeyEventHandler( this.SearchForm_KeyDown );
            // 
            // valueGrBox
            // 
            this.valueGrBox.Controls.Add( this.valueTxtBox );
            this.valueGrBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueGrBox.Location = new System.Drawing.Point( 0, 42 );
            this.valueGrBox.Name = "valueGrBox";
            this.valueGrBox.Size = new System.Drawing.Size( 327, 40 );
            this.valueGrBox.TabIndex = 2;
            this.valueGrBox.TabStop = false;
            this.valueGrBox.Text = "значения";
            // 
            // valueTxtBox
            // 
            this.valueTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueTxtBox.Location = new System.Drawing.Point( 3, 16 );
            this.valueTxtBox.Name = "valueTxtBox";
            this.valueTxtBox.Size = new System.Drawing.Size( 321, 20 );
            this.valueTxtBox.TabIndex = 0;
            this.valueTxtBox.TextChanged += new System.EventHandler( this.valueTxtBox_TextChanged );
            this.valueTxtBox.KeyDown += new System.Windows.Forms.KeyEventHandler( this.SearchForm_KeyDown );
            // 
            // SearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 327, 112 );
            this.Controls.Add( this.valueGrBox );
            this.Controls.Add( this.currColumnNameGrBox );
            this.Controls.Add( this.buttonsPanel );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Поиск информации";
            this.Activated += new System.EventHandler( this.SearchForm_Activated );
            this.buttonsPanel.ResumeLayout( false );
            this.currColumnNameGrBox.ResumeLayout( false );
            this.valueGrBox.ResumeLayout( false );
            this.valueGrBox.PerformLayout(  );
            this.ResumeLayout( false );
        }
        #endregion

    }

}
