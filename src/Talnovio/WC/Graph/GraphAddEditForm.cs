/*
 * Edits one record of a monthly work-time schedule: a type picked from a list, a month, 31 day
 * cells and three totals. The constructor builds the controls, binds the data model's selected
 * row, then turns on recalculation and hooks Validated on every day text box. On each validation,
 * calcRowAction has processTabel count the totals from the row's D1 to D31 columns, sends them
 * back through the data model and shows them in the total boxes. A typed dot becomes a comma, and
 * the remove-dots button rewrites every day column the same way.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;

using Talnovio.OneTableViewBaseForms;
using Talnovio.DataModels;
using Talnovio.ManagerCoordination;

namespace Talnovio.WC.Graph
{
	/// <summary>
	/// dataModel, buttonsPanel, dataPanel, okBtn and cancelBtn come from the base form;
	/// InitializeComponent adds this form's controls into those inherited panels.
	/// </summary>
	public class GraphAddEditForm : forOneTableAddEditBaseForm
	{
		/// <summary>
		/// Gate for recalculation. It is false until the row is bound, and the parameterless
		/// constructor never sets it, so there it keeps its default of false.
		/// </summary>
		private bool IsRecalcAmount;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private TextBox amountcalendardaysTxtBox;
		private Label amountcalendardaysLbl;
		private TextBox amountworkdaysTxtBox;
		private Label amountworkdayslbl;
		private Label datagraphLbl;
		private TextBox namegraphTxtBox;
		private Label namegraphLbl;
		private Label ntypegraphLbl;
		private DateTextBox.DateTextBox datagraphDTxtBox;
		private TextBox amountworkhoursTxtBox;
		private Label amountworkhoursLbl;
		private TableLayoutPanel tableLayoutPanel1;
		private Label d24Lbl;
		private TextBox d24TxtBox;
		private Label d23Lbl;
		private TextBox d23TxtBox;
		private Label d22Lbl;
		private TextBox d22TxtBox;
		private Label d21Lbl;
		private TextBox d21TxtBox;
		private Label d20Lbl;
		private TextBox d20TxtBox;
		private Label d19Lbl;
		private TextBox d19TxtBox;
		private Label d18Lbl;
		private TextBox d18TxtBox;
		private Label d17Lbl;
		private TextBox d17TxtBox;
		private Label d16Lbl;
		private TextBox d16TxtBox;
		private Label d15Lbl;
		private TextBox d15TxtBox;
		private Label d14Lbl;
		private TextBox d14TxtBox;
		private Label d13Lbl;
		private TextBox d13TxtBox;
		private Label d12Lbl;
		private TextBox d12TxtBox;
		private Label d11Lbl;
		private TextBox d11TxtBox;
		private Label d10Lbl;
		private TextBox d10TxtBox;
		private Label d9Lbl;
		private TextBox d9TxtBox;
		private Label d8Lbl;
		private TextBox d8TxtBox;
		private Label d7Lbl;
		private TextBox d7TxtBox;
		private Label d6Lbl;
		private TextBox d6TxtBox;
		private Label d5Lbl;
		private TextBox d5TxtBox;
		private Label d4Lbl;
		private TextBox d4TxtBox;
		private Label d3Lbl;
		private TextBox d3TxtBox;
		private Label d2Lbl;
		private TextBox d2TxtBox;
		private Label d1Lbl;
		private TextBox d1TxtBox;
		private TextBoxWithButton.TextBoxWithButton ntypegraphTxtBox;
		private Button btnNormalize;
		private Label d31Lbl;
		private TextBox d31TxtBox;
		private Label d30Lbl;
		private TextBox d30TxtBox;
		private Label d29Lbl;
		private TextBox d29TxtBox;
		private Label d28Lbl;
		private TextBox d28TxtBox;
		private Label d27Lbl;
		private TextBox d27TxtBox;
		private Label d26Lbl;
		private TextBox d26TxtBox;
		private Label d25Lbl;
		private TextBox d25TxtBox;
		/// <summary>
		/// Disposed in Dispose when not null; InitializeComponent never assigns it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Создание экземпляра без параметров
		/// </summary>
		public GraphAddEditForm()
			: base()
		{
			// Builds the controls only: no row is bound and no Validated handlers are attached.
			InitializeComponent();
		}

		/// <summary>
		/// Создание экземпляра с параметрами
		/// </summary>
		/// <param name="dm">Модель представления данных</param>
		/// <param name="activeRow">Выделенная строка с данными в модели дынных</param>
		/// <param name="mCoordSys">Менеджер взаимодействия активных элементов ПО</param>
		public GraphAddEditForm(DataModel dm,
								int activeRow,
								IManagerCoordinationSystem mCoordSys)
			: base(dm, activeRow, mCoordSys)
		{
			// The flag stays false while controls are created and bound, and is set only once the
			// row has been loaded.
			IsRecalcAmount = false;
			InitializeComponent();

			// Must come after InitializeComponent, because linking and binding need the controls
			// to exist.
			setFillingAddEditingProperies(activeRow);

			IsRecalcAmount = true;
			// Only TextBox children of the day table are subscribed, so labels and the total boxes
			// never trigger this recalculation. Handlers are added only after the row is bound.
			foreach (Control ctr in this.tableLayoutPanel1.Controls)
				if (ctr is TextBox) ctr.Validated += recalcCurrentRow;
		}

		private void recalcCurrentRow(Object sender, EventArgs e)
		{
			// The sender is ignored: validating any day box recounts all 31 days.
			calcRowAction();
		}

		private void calcRowAction()
		{
			// Totals are taken from the row's columns, not from the text boxes.
			DataRow graph = dataModel.getSelectedRow();
			int caldays, workdays;
			double workhours;
			// processTabel also stores the totals in the row, which the three descriptors below
			// read back as text.
			processTabel(ref graph, out caldays, out workdays, out workhours);

			ColumnBaseInfo[] bi = new ColumnBaseInfo[3];
			// Each descriptor holds a column name, a type name, a length of 0 and the new value as
			// a string.
			bi[0] = new ColumnBaseInfo("AMOUNTWORKDAYS", "INTEGER", 0, true); ((ColumnValueInfo)bi[0]).Value = graph["AMOUNTWORKDAYS"].ToString();
			bi[1] = new ColumnBaseInfo("AMOUNTWORKHOURS", "DOUBLE", 0, true); ((ColumnValueInfo)bi[1]).Value = graph["AMOUNTWORKHOURS"].ToString();
			bi[2] = new ColumnBaseInfo("AMOUNTCALENDARDAYS", "INTEGER", 0, true); ((ColumnValueInfo)bi[2]).Value = graph["AMOUNTCALENDARDAYS"].ToString();

			// установка значения выбранному элементу
			dataModel.setValueToColumForBidingRow(ref bi);
			// bi holds work days, hours and calendar days in that order, so the boxes take indices
			// 2, 0 and 1 to match their captions.
			amountcalendardaysTxtBox.Text = ((ColumnValueInfo)bi[2]).Value;
			amountworkdaysTxtBox.Text = ((ColumnValueInfo)bi[0]).Value;
			amountworkhoursTxtBox.Text = ((ColumnValueInfo)bi[1]).Value;
		}

		/// <summary>
		/// Writes the three totals into the row as well as returning them.
		/// </summary>
		private void processTabel(ref DataRow graph, out int cd, out int wd, out double wh)
		{
			// Counters start at zero, so a row whose days are all empty or null gives 0, 0 and 0.
			int counterCaldays = 0;
			int counterWorkDays = 0;
			double counterWorkHours = 0;

			double d;
			// Always walks all 31 columns whatever the month, so the row must have D1 to D31; a
			// missing column makes the DataRow indexer throw.
			for (int i = 1; i <= 31; i++)
			{
				String curr_day = "D" + i;
				// A DBNull value turns into an empty string here, so a null day counts toward
				// nothing.
				String cv = graph[curr_day].ToString().ToLower();
				String v = cv.Replace('.', ',');

				// The codes в, п and с are matched after lowercasing. They count as calendar days
				// but add no work day or hours. Example: "8", "8.5", "В", "" give 2 work days,
				// 16.5 hours and 3 calendar days.
				switch (v)
				{
					case "в":
						counterCaldays++;
						break;
					case "п":
						counterCaldays++;
						break;
					case "с":
						counterCaldays++;
						break;
					default:
						// Parsing uses the current culture after dots became commas, so "8.5"
						// reads as 8.5 only where the comma is the decimal separator. Any parsable
						// value, including "0" or a negative number, counts as a work day and a
						// calendar day. Empty or other text counts nothing.
						if (Double.TryParse(v, out d))
						{
							counterWorkDays++;
							// Hours are summed as given, with no upper bound per day.
							counterWorkHours += d;
							counterCaldays++;
						}
						break;
				}
			}

			// Day counts are stored as int and hours as double.
			graph["AMOUNTWORKDAYS"] = counterWorkDays;
			graph["AMOUNTWORKHOURS"] = counterWorkHours;
			graph["AMOUNTCALENDARDAYS"] = counterCaldays;

			// The out values repeat what was just written to the row.
			cd = counterCaldays;
			wd = counterWorkDays;
			wh = counterWorkHours;
		}

		/// <summary>
		/// заполнение/установка значений элементов форм
		/// </summary>
		/// <param name="activeRow">выделенная строка с данными</param>
		protected override void setFillingAddEditingProperies(int activeRow)
		{
			base.setFillingAddEditingProperies(activeRow);
			// Collects this form's control links before the base properties and row-binding steps
			// run.
			fillArrayLinks();
			base.setFillingProperties();
			base.setBidingComponentsWithRow(activeRow);
		}


		/// <summary>
		/// заполнение массива со ссылками на компоненты для связывания 
		/// со строкой модели данных,
		/// </summary>
		protected override void fillArrayLinks()
		{
			// Passes this form so the base collects links from its controls.
			base.fillArrayLinksFromDB(this);
		}

		/// <summary>
		/// Нажатие на текстовым поле с кнопкой -  выбрать вариант из списка возможных значений
		/// </summary>
		/// <param name="sender">объект вызвавший данного событие</param>
		/// <param name="e">аргументы события</param>
		private void ntypegraphTxtBox_Click(object sender, EventArgs e)
		{
			// Hands the choice to the base form with the strings TYPEGRAPH and ID_TYPEGRAPH.
			base.selectValue("TYPEGRAPH", "ID_TYPEGRAPH");
		}


		/// <summary>
		/// После изменения текст в текстовом поле - установка цвета в зависимости от значения
		/// </summary>
		/// <param name="sender">объект вызвавший данного событие</param>
		/// <param name="e">аргументы события</param>
		private void d1TxtBox_TextChanged(object sender, EventArgs e)
		{
			// Wired to TextChanged of all 31 day boxes, so the colour also follows text set from
			// code, not only typing.
			setBackColor(sender);
		}

		private void recalcItogDaysHours(Object sender, bool isRecalcAmount)
		{
			if (IsRecalcAmount)
			{
				int amountWorkDays = 0, amountCalendarDays = 0;
				double amountWorkHours = 0, textValue = 0;
				for (int i = 1; i <= 31; i++)
				{
					Control ctr = FindControl(this.tableLayoutPanel1, "d" + i.ToString() + "TxtBox");
					if (ctr != null)
					{
						double.TryParse(ctr.Text, out textValue);
						amountWorkHours = amountWorkHours + textValue;
						if (textValue > 0) amountWorkDays++;
						if (ctr.Visible) amountCalendarDays++;
					}
				}
				amountcalendardaysTxtBox.Text = amountCalendarDays.ToString();
				amountworkdaysTxtBox.Text = amountWorkDays.ToString();
				amountworkhoursTxtBox.Text = amountWorkHours.ToString();		
			}
		}

		/// <summary>
		/// Функция поиска элемента ControlName в списке элементов Owner
		/// </summary>
		/// <param name="Owner">элемент, в котором выполняется поиск</param>
		/// <param name="ControlName">имя искомого элемента</param>
		/// <returns>найденный элемент или null</returns>
		public static Control FindControl(Control Owner, String ControlName)
		{
			// Looks only at direct children with an exact, case-sensitive name match. Nested
			// controls are not found and give null.
			for (int i = 0; i <= Owner.Controls.Count - 1; i++)
			{
				if (Owner.Controls[i].Name == ControlName)
				{
					return Owner.Controls[i];
				}
			}
			return null;
		}

		/// <summary>
		/// sender must be a TextBox; every branch casts it.
		/// </summary>
		private void setBackColor(Object sender)
		{
			// Only a whole value equal to one of the three codes, in either case, is highlighted.
			// Anything else, including a number, resets to white.
			if (((TextBox)sender).Text == "В" ||
				((TextBox)sender).Text == "в" ||
				((TextBox)sender).Text == "П" ||
				((TextBox)sender).Text == "п" ||
				((TextBox)sender).Text == "С" ||
				((TextBox)sender).Text == "с" )
			{
				((TextBox)sender).BackColor = Color.LightCoral;
			}
			else
			{
				((TextBox)sender).BackColor = Color.White;
			}
		}

		private void d1TxtBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Setting e.KeyChar replaces the typed character, so no dot reaches the box from the
			// keyboard.
			TextBox textBox1 = (TextBox)sender;
			// Only typed characters pass through here. Pasted dots stay until the remove-dots
			// button runs replaceDots. This handler is also wired to the three total boxes.
			if (e.KeyChar == '.') e.KeyChar = ',';
		}

		private void d1TxtBox_Leave(object sender, EventArgs e)
		{
			if (IsRecalcAmount)
			{
			}
		}

		public override void doBeforeCloseAction()
		{
			base.doBeforeCloseAction();
			// Нужно убрать фокус с активных элементов - hack
			amountcalendardaysTxtBox.Focus();
			// Each Focus call takes focus off the previous control. A day box that was active
			// raises Validated and so recalculates the totals before the form closes.
			amountworkdaysTxtBox.Focus();
			amountworkhoursTxtBox.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Docks a header group on dataPanel holding the type, the month, a hidden name box and the
		/// three totals. Below it sits a 14-column table with label and box pairs for days 1 to 31,
		/// seven days per row across five rows. Every day box gets TextChanged, KeyPress and Leave
		/// handlers; the total boxes get only KeyPress. The remove-dots button goes into
		/// buttonsPanel beside OK and Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ntypegraphTxtBox = new TextBoxWithButton.TextBoxWithButton();
			this.amountworkhoursTxtBox = new System.Windows.Forms.TextBox();
			this.amountcalendardaysTxtBox = new System.Windows.Forms.TextBox();
			this.amountworkdaysTxtBox = new System.Windows.Forms.TextBox();
			this.amountworkdayslbl = new System.Windows.Forms.Label();
			this.datagraphLbl = new System.Windows.Forms.Label();
			this.namegraphTxtBox = new System.Windows.Forms.TextBox();
			this.namegraphLbl = new System.Windows.Forms.Label();
			this.ntypegraphLbl = new System.Windows.Forms.Label();
			this.datagraphDTxtBox = new DateTextBox.DateTextBox();
			this.amountcalendardaysLbl = new System.Windows.Forms.Label();
			this.amountworkhoursLbl = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.d31Lbl = new System.Windows.Forms.Label();
			this.d31TxtBox = new System.Windows.Forms.TextBox();
			this.d30Lbl = new System.Windows.Forms.Label();
			this.d30TxtBox = new System.Windows.Forms.TextBox();
			this.d29Lbl = new System.Windows.Forms.Label();
			this.d29TxtBox = new System.Windows.Forms.TextBox();
			this.d28Lbl = new System.Windows.Forms.Label();
			this.d28TxtBox = new System.Windows.Forms.TextBox();
			this.d27Lbl = new System.Windows.Forms.Label();
			this.d27TxtBox = new System.Windows.Forms.TextBox();
			this.d26Lbl = new System.Windows.Forms.Label();
			this.d26TxtBox = new System.Windows.Forms.TextBox();
			this.d25Lbl = new System.Windows.Forms.Label();
			this.d25TxtBox = new System.Windows.Forms.TextBox();
			this.d24Lbl = new System.Windows.Forms.Label();
			this.d24TxtBox = new System.Windows.Forms.TextBox();
			this.d23Lbl = new System.Windows.Forms.Label();
			this.d23TxtBox = new System.Windows.Forms.TextBox();
			this.d22Lbl = new System.Windows.Forms.Label();
			this.d22TxtBox = new System.Windows.Forms.TextBox();
			this.d21Lbl = new System.Windows.Forms.Label();
			this.d21TxtBox = new System.Windows.Forms.TextBox();
			this.d20Lbl = new System.Windows.Forms.Label();
			this.d20TxtBox = new System.Windows.Forms.TextBox();
			this.d19Lbl = new System.Windows.Forms.Label();
			this.d19TxtBox = new System.Windows.Forms.TextBox();
			this.d18Lbl = new System.Windows.Forms.Label();
			this.d18TxtBox = new System.Windows.Forms.TextBox();
			this.d17Lbl = new System.Windows.Forms.Label();
			this.d17TxtBox = new System.Windows.Forms.TextBox();
			this.d16Lbl = new System.Windows.Forms.Label();
			this.d16TxtBox = new System.Windows.Forms.TextBox();
			this.d15Lbl = new System.Windows.Forms.Label();
			this.d15TxtBox = new System.Windows.Forms.TextBox();
			this.d14Lbl = new System.Windows.Forms.Label();
			this.d14TxtBox = new System.Windows.Forms.TextBox();
			this.d13Lbl = new System.Windows.Forms.Label();
			this.d13TxtBox = new System.Windows.Forms.TextBox();
			this.d12Lbl = new System.Windows.Forms.Label();
			this.d12TxtBox = new System.Windows.Forms.TextBox();
			this.d11Lbl = new System.Windows.Forms.Label();
			this.d11TxtBox = new System.Windows.Forms.TextBox();
			this.d10Lbl = new System.Windows.Forms.Label();
			this.d10TxtBox = new System.Windows.Forms.TextBox();
			this.d9Lbl = new System.Windows.Forms.Label();
			this.d9TxtBox = new System.Windows.Forms.TextBox();
			this.d8Lbl = new System.Windows.Forms.Label();
			this.d8TxtBox = new System.Windows.Forms.TextBox();
			this.d7Lbl = new System.Windows.Forms.Label();
			this.d7TxtBox = new System.Windows.Forms.TextBox();
			this.d6Lbl = new System.Windows.Forms.Label();
			this.d6TxtBox = new System.Windows.Forms.TextBox();
			this.d5Lbl = new System.Windows.Forms.Label();
			this.d5TxtBox = new System.Windows.Forms.TextBox();
			this.d4Lbl = new System.Windows.Forms.Label();
			this.d4TxtBox = new System.Windows.Forms.TextBox();
			this.d3Lbl = new System.Windows.Forms.Label();
			this.d3TxtBox = new System.Windows.Forms.TextBox();
			this.d2Lbl = new System.Windows.Forms.Label();
			this.d2TxtBox = new System.Windows.Forms.TextBox();
			this.d1Lbl = new System.Windows.Forms.Label();
			this.d1TxtBox = new System.Windows.Forms.TextBox();
			this.btnNormalize = new System.Windows.Forms.Button();
			this.buttonsPanel.SuspendLayout();
			this.dataPanel.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Controls.Add(this.btnNormalize);
			this.buttonsPanel.Location = new System.Drawing.Point(0, 429);
			this.buttonsPanel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.buttonsPanel.Size = new System.Drawing.Size(1009, 83);
			this.buttonsPanel.Controls.SetChildIndex(this.okBtn, 0);
			this.buttonsPanel.Controls.SetChildIndex(this.cancelBtn, 0);
			this.buttonsPanel.Controls.SetChildIndex(this.btnNormalize, 0);
			// 
			// dataPanel
			// 
			this.dataPanel.Controls.Add(this.groupBox2);
			this.dataPanel.Controls.Add(this.groupBox1);
			this.dataPanel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.dataPanel.Size = new System.Drawing.Size(1009, 512);
			// 
			// okBtn
			// 
			this.okBtn.Location = new System.Drawing.Point(708, 19);
			this.okBtn.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.okBtn.Size = new System.Drawing.Size(127, 54);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Location = new System.Drawing.Point(845, 20);
			this.cancelBtn.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.cancelBtn.Size = new System.Drawing.Size(130, 53);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ntypegraphTxtBox);
			this.groupBox1.Controls.Add(this.amountworkhoursTxtBox);
			this.groupBox1.Controls.Add(this.amountcalendardaysTxtBox);
			this.groupBox1.Controls.Add(this.amountworkdaysTxtBox);
			this.groupBox1.Controls.Add(this.amountworkdayslbl);
			this.groupBox1.Controls.Add(this.datagraphLbl);
			this.groupBox1.Controls.Add(this.namegraphTxtBox);
			this.groupBox1.Controls.Add(this.namegraphLbl);
			this.groupBox1.Controls.Add(this.ntypegraphLbl);
			this.groupBox1.Controls.Add(this.datagraphDTxtBox);
			this.groupBox1.Controls.Add(this.amountcalendardaysLbl);
			this.groupBox1.Controls.Add(this.amountworkhoursLbl);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.groupBox1.Size = new System.Drawing.Size(1009, 181);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Дата, название графика . Итоговые суммы";
			// 
			// ntypegraphTxtBox
			// 
			this.ntypegraphTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ntypegraphTxtBox.Location = new System.Drawing.Point(160, 28);
			this.ntypegraphTxtBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.ntypegraphTxtBox.Name = "ntypegraphTxtBox";
			this.ntypegraphTxtBox.ReadOnly = false;
			this.ntypegraphTxtBox.Size = new System.Drawing.Size(231, 35);
			this.ntypegraphTxtBox.TabIndex = 31;
			this.ntypegraphTxtBox.TextValue = "";
			this.ntypegraphTxtBox.Click += new System.EventHandler(this.ntypegraphTxtBox_Click);
			// 
			// amountworkhoursTxtBox
			// 
			this.amountworkhoursTxtBox.Location = new System.Drawing.Point(428, 137);
			this.amountworkhoursTxtBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.amountworkhoursTxtBox.Name = "amountworkhoursTxtBox";
			this.amountworkhoursTxtBox.Size = new System.Drawing.Size(118, 29);
			this.amountworkhoursTxtBox.TabIndex = 30;
			this.amountworkhoursTxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			// 
			// amountcalendardaysTxtBox
			// 
			this.amountcalendardaysTxtBox.Location = new System.Drawing.Point(678, 137);
			this.amountcalendardaysTxtBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.amountcalendardaysTxtBox.Name = "amountcalendardaysTxtBox";
			this.amountcalendardaysTxtBox.Size = new System.Drawing.Size(121, 29);
			this.amountcalendardaysTxtBox.TabIndex = 28;
			this.amountcalendardaysTxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			// 
			// amountworkdaysTxtBox
			// 
			this.amountworkdaysTxtBox.Location = new System.Drawing.Point(161, 137);
			this.amountworkdaysTxtBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.amountworkdaysTxtBox.Name = "amountworkdaysTxtBox";
			this.amountworkdaysTxtBox.Size = new System.Drawing.Size(114, 29);
			this.amountworkdaysTxtBox.TabIndex = 26;
			this.amountworkdaysTxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			// 
			// amountworkdayslbl
			// 
			this.amountworkdayslbl.AutoSize = true;
			this.amountworkdayslbl.Location = new System.Drawing.Point(9, 141);
			this.amountworkdayslbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.amountworkdayslbl.Name = "amountworkdayslbl";
			this.amountworkdayslbl.Size = new System.Drawing.Size(142, 24);
			this.amountworkdayslbl.TabIndex = 25;
			this.amountworkdayslbl.Text = "К-во раб. дней";
			// 
			// datagraphLbl
			// 
			this.datagraphLbl.AutoSize = true;
			this.datagraphLbl.Location = new System.Drawing.Point(9, 108);
			this.datagraphLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.datagraphLbl.Name = "datagraphLbl";
			this.datagraphLbl.Size = new System.Drawing.Size(68, 24);
			this.datagraphLbl.TabIndex = 23;
			this.datagraphLbl.Text = "Месяц";
			// 
			// namegraphTxtBox
			// 
			this.namegraphTxtBox.Location = new System.Drawing.Point(161, 73);
			this.namegraphTxtBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.namegraphTxtBox.Name = "namegraphTxtBox";
			this.namegraphTxtBox.Size = new System.Drawing.Size(465, 29);
			this.namegraphTxtBox.TabIndex = 22;
			this.namegraphTxtBox.Visible = false;
			// 
			// namegraphLbl
			// 
			this.namegraphLbl.AutoSize = true;
			this.namegraphLbl.Location = new System.Drawing.Point(9, 77);
			this.namegraphLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.namegraphLbl.Name = "namegraphLbl";
			this.namegraphLbl.Size = new System.Drawing.Size(144, 24);
			this.namegraphLbl.TabIndex = 20;
			this.namegraphLbl.Text = "Наименование";
			this.namegraphLbl.Visible = false;
			// 
			// ntypegraphLbl
			// 
			this.ntypegraphLbl.AutoSize = true;
			this.ntypegraphLbl.Location = new System.Drawing.Point(9, 32);
			this.ntypegraphLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.ntypegraphLbl.Name = "ntypegraphLbl";
			this.ntypegraphLbl.Size = new System.Drawing.Size(109, 24);
			this.ntypegraphLbl.TabIndex = 19;
			this.ntypegraphLbl.Text = "№ графика";
			// 
			// datagraphDTxtBox
			// 
			this.datagraphDTxtBox.AutoSize = true;
			this.datagraphDTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.datagraphDTxtBox.Location = new System.Drawing.Point(156, 99);
			this.datagraphDTxtBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.datagraphDTxtBox.Name = "datagraphDTxtBox";
			this.datagraphDTxtBox.Size = new System.Drawing.Size(126, 48);
			this.datagraphDTxtBox.TabIndex = 24;
			this.datagraphDTxtBox.TextValue = "";
			// 
			// amountcalendardaysLbl
			// 
			this.amountcalendardaysLbl.AutoSize = true;
			this.amountcalendardaysLbl.Location = new System.Drawing.Point(548, 141);
			this.amountcalendardaysLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.amountcalendardaysLbl.Name = "amountcalendardaysLbl";
			this.amountcalendardaysLbl.Size = new System.Drawing.Size(139, 24);
			this.amountcalendardaysLbl.TabIndex = 27;
			this.amountcalendardaysLbl.Text = "К-во кал. дней";
			// 
			// amountworkhoursLbl
			// 
			this.amountworkhoursLbl.AutoSize = true;
			this.amountworkhoursLbl.Location = new System.Drawing.Point(286, 141);
			this.amountworkhoursLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.amountworkhoursLbl.Name = "amountworkhoursLbl";
			this.amountworkhoursLbl.Size = new System.Drawing.Size(149, 24);
			this.amountworkhoursLbl.TabIndex = 29;
			this.amountworkhoursLbl.Text = "К-во раб. часов";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.tableLayoutPanel1);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Location = new System.Drawing.Point(0, 181);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.groupBox2.Size = new System.Drawing.Size(1009, 331);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Нормы по дням";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
			this.tableLayoutPanel1.ColumnCount = 14;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
			this.tableLayoutPanel1.Controls.Add(this.d31Lbl, 4, 4);
			this.tableLayoutPanel1.Controls.Add(this.d31TxtBox, 5, 4);
			this.tableLayoutPanel1.Controls.Add(this.d30Lbl, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.d30TxtBox, 3, 4);
			this.tableLayoutPanel1.Controls.Add(this.d29Lbl, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.d29TxtBox, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.d28Lbl, 12, 3);
			this.tableLayoutPanel1.Controls.Add(this.d28TxtBox, 13, 3);
			this.tableLayoutPanel1.Controls.Add(this.d27Lbl, 10, 3);
			this.tableLayoutPanel1.Controls.Add(this.d27TxtBox, 11, 3);
			this.tableLayoutPanel1.Controls.Add(this.d26Lbl, 8, 3);
			this.tableLayoutPanel1.Controls.Add(this.d26TxtBox, 9, 3);
			this.tableLayoutPanel1.Controls.Add(this.d25Lbl, 6, 3);
			this.tableLayoutPanel1.Controls.Add(this.d25TxtBox, 7, 3);
			this.tableLayoutPanel1.Controls.Add(this.d24Lbl, 4, 3);
			this.tableLayoutPanel1.Controls.Add(this.d24TxtBox, 5, 3);
			this.tableLayoutPanel1.Controls.Add(this.d23Lbl, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.d23TxtBox, 3, 3);
			this.tableLayoutPanel1.Controls.Add(this.d22Lbl, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.d22TxtBox, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.d21Lbl, 12, 2);
			this.tableLayoutPanel1.Controls.Add(this.d21TxtBox, 13, 2);
			this.tableLayoutPanel1.Controls.Add(this.d20Lbl, 10, 2);
			this.tableLayoutPanel1.Controls.Add(this.d20TxtBox, 11, 2);
			this.tableLayoutPanel1.Controls.Add(this.d19Lbl, 8, 2);
			this.tableLayoutPanel1.Controls.Add(this.d19TxtBox, 9, 2);
			this.tableLayoutPanel1.Controls.Add(this.d18Lbl, 6, 2);
			this.tableLayoutPanel1.Controls.Add(this.d18TxtBox, 7, 2);
			this.tableLayoutPanel1.Controls.Add(this.d17Lbl, 4, 2);
			this.tableLayoutPanel1.Controls.Add(this.d17TxtBox, 5, 2);
			this.tableLayoutPanel1.Controls.Add(this.d16Lbl, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.d16TxtBox, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.d15Lbl, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.d15TxtBox, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.d14Lbl, 12, 1);
			this.tableLayoutPanel1.Controls.Add(this.d14TxtBox, 13, 1);
			this.tableLayoutPanel1.Controls.Add(this.d13Lbl, 10, 1);
			this.tableLayoutPanel1.Controls.Add(this.d13TxtBox, 11, 1);
			this.tableLayoutPanel1.Controls.Add(this.d12Lbl, 8, 1);
			this.tableLayoutPanel1.Controls.Add(this.d12TxtBox, 9, 1);
			this.tableLayoutPanel1.Controls.Add(this.d11Lbl, 6, 1);
			this.tableLayoutPanel1.Controls.Add(this.d11TxtBox, 7, 1);
			this.tableLayoutPanel1.Controls.Add(this.d10Lbl, 4, 1);
			this.tableLayoutPanel1.Controls.Add(this.d10TxtBox, 5, 1);
			this.tableLayoutPanel1.Controls.Add(this.d9Lbl, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.d9TxtBox, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.d8Lbl, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.d8TxtBox, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.d7Lbl, 12, 0);
			this.tableLayoutPanel1.Controls.Add(this.d7TxtBox, 13, 0);
			this.tableLayoutPanel1.Controls.Add(this.d6Lbl, 10, 0);
			this.tableLayoutPanel1.Controls.Add(this.d6TxtBox, 11, 0);
			this.tableLayoutPanel1.Controls.Add(this.d5Lbl, 8, 0);
			this.tableLayoutPanel1.Controls.Add(this.d5TxtBox, 9, 0);
			this.tableLayoutPanel1.Controls.Add(this.d4Lbl, 6, 0);
			this.tableLayoutPanel1.Controls.Add(this.d4TxtBox, 7, 0);
			this.tableLayoutPanel1.Controls.Add(this.d3Lbl, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.d3TxtBox, 5, 0);
			this.tableLayoutPanel1.Controls.Add(this.d2Lbl, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.d2TxtBox, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.d1Lbl, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.d1TxtBox, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 26);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 6;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(1001, 301);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// d31Lbl
			// 
			this.d31Lbl.AutoSize = true;
			this.d31Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d31Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d31Lbl.Location = new System.Drawing.Point(298, 170);
			this.d31Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d31Lbl.Name = "d31Lbl";
			this.d31Lbl.Size = new System.Drawing.Size(30, 40);
			this.d31Lbl.TabIndex = 60;
			this.d31Lbl.Text = "31";
			// 
			// d31TxtBox
			// 
			this.d31TxtBox.Location = new System.Drawing.Point(338, 174);
			this.d31TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d31TxtBox.Name = "d31TxtBox";
			this.d31TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d31TxtBox.TabIndex = 61;
			this.d31TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d31TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d31TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d31TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d30Lbl
			// 
			this.d30Lbl.AutoSize = true;
			this.d30Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d30Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d30Lbl.Location = new System.Drawing.Point(156, 170);
			this.d30Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d30Lbl.Name = "d30Lbl";
			this.d30Lbl.Size = new System.Drawing.Size(30, 40);
			this.d30Lbl.TabIndex = 58;
			this.d30Lbl.Text = "30";
			// 
			// d30TxtBox
			// 
			this.d30TxtBox.Location = new System.Drawing.Point(196, 174);
			this.d30TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d30TxtBox.Name = "d30TxtBox";
			this.d30TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d30TxtBox.TabIndex = 59;
			this.d30TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d30TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d30TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d30TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d29Lbl
			// 
			this.d29Lbl.AutoSize = true;
			this.d29Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d29Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d29Lbl.Location = new System.Drawing.Point(14, 170);
			this.d29Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d29Lbl.Name = "d29Lbl";
			this.d29Lbl.Size = new System.Drawing.Size(30, 40);
			this.d29Lbl.TabIndex = 56;
			this.d29Lbl.Text = "29";
			// 
			// d29TxtBox
			// 
			this.d29TxtBox.Location = new System.Drawing.Point(54, 174);
			this.d29TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d29TxtBox.Name = "d29TxtBox";
			this.d29TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d29TxtBox.TabIndex = 57;
			this.d29TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d29TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d29TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d29TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d28Lbl
			// 
			this.d28Lbl.AutoSize = true;
			this.d28Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d28Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d28Lbl.Location = new System.Drawing.Point(866, 128);
			this.d28Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d28Lbl.Name = "d28Lbl";
			this.d28Lbl.Size = new System.Drawing.Size(30, 40);
			this.d28Lbl.TabIndex = 54;
			this.d28Lbl.Text = "28";
			// 
			// d28TxtBox
			// 
			this.d28TxtBox.Location = new System.Drawing.Point(906, 132);
			this.d28TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d28TxtBox.Name = "d28TxtBox";
			this.d28TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d28TxtBox.TabIndex = 55;
			this.d28TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d28TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d28TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d28TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d27Lbl
			// 
			this.d27Lbl.AutoSize = true;
			this.d27Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d27Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d27Lbl.Location = new System.Drawing.Point(724, 128);
			this.d27Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d27Lbl.Name = "d27Lbl";
			this.d27Lbl.Size = new System.Drawing.Size(30, 40);
			this.d27Lbl.TabIndex = 52;
			this.d27Lbl.Text = "27";
			// 
			// d27TxtBox
			// 
			this.d27TxtBox.Location = new System.Drawing.Point(764, 132);
			this.d27TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d27TxtBox.Name = "d27TxtBox";
			this.d27TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d27TxtBox.TabIndex = 53;
			this.d27TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d27TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d27TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d27TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d26Lbl
			// 
			this.d26Lbl.AutoSize = true;
			this.d26Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d26Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d26Lbl.Location = new System.Drawing.Point(582, 128);
			this.d26Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d26Lbl.Name = "d26Lbl";
			this.d26Lbl.Size = new System.Drawing.Size(30, 40);
			this.d26Lbl.TabIndex = 50;
			this.d26Lbl.Text = "26";
			// 
			// d26TxtBox
			// 
			this.d26TxtBox.Location = new System.Drawing.Point(622, 132);
			this.d26TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d26TxtBox.Name = "d26TxtBox";
			this.d26TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d26TxtBox.TabIndex = 51;
			this.d26TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d26TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d26TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d26TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d25Lbl
			// 
			this.d25Lbl.AutoSize = true;
			this.d25Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d25Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d25Lbl.Location = new System.Drawing.Point(440, 128);
			this.d25Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d25Lbl.Name = "d25Lbl";
			this.d25Lbl.Size = new System.Drawing.Size(30, 40);
			this.d25Lbl.TabIndex = 48;
			this.d25Lbl.Text = "25";
			// 
			// d25TxtBox
			// 
			this.d25TxtBox.Location = new System.Drawing.Point(480, 132);
			this.d25TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d25TxtBox.Name = "d25TxtBox";
			this.d25TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d25TxtBox.TabIndex = 49;
			this.d25TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d25TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d25TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d25TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d24Lbl
			// 
			this.d24Lbl.AutoSize = true;
			this.d24Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d24Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d24Lbl.Location = new System.Drawing.Point(298, 128);
			this.d24Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d24Lbl.Name = "d24Lbl";
			this.d24Lbl.Size = new System.Drawing.Size(30, 40);
			this.d24Lbl.TabIndex = 46;
			this.d24Lbl.Text = "24";
			// 
			// d24TxtBox
			// 
			this.d24TxtBox.Location = new System.Drawing.Point(338, 132);
			this.d24TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d24TxtBox.Name = "d24TxtBox";
			this.d24TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d24TxtBox.TabIndex = 47;
			this.d24TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d24TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d24TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d24TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d23Lbl
			// 
			this.d23Lbl.AutoSize = true;
			this.d23Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d23Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d23Lbl.Location = new System.Drawing.Point(156, 128);
			this.d23Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d23Lbl.Name = "d23Lbl";
			this.d23Lbl.Size = new System.Drawing.Size(30, 40);
			this.d23Lbl.TabIndex = 44;
			this.d23Lbl.Text = "23";
			// 
			// d23TxtBox
			// 
			this.d23TxtBox.Location = new System.Drawing.Point(196, 132);
			this.d23TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d23TxtBox.Name = "d23TxtBox";
			this.d23TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d23TxtBox.TabIndex = 45;
			this.d23TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d23TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d23TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d23TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d22Lbl
			// 
			this.d22Lbl.AutoSize = true;
			this.d22Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d22Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d22Lbl.Location = new System.Drawing.Point(14, 128);
			this.d22Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d22Lbl.Name = "d22Lbl";
			this.d22Lbl.Size = new System.Drawing.Size(30, 40);
			this.d22Lbl.TabIndex = 42;
			this.d22Lbl.Text = "22";
			// 
			// d22TxtBox
			// 
			this.d22TxtBox.Location = new System.Drawing.Point(54, 132);
			this.d22TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d22TxtBox.Name = "d22TxtBox";
			this.d22TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d22TxtBox.TabIndex = 43;
			this.d22TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d22TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d22TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d22TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d21Lbl
			// 
			this.d21Lbl.AutoSize = true;
			this.d21Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d21Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d21Lbl.Location = new System.Drawing.Point(866, 86);
			this.d21Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d21Lbl.Name = "d21Lbl";
			this.d21Lbl.Size = new System.Drawing.Size(30, 40);
			this.d21Lbl.TabIndex = 40;
			this.d21Lbl.Text = "21";
			// 
			// d21TxtBox
			// 
			this.d21TxtBox.Location = new System.Drawing.Point(906, 90);
			this.d21TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d21TxtBox.Name = "d21TxtBox";
			this.d21TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d21TxtBox.TabIndex = 41;
			this.d21TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d21TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d21TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d21TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d20Lbl
			// 
			this.d20Lbl.AutoSize = true;
			this.d20Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d20Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d20Lbl.Location = new System.Drawing.Point(724, 86);
			this.d20Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d20Lbl.Name = "d20Lbl";
			this.d20Lbl.Size = new System.Drawing.Size(30, 40);
			this.d20Lbl.TabIndex = 38;
			this.d20Lbl.Text = "20";
			// 
			// d20TxtBox
			// 
			this.d20TxtBox.Location = new System.Drawing.Point(764, 90);
			this.d20TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d20TxtBox.Name = "d20TxtBox";
			this.d20TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d20TxtBox.TabIndex = 39;
			this.d20TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d20TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d20TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d20TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d19Lbl
			// 
			this.d19Lbl.AutoSize = true;
			this.d19Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d19Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d19Lbl.Location = new System.Drawing.Point(582, 86);
			this.d19Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d19Lbl.Name = "d19Lbl";
			this.d19Lbl.Size = new System.Drawing.Size(30, 40);
			this.d19Lbl.TabIndex = 36;
			this.d19Lbl.Text = "19";
			// 
			// d19TxtBox
			// 
			this.d19TxtBox.Location = new System.Drawing.Point(622, 90);
			this.d19TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d19TxtBox.Name = "d19TxtBox";
			this.d19TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d19TxtBox.TabIndex = 37;
			this.d19TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d19TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d19TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d19TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d18Lbl
			// 
			this.d18Lbl.AutoSize = true;
			this.d18Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d18Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d18Lbl.Location = new System.Drawing.Point(440, 86);
			this.d18Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d18Lbl.Name = "d18Lbl";
			this.d18Lbl.Size = new System.Drawing.Size(30, 40);
			this.d18Lbl.TabIndex = 34;
			this.d18Lbl.Text = "18";
			// 
			// d18TxtBox
			// 
			this.d18TxtBox.Location = new System.Drawing.Point(480, 90);
			this.d18TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d18TxtBox.Name = "d18TxtBox";
			this.d18TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d18TxtBox.TabIndex = 35;
			this.d18TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d18TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d18TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d18TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d17Lbl
			// 
			this.d17Lbl.AutoSize = true;
			this.d17Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d17Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d17Lbl.Location = new System.Drawing.Point(298, 86);
			this.d17Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d17Lbl.Name = "d17Lbl";
			this.d17Lbl.Size = new System.Drawing.Size(30, 40);
			this.d17Lbl.TabIndex = 32;
			this.d17Lbl.Text = "17";
			// 
			// d17TxtBox
			// 
			this.d17TxtBox.Location = new System.Drawing.Point(338, 90);
			this.d17TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d17TxtBox.Name = "d17TxtBox";
			this.d17TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d17TxtBox.TabIndex = 33;
			this.d17TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d17TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d17TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d17TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d16Lbl
			// 
			this.d16Lbl.AutoSize = true;
			this.d16Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d16Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d16Lbl.Location = new System.Drawing.Point(156, 86);
			this.d16Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d16Lbl.Name = "d16Lbl";
			this.d16Lbl.Size = new System.Drawing.Size(30, 40);
			this.d16Lbl.TabIndex = 30;
			this.d16Lbl.Text = "16";
			// 
			// d16TxtBox
			// 
			this.d16TxtBox.Location = new System.Drawing.Point(196, 90);
			this.d16TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d16TxtBox.Name = "d16TxtBox";
			this.d16TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d16TxtBox.TabIndex = 31;
			this.d16TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d16TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d16TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d16TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d15Lbl
			// 
			this.d15Lbl.AutoSize = true;
			this.d15Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d15Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d15Lbl.Location = new System.Drawing.Point(14, 86);
			this.d15Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d15Lbl.Name = "d15Lbl";
			this.d15Lbl.Size = new System.Drawing.Size(30, 40);
			this.d15Lbl.TabIndex = 28;
			this.d15Lbl.Text = "15";
			// 
			// d15TxtBox
			// 
			this.d15TxtBox.Location = new System.Drawing.Point(54, 90);
			this.d15TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d15TxtBox.Name = "d15TxtBox";
			this.d15TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d15TxtBox.TabIndex = 29;
			this.d15TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d15TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d15TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d15TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d14Lbl
			// 
			this.d14Lbl.AutoSize = true;
			this.d14Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d14Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d14Lbl.Location = new System.Drawing.Point(866, 44);
			this.d14Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d14Lbl.Name = "d14Lbl";
			this.d14Lbl.Size = new System.Drawing.Size(30, 40);
			this.d14Lbl.TabIndex = 26;
			this.d14Lbl.Text = "14";
			// 
			// d14TxtBox
			// 
			this.d14TxtBox.Location = new System.Drawing.Point(906, 48);
			this.d14TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d14TxtBox.Name = "d14TxtBox";
			this.d14TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d14TxtBox.TabIndex = 27;
			this.d14TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d14TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d14TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d14TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d13Lbl
			// 
			this.d13Lbl.AutoSize = true;
			this.d13Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d13Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d13Lbl.Location = new System.Drawing.Point(724, 44);
			this.d13Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d13Lbl.Name = "d13Lbl";
			this.d13Lbl.Size = new System.Drawing.Size(30, 40);
			this.d13Lbl.TabIndex = 24;
			this.d13Lbl.Text = "13";
			// 
			// d13TxtBox
			// 
			this.d13TxtBox.Location = new System.Drawing.Point(764, 48);
			this.d13TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d13TxtBox.Name = "d13TxtBox";
			this.d13TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d13TxtBox.TabIndex = 25;
			this.d13TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d13TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d13TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d13TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d12Lbl
			// 
			this.d12Lbl.AutoSize = true;
			this.d12Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d12Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d12Lbl.Location = new System.Drawing.Point(582, 44);
			this.d12Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d12Lbl.Name = "d12Lbl";
			this.d12Lbl.Size = new System.Drawing.Size(30, 40);
			this.d12Lbl.TabIndex = 22;
			this.d12Lbl.Text = "12";
			// 
			// d12TxtBox
			// 
			this.d12TxtBox.Location = new System.Drawing.Point(622, 48);
			this.d12TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d12TxtBox.Name = "d12TxtBox";
			this.d12TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d12TxtBox.TabIndex = 23;
			this.d12TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d12TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d12TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d12TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d11Lbl
			// 
			this.d11Lbl.AutoSize = true;
			this.d11Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d11Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d11Lbl.Location = new System.Drawing.Point(440, 44);
			this.d11Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d11Lbl.Name = "d11Lbl";
			this.d11Lbl.Size = new System.Drawing.Size(30, 40);
			this.d11Lbl.TabIndex = 20;
			this.d11Lbl.Text = "11";
			// 
			// d11TxtBox
			// 
			this.d11TxtBox.Location = new System.Drawing.Point(480, 48);
			this.d11TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d11TxtBox.Name = "d11TxtBox";
			this.d11TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d11TxtBox.TabIndex = 21;
			this.d11TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d11TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d11TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d11TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d10Lbl
			// 
			this.d10Lbl.AutoSize = true;
			this.d10Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d10Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d10Lbl.Location = new System.Drawing.Point(298, 44);
			this.d10Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d10Lbl.Name = "d10Lbl";
			this.d10Lbl.Size = new System.Drawing.Size(30, 40);
			this.d10Lbl.TabIndex = 18;
			this.d10Lbl.Text = "10";
			// 
			// d10TxtBox
			// 
			this.d10TxtBox.Location = new System.Drawing.Point(338, 48);
			this.d10TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d10TxtBox.Name = "d10TxtBox";
			this.d10TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d10TxtBox.TabIndex = 19;
			this.d10TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d10TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d10TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d10TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d9Lbl
			// 
			this.d9Lbl.AutoSize = true;
			this.d9Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d9Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d9Lbl.Location = new System.Drawing.Point(166, 44);
			this.d9Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d9Lbl.Name = "d9Lbl";
			this.d9Lbl.Size = new System.Drawing.Size(20, 40);
			this.d9Lbl.TabIndex = 16;
			this.d9Lbl.Text = "9";
			// 
			// d9TxtBox
			// 
			this.d9TxtBox.Location = new System.Drawing.Point(196, 48);
			this.d9TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d9TxtBox.Name = "d9TxtBox";
			this.d9TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d9TxtBox.TabIndex = 17;
			this.d9TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d9TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d9TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d9TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d8Lbl
			// 
			this.d8Lbl.AutoSize = true;
			this.d8Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d8Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d8Lbl.Location = new System.Drawing.Point(24, 44);
			this.d8Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d8Lbl.Name = "d8Lbl";
			this.d8Lbl.Size = new System.Drawing.Size(20, 40);
			this.d8Lbl.TabIndex = 14;
			this.d8Lbl.Text = "8";
			// 
			// d8TxtBox
			// 
			this.d8TxtBox.Location = new System.Drawing.Point(54, 48);
			this.d8TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d8TxtBox.Name = "d8TxtBox";
			this.d8TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d8TxtBox.TabIndex = 15;
			this.d8TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d8TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d8TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d8TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d7Lbl
			// 
			this.d7Lbl.AutoSize = true;
			this.d7Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d7Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d7Lbl.Location = new System.Drawing.Point(876, 2);
			this.d7Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d7Lbl.Name = "d7Lbl";
			this.d7Lbl.Size = new System.Drawing.Size(20, 40);
			this.d7Lbl.TabIndex = 12;
			this.d7Lbl.Text = "7";
			// 
			// d7TxtBox
			// 
			this.d7TxtBox.Location = new System.Drawing.Point(906, 6);
			this.d7TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d7TxtBox.Name = "d7TxtBox";
			this.d7TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d7TxtBox.TabIndex = 13;
			this.d7TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d7TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d7TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d7TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d6Lbl
			// 
			this.d6Lbl.AutoSize = true;
			this.d6Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d6Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d6Lbl.Location = new System.Drawing.Point(734, 2);
			this.d6Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d6Lbl.Name = "d6Lbl";
			this.d6Lbl.Size = new System.Drawing.Size(20, 40);
			this.d6Lbl.TabIndex = 10;
			this.d6Lbl.Text = "6";
			// 
			// d6TxtBox
			// 
			this.d6TxtBox.Location = new System.Drawing.Point(764, 6);
			this.d6TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d6TxtBox.Name = "d6TxtBox";
			this.d6TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d6TxtBox.TabIndex = 11;
			this.d6TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d6TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d6TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d6TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d5Lbl
			// 
			this.d5Lbl.AutoSize = true;
			this.d5Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d5Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d5Lbl.Location = new System.Drawing.Point(592, 2);
			this.d5Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d5Lbl.Name = "d5Lbl";
			this.d5Lbl.Size = new System.Drawing.Size(20, 40);
			this.d5Lbl.TabIndex = 8;
			this.d5Lbl.Text = "5";
			// 
			// d5TxtBox
			// 
			this.d5TxtBox.Location = new System.Drawing.Point(622, 6);
			this.d5TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d5TxtBox.Name = "d5TxtBox";
			this.d5TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d5TxtBox.TabIndex = 9;
			this.d5TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d5TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d5TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d5TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d4Lbl
			// 
			this.d4Lbl.AutoSize = true;
			this.d4Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d4Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d4Lbl.Location = new System.Drawing.Point(450, 2);
			this.d4Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d4Lbl.Name = "d4Lbl";
			this.d4Lbl.Size = new System.Drawing.Size(20, 40);
			this.d4Lbl.TabIndex = 6;
			this.d4Lbl.Text = "4";
			// 
			// d4TxtBox
			// 
			this.d4TxtBox.Location = new System.Drawing.Point(480, 6);
			this.d4TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d4TxtBox.Name = "d4TxtBox";
			this.d4TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d4TxtBox.TabIndex = 7;
			this.d4TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d4TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d4TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d4TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d3Lbl
			// 
			this.d3Lbl.AutoSize = true;
			this.d3Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d3Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d3Lbl.Location = new System.Drawing.Point(308, 2);
			this.d3Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d3Lbl.Name = "d3Lbl";
			this.d3Lbl.Size = new System.Drawing.Size(20, 40);
			this.d3Lbl.TabIndex = 4;
			this.d3Lbl.Text = "3";
			// 
			// d3TxtBox
			// 
			this.d3TxtBox.Location = new System.Drawing.Point(338, 6);
			this.d3TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d3TxtBox.Name = "d3TxtBox";
			this.d3TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d3TxtBox.TabIndex = 5;
			this.d3TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d3TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d3TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d3TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d2Lbl
			// 
			this.d2Lbl.AutoSize = true;
			this.d2Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d2Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d2Lbl.Location = new System.Drawing.Point(166, 2);
			this.d2Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d2Lbl.Name = "d2Lbl";
			this.d2Lbl.Size = new System.Drawing.Size(20, 40);
			this.d2Lbl.TabIndex = 2;
			this.d2Lbl.Text = "2";
			// 
			// d2TxtBox
			// 
			this.d2TxtBox.Location = new System.Drawing.Point(196, 6);
			this.d2TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d2TxtBox.Name = "d2TxtBox";
			this.d2TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d2TxtBox.TabIndex = 3;
			this.d2TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d2TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d2TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d2TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// d1Lbl
			// 
			this.d1Lbl.AutoSize = true;
			this.d1Lbl.Dock = System.Windows.Forms.DockStyle.Right;
			this.d1Lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.d1Lbl.Location = new System.Drawing.Point(24, 2);
			this.d1Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.d1Lbl.Name = "d1Lbl";
			this.d1Lbl.Size = new System.Drawing.Size(20, 40);
			this.d1Lbl.TabIndex = 0;
			this.d1Lbl.Text = "1";
			// 
			// d1TxtBox
			// 
			this.d1TxtBox.BackColor = System.Drawing.SystemColors.Window;
			this.d1TxtBox.Location = new System.Drawing.Point(54, 6);
			this.d1TxtBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.d1TxtBox.Name = "d1TxtBox";
			this.d1TxtBox.Size = new System.Drawing.Size(83, 29);
			this.d1TxtBox.TabIndex = 1;
			this.d1TxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.d1TxtBox.TextChanged += new System.EventHandler(this.d1TxtBox_TextChanged);
			this.d1TxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.d1TxtBox_KeyPress);
			this.d1TxtBox.Leave += new System.EventHandler(this.d1TxtBox_Leave);
			// 
			// btnNormalize
			// 
			this.btnNormalize.Location = new System.Drawing.Point(199, 4);
			this.btnNormalize.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnNormalize.Name = "btnNormalize";
			this.btnNormalize.Size = new System.Drawing.Size(176, 61);
			this.btnNormalize.TabIndex = 3;
			this.btnNormalize.Text = "Удалить точки";
			this.btnNormalize.UseVisualStyleBackColor = true;
			this.btnNormalize.Click += new System.EventHandler(this.btnNormalize_Click);
			// 
			// GraphAddEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1009, 512);
			this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.Name = "GraphAddEditForm";
			this.Text = "Редактирование : Нормы рабочего времени";
			this.buttonsPanel.ResumeLayout(false);
			this.dataPanel.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		private void btnNormalize_Click(object sender, EventArgs e)
		{
			// Works on the bound row, so it also catches dots that came in by pasting.
			replaceDots();
		}
		
		/// <summary>
		/// Rewrites D1 to D31 of the selected row with every dot turned into a comma. It reads the
		/// row, not the text boxes. A null column becomes an empty string.
		/// </summary>
		private void replaceDots()
		{
			int i;
			DataRow graph = dataModel.getSelectedRow(); 
			// One descriptor per day; index i maps to column D(i+1).
			ColumnBaseInfo[] bi = new ColumnBaseInfo[31];
			for(i = 0; i<31; i++)
			{
				String column = "D"+(i+1);
				// Each day column is sent as VARCHAR of length 5.
				bi[i] = new ColumnBaseInfo(column, "VARCHAR", 5, true); 
				((ColumnValueInfo)bi[i]).Value = graph[column].ToString().Replace('.', ',');
			}
			// All 31 columns go to the data model in one call, including those without a dot.
			dataModel.setValueToColumForBidingRow(ref bi);
		}
	}
}
