using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;

namespace Talnovio.WC.Typeesv
{
    /// <summary>
    /// Конкретная форма "Виды Ед.Соц.Взноса"
    /// </summary>
    public class TypeesvForm : forOneTableViewBaseForm
    {
        //Таблица видов Ед.Соц.Взноса
        public static String TABLENAME = "TYPEESV";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region конструкторы
        /// <summary>
        /// Builds the layout only; no data model is attached.
        /// </summary>
        public TypeesvForm()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// конструктор формы списка документов (как с доп.окном так и без него)
        /// </summary>
        /// <param name="model">модель вида документа</param>
        /// <param name="state">режим вызова (с доп.окном, без него)</param>
        public TypeesvForm(DataModels.DataModel model, FormStates state,
                            IManagerCoordinationSystem manCoordinationSys) :
            base(model, state, manCoordinationSys)
        {
            // Controls are created here, before the state change below rearranges the layout.
            InitializeComponent();

            //Код ниже нужен для устранения неоперделенности этого макета при вызове из меню
            //т.к. используется общий класс для вызова нусного макета
            //Установка сразу правильного макета экранной формы через смену состояния
            formManager.changeState(FormManagerStates.FILTRED);
        }
        #endregion
        /// <summary>
        /// Создание фильтра для этой формы
        /// </summary>
        protected override Form createFilterForm(DataModel dm, DataGridView dgv, IManagerCoordinationSystem mcs)
        {
            // The new filter model wraps the one currently held by the SQL texts and is set on dm
            // before the filter form is built from dm, so the form works against it.
            FilterModel filterModel = new DefaultGridFilterModel(dm.getSqlTxts().getCurrentFilterModel());
            dm.setFilterModel(filterModel);

            return new DefaultFilterForm(dm, dgv, mcs);
        }
        #region функции создания окна
        /// <summary>
        /// Returns null for any table other than TYPEESV; callers must check for null.
        /// </summary>
        public static IforOneTableViewBaseForm createWindow(
                                        CreatedWindowParam param)
        {
            // String == compares ordinally and case-sensitively, so "typeesv" does not match.
            if (param.nameTable == TABLENAME)
            {
                SqlTxts sqlSelectTexts =
                new TypeesvSqlTxts(param.manCoordSys.getManagerConnectionSystem(),
                    param.nameTable);
                // autorisationSys is passed by ref, so DataModel may replace the value stored in
                // param.
                var dataModel = new DataModels.DataModel(param.nameTable, sqlSelectTexts,
                    param.connection, ref param.autorisationSys);
                return new TypeesvForm(dataModel, param.formStates, param.manCoordSys);
            }
            else
                return null;
        }
        
        #endregion
        /// <summary>
        /// Создает эоземпляр класса конеретной формы редактирования
        /// </summary>
        protected override forOneTableAddEditBaseForm createAddForm(DataModel dataModel, Int32 numRow)
        {
            // numRow goes through as the active row; the edit form binds to it while being
            // constructed.
            return new TypeesvAddEditForm(dataModel, numRow, managerCoordinationSystem);
        }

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
            this.buttonsPanel.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // TypeesvForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 562);
            this.Name = "TypeesvForm";
            this.Text = "Виды Ед.Соц.Взноса";
            this.buttonsPanel.ResumeLayout(false);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



    }
}
