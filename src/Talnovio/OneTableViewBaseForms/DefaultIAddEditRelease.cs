/*
 * Connects the fields of one data row to the input controls of an add/edit form, and adds
 * validation, keyboard focus moves and automatic code assignment. setBidingComponentsWithRow walks
 * the link table arrayLinks, which is either supplied to the constructor or read by
 * fillArrayLinksFromDB. For each entry, a helper chosen by control type adds the binding, key
 * handlers, tab index and validator. Validators live in each control's Tag, required controls
 * collect in controlForInput, and controls with a positive tab index are registered in
 * focusedComponets under that index. isAllInput reads controlForInput and the Tags, and the
 * Alt+Up/Alt+Down handler reads focusedComponets.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using C_ManagerConnectionSystem = Talnovio.ManagerConnection.ManagerConnectionSystem;

using Talnovio.DataModels;

using Talnovio.ManagerMainWindow;

using TextBoxWithButton;

using FirebirdSql.Data.FirebirdClient;
using DateTextBox;

namespace Talnovio.OneTableViewBaseForms
{
	/// <summary>
	/// Holds the state shared with the nested helpers. They receive this object as IAddEdit and
	/// reach its protected fields and handlers. Most helper methods that need those members cast it
	/// back to DefaultIAddEditRelease and return without doing anything when the cast fails.
	/// </summary>
	public class DefaultIAddEditRelease : IAddEdit
	{
		#region ITabStopIndexBindingKeyEventCreator
		/// <summary>
		/// Base helper for every control that is not a DateTextBox, TextBoxWithButton, ComboBox or
		/// ExtendedComboBox. The derived helpers override only the steps their control type handles
		/// differently.
		/// </summary>
		public class DefaultITabStopIndexBindingKeyEventCreatorRelease : ITabStopIndexBindingKeyEventCreator
		{
			#region определение переменнных класса
			/// <summary>
			/// Form passed in by the factory; the combobox helper uses it as the owner of the
			/// validators and error providers it creates.
			/// </summary>
			protected Form ownerForm;
			#endregion

			#region определение конструктора класса
			public DefaultITabStopIndexBindingKeyEventCreatorRelease(Form ownerForm)
			{
				this.ownerForm = ownerForm;
			}
			#endregion

			#region Определение методов...

			/// <summary>
			/// setValidator calls this when a foreign-field validator is wanted. ComboBox and
			/// ExtendedComboBox controls are left untouched, and nothing is attached when the field
			/// info has no foreignFieldName. A not-null field gets NotNullValidating and joins the
			/// required list checked by isAllInput. An optional field gets DelIdValidated after
			/// validation.
			/// </summary>
			public virtual void setValidatorForTxtBoxLink(ref Control control, ref SqlFieldInfo fi, IAddEdit defIAddeditReleaseParam)
			{
				DefaultIAddEditRelease defIAddEditRelease = defIAddeditReleaseParam as DefaultIAddEditRelease;

				if (defIAddEditRelease == null) return;
				if ((control is ComboBox) || (control is ExtendedComboBox.ExtendedComboBox))
					return;

				if (!String.IsNullOrEmpty(fi.inputFieldInfo.foreignFieldName))
				{
					// The validator carries the foreign field name and is stored in Tag, which is
					// where isAllInput and delValidator look it up.
					MyValidation delMyValidation = new MyValidation(defIAddEditRelease.ownerForm, new System.Windows.Forms.ErrorProvider(defIAddEditRelease.ownerForm), fi.inputFieldInfo.foreignFieldName, true);
					control.Tag = delMyValidation;
					if (fi.inputFieldInfo.notnull)
					{
						control.Validating += new System.ComponentModel.CancelEventHandler(MyValidation.NotNullValidating);
						defIAddEditRelease.ControlForInput.Add(control);
					}
					else
					{
						control.Validated += new EventHandler(MyValidation.DelIdValidated);
					}
				}
			}

			/// <summary>
			/// Link entries whose control name was not found on the form have a null component, so
			/// they are skipped here.
			/// </summary>
			public virtual void setTabStopIndexValues(ref Control control, ref InputFieldInfo inputFieldInfo)
			{
				if (control == null) return;
				control.TabStop = true;
				control.TabIndex = inputFieldInfo.tabIndex;
			}

			/// <summary>
			/// TextBox binds Text directly. CheckBox binds Checked with formatting on: Format turns
			/// a stored "1" into true and anything else, including DBNull, into false, and Parse
			/// writes true back as "1" and false as "0". Other control types get no binding from
			/// this helper.
			/// </summary>
			public virtual void setBinding(ref Control component, ref BindingSource bs, string fieldName, IAddEdit defIAddEditRelease)
			{
				if (component is TextBox)
					component.DataBindings.Add(
						new System.Windows.Forms.Binding(
						"Text",
						bs,
						fieldName));
				else if (component is CheckBox)
				{
					Binding st1 = new Binding("Checked", bs, fieldName, true);
					st1.Parse += new ConvertEventHandler(defIAddEditRelease.boolaenValueToString);
					st1.Format += new ConvertEventHandler(defIAddEditRelease.strValueToBoolean);
					component.DataBindings.Add(st1);
				}
			}

			/// <summary>
			/// Attaches the Alt+Up/Alt+Down focus handler. An ExtendedComboBox subscribes through
			/// its own type, so a KeyDown declared on that class is the one used.
			/// </summary>
			public virtual void setKeyEventHandler(ref Control component, IAddEdit defIAddEditReleaseParam)
			{
				DefaultIAddEditRelease defIAddEditRelease = defIAddEditReleaseParam as DefaultIAddEditRelease;
				if (defIAddEditRelease == null) return;
				if (component == null) return;
				ExtendedComboBox.ExtendedComboBox extCB = component as ExtendedComboBox.ExtendedComboBox;
				if (extCB == null)
					component.KeyDown += new KeyEventHandler(defIAddEditRelease.AddEditBaseForm_KeyDown);
				else
					extCB .KeyDown += new KeyEventHandler(defIAddEditRelease .AddEditBaseForm_KeyDown);
			}
			#endregion

		}

		/// <summary>
		/// Helper for ComboBox and ExtendedComboBox controls. Because setKeyEventHandler is
		/// inherited, setBindingForComponent gives a combobox the Alt+Up/Alt+Down handler first and
		/// then, inside setBinding, CBox_KeyDown.
		/// </summary>
		public class ComboBoxTabStopIndexBindingKeyEventCreaterRelease : DefaultITabStopIndexBindingKeyEventCreatorRelease
		{
			#region определение конструктора
			public ComboBoxTabStopIndexBindingKeyEventCreaterRelease(Form ownerFor): base(ownerFor){}
			#endregion

			#region Определение методов...

			/// <summary>
			/// Unlike the base helper, a required combobox gets a not-null validator keyed by its
			/// own field name, whether or not a foreign field name exists, and is added to
			/// controlForInput. An optional combobox gets a validator holding the foreign field
			/// name, which may be empty, and runs DelIdValidated after validation. Both variants
			/// are stored in Tag.
			/// </summary>
			public override void setValidatorForTxtBoxLink(ref Control control, ref SqlFieldInfo fi, IAddEdit defIAddEditReleaseParam)
			{
				DefaultIAddEditRelease defIAddEditRelease = defIAddEditReleaseParam as DefaultIAddEditRelease;

				if (defIAddEditRelease == null) return;
				if (fi.inputFieldInfo.notnull)
				{
					MyValidation delMyValidation = new MyValidation(ownerForm, new System.Windows.Forms.ErrorProvider(ownerForm), true, fi.name);
					control.Validating += new System.ComponentModel.CancelEventHandler(MyValidation.NotNullValidating);
					defIAddEditRelease.controlForInput.Add(control);
					control.Tag = delMyValidation;
				}
				else
				{
					MyValidation delMyValidation = new MyValidation(ownerForm, new System.Windows.Forms.ErrorProvider(ownerForm), fi.inputFieldInfo.foreignFieldName, false);
					control.Validated += new EventHandler(MyValidation.DelIdValidated);
					control.Tag = delMyValidation;
				}
			}

			/// <summary>
			/// The list is filled from a foreign table when some link's nameVisualisationField
			/// equals fieldName. In that case the helper loads the table through
			/// openSelectFunctions, shows foreignFieldForVisualisation and uses the table's id
			/// field as the value. It then binds SelectedValue to the link's fieldName and Text to
			/// fieldName. Example: a link with fieldName X_ID and nameVisualisationField X_NAME
			/// makes the box bound to X_NAME show names from the foreign table while writing the
			/// chosen id to X_ID.
			/// </summary>
			public override void setBinding(ref Control component, ref BindingSource bs, string fieldName, IAddEdit defIAddEditReleaseParam)
			{
				DefaultIAddEditRelease defIAddEditRelease = defIAddEditReleaseParam as DefaultIAddEditRelease;
				if (defIAddEditRelease == null) return;


				//ищем эту навзу компоненты в массиве arrayLinks
				//если есть то берем информацию по связям.

				//Если нет арганизуем создание связи по умолчанию.
				ExtendedComboBox.ExtendedComboBox extendedCBoxComponent = component as ExtendedComboBox.ExtendedComboBox;
				if (extendedCBoxComponent != null)
				{
					ComboBox cBoxComponent = extendedCBoxComponent.getComboBox();
					// Text and cursor handling for ExtendedComboBox; when no link matches, this
					// branch adds no binding at all.
					extendedCBoxComponent.TextValueCursorEnable = true;
					extendedCBoxComponent.KeyDown += new KeyEventHandler(defIAddEditRelease.CBox_KeyDown);
					LinkComponentField.FindLinkCompomentFieldTypeResult res;
					LinkComponentField find = defIAddEditRelease.findLinkComponentInfo(defIAddEditRelease.arrayLinks, fieldName, out res);
					if (res == LinkComponentField.FindLinkCompomentFieldTypeResult.PRESENT)
					{
						DataModel dm; DataTable dt;
						createDataSourceForTable(defIAddEditRelease.openSelectFunctions, find.nameForeignTable, out dm, out dt);
						setDataSourceToCBox(ref extendedCBoxComponent, find.foreignFieldForVisualisation, dm.TableIdFieldName, dm, dt);

						extendedCBoxComponent.DataBindings.Add("SelectedValue", bs, find.fieldName);
						extendedCBoxComponent.DataBindings.Add(
							new System.Windows.Forms.Binding(
							"Text",
							bs,
							fieldName));
					}
				}
				else
				{
					ComboBox cBoxComponent = component as ComboBox;
					// DropDown style with Suggest autocompletion from ListItems lets the user type
					// and get suggestions drawn from the loaded items.
					cBoxComponent.DropDownStyle = ComboBoxStyle.DropDown;
					cBoxComponent.AutoCompleteMode = AutoCompleteMode.Suggest;
					cBoxComponent.AutoCompleteSource = AutoCompleteSource.ListItems;
					cBoxComponent.KeyDown += new KeyEventHandler(defIAddEditRelease.CBox_KeyDown);
					LinkComponentField.FindLinkCompomentFieldTypeResult res;
					LinkComponentField find = defIAddEditRelease.findLinkComponentInfo(defIAddEditRelease.arrayLinks, fieldName, out res);
					if (res == LinkComponentField.FindLinkCompomentFieldTypeResult.PRESENT)
					{
						DataModel dm; DataTable dt;
						createDataSourceForTable(defIAddEditRelease.openSelectFunctions, find.nameForeignTable, out dm, out dt);
						setDataSourceToCBox(ref cBoxComponent, find.foreignFieldForVisualisation, dm.TableIdFieldName, dm, dt);

						cBoxComponent.DataBindings.Add("SelectedValue", bs, find.fieldName);
						cBoxComponent.DataBindings.Add(
							new System.Windows.Forms.Binding(
							"Text",
							bs,
							fieldName));
					}
					else
					{
						// With no link, the field's own DisplayInfoArray becomes the item list:
						// DisplayGridValue is shown and DbValue is written to fieldName. An empty
						// array leaves the box unbound.
						SqlFieldInfo sfi = defIAddEditRelease.findFieldsInfo(defIAddEditRelease.dataModel .fieldsModel, fieldName);
						if (sfi.DisplayInfoArray.Length > 0)
						{
							cBoxComponent.DataSource = sfi.DisplayInfoArray;
							cBoxComponent.DisplayMember = "DisplayGridValue";
							cBoxComponent.ValueMember = "DbValue";
							cBoxComponent.DataBindings.Add("SelectedValue", bs, fieldName);
						}
					}
				}
			}

			#endregion

		}

		/// <summary>
		/// Helper for DateTextBox controls. The factory sends only DateTextBox instances here,
		/// which is what the direct casts rely on.
		/// </summary>
		public class DateTextBoxTabStopIndexBindingKeyEventCreaterRelease : DefaultITabStopIndexBindingKeyEventCreatorRelease
		{
			#region определение конструктора
			public DateTextBoxTabStopIndexBindingKeyEventCreaterRelease(Form ownerForm) : base(ownerForm) { }
			#endregion

			#region Определение методов...

			public override void setTabStopIndexValues(ref Control control, ref InputFieldInfo inputFieldInfo)
			{
				DateTextBox.DateTextBox dateTextBoxControl = (DateTextBox.DateTextBox)control;
				dateTextBoxControl.TabStop = true;
				dateTextBoxControl.TabIndex = inputFieldInfo.tabIndex;
			}
			public override void setKeyEventHandler(ref Control component, IAddEdit defIAddEditReleaseParam)
			{
				DefaultIAddEditRelease defIAddEditRelease = defIAddEditReleaseParam as DefaultIAddEditRelease;
				if (defIAddEditRelease == null) return;
				DateTextBox.DateTextBox _component = (DateTextBox.DateTextBox)component;
				_component.KeyDown += new KeyEventHandler(defIAddEditRelease.AddEditBaseForm_KeyDown);
			}

			public override void setBinding(ref Control component, ref BindingSource bs, string fieldName, IAddEdit defIAddEditRelease)
			{
				// Binds the control's TextValue property rather than Text.
				component.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", bs, fieldName));
			}

			#endregion
		}

		/// <summary>
		/// Helper for TextBoxWithButton controls. Like the date helper, it casts directly, binds
		/// TextValue and inherits the foreign-field validator from the base helper.
		/// </summary>
		public class TextBoxWithButtonTabStopIndexBindingKeyEventCreaterRelease : DefaultITabStopIndexBindingKeyEventCreatorRelease
		{
			#region определение конструктора
			public TextBoxWithButtonTabStopIndexBindingKeyEventCreaterRelease(Form ownerForm) : base(ownerForm) { }
			#endregion

			#region Определение методов...

			public override void setTabStopIndexValues(ref Control control, ref InputFieldInfo inputFieldInfo)
			{
				TextBoxWithButton.TextBoxWithButton textBoxWithButtonControl = (TextBoxWithButton.TextBoxWithButton)control;
				textBoxWithButtonControl.TabStop = true;
				textBoxWithButtonControl.TabIndex = inputFieldInfo.tabIndex;
			}
			public override void setKeyEventHandler(ref Control component, IAddEdit defIAddEditReleaseParam)
			{
				DefaultIAddEditRelease defIAddEditRelease = defIAddEditReleaseParam as DefaultIAddEditRelease;
				if (defIAddEditRelease == null) return;

				TextBoxWithButton.TextBoxWithButton _component = (TextBoxWithButton.TextBoxWithButton)component;
				_component.KeyDown += new KeyEventHandler(defIAddEditRelease.AddEditBaseForm_KeyDown);
			}

			public override void setBinding(ref Control component, ref BindingSource bs, string fieldName, IAddEdit defIAddEditRelease)
			{

				component.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", bs, fieldName));
			}

			#endregion
		}
		#endregion

		#region определение переменных класса...
		/// <summary>
		/// Required controls checked by isAllInput. The list object comes from the constructor, so
		/// controls added here are seen by the caller that holds the same list.
		/// </summary>
		protected List <Control> controlForInput;
		/// <summary>
		/// Source of database connections, both for code assignment and for reading the link table.
		/// </summary>
		protected IManagerCoordinationSystem managerCoordinationSystem;
		/// <summary>
		/// Model of the edited table: field infos, binding source, selected row and code-table
		/// settings.
		/// </summary>
		protected Talnovio.DataModels.DataModel dataModel;
		protected Form ownerForm;
		/// <summary>
		/// Supplies the data models of foreign tables for combobox item lists.
		/// </summary>
		protected IOpenSelect openSelectFunctions;

		/// <summary>
		/// One entry per bound field, pairing a field name with its control and foreign-table
		/// details.
		/// </summary>
		protected LinkComponentField[] arrayLinks;
		/// <summary>
		/// Maps a tab index to the control that registered it first; Alt+Up/Alt+Down moves between
		/// adjacent keys.
		/// </summary>
		protected Dictionary <int, Control> focusedComponets;
		#endregion

		#region определение статических методов класса...

		/// <summary>
		/// Chooses the helper by control type, checking DateTextBox first, then TextBoxWithButton,
		/// then the two combobox types. Anything else, including a null control, gets the base
		/// helper.
		/// </summary>
		public static ITabStopIndexBindingKeyEventCreator createTabStopIndexBindingKeyEventCreator(ref Control component, Form ownerForm)
		{
			ITabStopIndexBindingKeyEventCreator iTab;
			if (component is DateTextBox.DateTextBox)
			{
				iTab = new DateTextBoxTabStopIndexBindingKeyEventCreaterRelease(ownerForm);
			}
			else
				if (component is TextBoxWithButton.TextBoxWithButton)
				{
					iTab = new TextBoxWithButtonTabStopIndexBindingKeyEventCreaterRelease(ownerForm);
				}
				else
					if ((component is ComboBox) || (component is ExtendedComboBox.ExtendedComboBox))
					{
						iTab = new ComboBoxTabStopIndexBindingKeyEventCreaterRelease(ownerForm);
					}
					else
					{
						iTab = new DefaultITabStopIndexBindingKeyEventCreatorRelease(ownerForm);
					}
			return iTab;
		}
		#endregion

		#region определение методов которые const
		/// <summary>
		/// Exposes the same list instance, not a copy.
		/// </summary>
		public List <Control > ControlForInput
		{
			get
			{
				return controlForInput;
			}
		}
		#endregion

		#region определение конструкторов класса...
		/// <summary>
		/// Only references are stored. Although arrayLinks is passed by ref, fillArrayLinksFromDB
		/// later assigns a new array to the field alone, so the caller's variable keeps the old
		/// one. getFillingArrayLinks returns the current array.
		/// </summary>
		public DefaultIAddEditRelease(
			Form ownerForm,
			IOpenSelect openSelectFunctions,
			DataModel dataModel,
			IManagerCoordinationSystem managerCoordinationSystem,
			ref LinkComponentField[] arrayLinks,
			ref List<Control> controlForInput)
		{
			this.controlForInput = controlForInput;
			this.managerCoordinationSystem = managerCoordinationSystem;
			this.dataModel = dataModel;
			this.ownerForm = ownerForm;
			this.openSelectFunctions = openSelectFunctions;

			this.arrayLinks = arrayLinks;
			this.focusedComponets = new Dictionary<int, Control>();

		}
		#endregion

		#region определение методов общих для всех IAddEdit...

		#region определение методов именно для кодирования ...

		/// <summary>
		/// Asks the owner form for the shablon string when the form is one of the two supported
		/// types. Otherwise it returns null, which stops setCodeInComponent from assigning a code.
		/// </summary>
		public string createShablon()
		{
			if (ownerForm is forOneTableAddEditBaseForm)
			{
				return ((forOneTableAddEditBaseForm )ownerForm ).createShablon();
			}
			else
			if (ownerForm is IforMasterDetailTableViewAddEditBaseForm)
			{
				return ((IforMasterDetailTableViewAddEditBaseForm)ownerForm).createShablon();
			}
			return null;
		}


		/// <summary>
		/// Assigns a generated code to row numRow of dm only when the model's code table exists,
		/// isNewCode reports true and the shablon is non-empty. The code status is first changed to
		/// RESERV, then the target column is looked up; a missing column shows a message and
		/// assigns nothing. A code that already exists is passed to fixCodeValue and ends in
		/// CodeValueNotUnicException. The table check, status change and code generation use the
		/// instance's dataModel, while the uniqueness check and the row write go to dm.
		/// </summary>
		public void setCodeInComponent(DataModel dm, int numRow, Talnovio.DataModels.DataModel.ShablonPosition shablonPosition)
		{
			string shablon = createShablon();
			System.Collections.ArrayList paramConnecionList = new System.Collections.ArrayList();
			FbConnection paramConnection = this .managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref paramConnecionList);
			if (Talnovio.DataModels.DataModel.isExistsTable(paramConnection, this.dataModel.CodeTableName)
				&& dataModel.isNewCode() && !String.IsNullOrEmpty(shablon))
			{
				FbConnection paramConnectionNotTransaction = this.managerCoordinationSystem.getManagerConnectionSystem().getNewOpenConnection(ref paramConnecionList);
				FbTransaction paramTranzaction = paramConnectionNotTransaction.BeginTransaction();
				// The code status is set to RESERV before the code is generated, and only
				// changeCodeStatus receives this transaction.
				Talnovio.DataModels.DataModel.changeCodeStatus(ref paramConnectionNotTransaction, ref paramTranzaction, ref this.dataModel, DataModel.CodeStatus.RESERV);

				//заполнить код...
				string fieldNameForSetCode = Talnovio.DataModels.DataModel.getFieldNameForSetCode(ref paramConnection, ref dataModel);
				if (String.IsNullOrEmpty(fieldNameForSetCode))
				{
					MessageBox.Show(
						"Для таблицы "
						+ dm .TableName
						+ " существует таблица кодов "
						+ dm .CodeTableName
						+ " но не указано в SqlFieldInfoArray столбец для кодирования",
						"Ошибка в механизме кодирования",
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation);
				}
				else
				{
					string id;
					string code = this.dataModel.getCode(shablonPosition, shablon, out id, ref paramConnection);

					if (dm .ifCodeValueExist(code, ref paramConnection))
					{
						C_ManagerConnectionSystem mcs = managerCoordinationSystem.getManagerConnectionSystem();
						dm.fixCodeValue(code, ref mcs);
						throw new CodeValueNotUnicException(" В таблице " + dm .TableName + " нарушена уникальность кодового поля");
					}
					else
					{
						// The code is written straight into the first table of dm's data set, and
						// EndEdit ends the row edit. The id returned alongside the code is kept in
						// IdFromTableCode.
						dm.IndexSelectedRow = numRow;
						dm.getDataSource().Tables[0].Rows[numRow][fieldNameForSetCode] = code;
						dm.getDataSource().Tables[0].Rows[numRow].EndEdit();
						dm.IdFromTableCode = id;
					}
				}
			}
		}
		#endregion

		public void storeControlsValues()
		{
		}

		public void restoreControlsValues()
		{
		}

		/// <summary>
		/// Rebuilds arrayLinks from the rows of SQLFIELDSINFOARRAY whose TABLENAME equals the
		/// model's table. The array is sized by a separate count query before the reader runs.
		/// ISNOTFOREIGNFIELD defaults to "1", so a missing value counts as a non-foreign field.
		/// Each COMPONENT name is resolved against childForm's controls, and a name not found there
		/// gives a null component. A count of zero throws an exception.
		/// </summary>
		public void fillArrayLinksFromDB(Form childForm)
		{
			int countRecordInTable = DefaultSqlTxts.getCountRecordInSelect(this.managerCoordinationSystem.getManagerConnectionSystem(), "SQLFIELDSINFOARRAY", "TABLENAME", this.dataModel.TableName, true);
			if (countRecordInTable > 0)
			{
				arrayLinks = new LinkComponentField [countRecordInTable];
				int i = 0;
				//Применение использования reader...
				FbCommand command = null;
				FbDataReader myReader = null;
				try
				{
					command = DefaultSqlTxts.configCommandForReader(this.managerCoordinationSystem.getManagerConnectionSystem(), DefaultSqlTxts.getSqlTxtForSelectRecords("SQLFIELDSINFOARRAY", "TABLENAME", "TABLENAME", true), "TABLENAME", this.dataModel.TableName);
					myReader = command.ExecuteReader();
					while (myReader.Read())
					{
						arrayLinks[i].fieldName = DefaultSqlTxts.getValue(myReader, "NAME", "");
						if (DefaultSqlTxts.getValue(myReader, "ISNOTFOREIGNFIELD", "1") == "1")
							arrayLinks[i].isNotForeignField = true;
						else
							arrayLinks[i].isNotForeignField = false;

						arrayLinks[i].nameForeignTable = DefaultSqlTxts.getValue(myReader, "NAMEFOREIGNTABLE", "");
						arrayLinks[i].nameForeignField = DefaultSqlTxts.getValue(myReader, "NAMEFOREIGNFIELD", "");
						arrayLinks[i].nameVisualisationField = DefaultSqlTxts.getValue(myReader, "NAMEVISUALISATIONFIELD", "");
						arrayLinks[i].foreignFieldForVisualisation = DefaultSqlTxts.getValue(myReader, "FOREIGNFIELDFORVISUALISATION", "");

						arrayLinks[i].component = getComponentFromForm(childForm.Controls, DefaultSqlTxts.getValue(myReader, "COMPONENT", ""));
						i++;
					}
				}
				finally
				{
					// The reader and the command's connection are closed even when reading throws.
					myReader.Close();
					command.Connection.Close();
				}
			}
			else
			{
				throw new Exception("В структуре Базы данных нет информации о таблице " + this.dataModel.TableName);
			}
		}

		public LinkComponentField[] getFillingArrayLinks()
		{
			return arrayLinks;
		}

		/// <summary>
		/// Depth-first, case-insensitive search by Name. At each level, a direct child whose name
		/// matches is returned even if an earlier sibling's subtree already held a match. Once a
		/// subtree match is found, later subtrees are not searched. Example: children [panel
		/// containing okBtn, okBtn] return the second, direct okBtn. Returns null when nothing
		/// matches.
		/// </summary>
		public Control getComponentFromForm(Control.ControlCollection formsControl, string nameComponent)
		{

			Control searchControl = null;
			foreach (Control C in formsControl)
			{
				if (C.Name.ToUpper() == nameComponent.ToUpper())
				{
					return C;
				}

				if (C.Controls.Count > 0 && searchControl == null)
					searchControl = getComponentFromForm(C.Controls, nameComponent);
			}
			return searchControl;

		}

		#region Методы сугубо для ComboBox...
		/// <summary>
		/// Sets DataSource before DisplayMember and ValueMember, so the member names are applied to
		/// the new list.
		/// </summary>
		public static void setDataSourceToCBox(ref ComboBox cBox, string ColumnForVisualisation, string Id_Field, DataModel dm, DataTable dt)
		{
			cBox.DataSource = dt;
			cBox.DisplayMember = ColumnForVisualisation;
			cBox.ValueMember = Id_Field;
		}
		public static void setDataSourceToCBox(ref ExtendedComboBox.ExtendedComboBox cBox, string ColumnForVisualisation, string Id_Field, DataModel dm, DataTable dt)
		{
			cBox.DataSource = dt;
			cBox.DisplayMember = ColumnForVisualisation;
			cBox.ValueMember = Id_Field;
		}

		/// <summary>
		/// Loads the foreign table's model and takes its table by name from the model's data set.
		/// DataSet's name indexer gives null when no table has that name.
		/// </summary>
		public static void createDataSourceForTable(IOpenSelect openSelectFunctions,string tableName, out DataModel dm, out DataTable dt)
		{
			dm = openSelectFunctions .getDataModelForTable(tableName);
			DataSet ds = dm.getDataSource();
			dt = ds.Tables[tableName];
		}
		/// <summary>
		/// Same as createDataSourceForTable, but gets the model through
		/// getDataModelForTableIgnorePreloadTables.
		/// </summary>
		public static void createDataSourceForTableIgnorPreload(IOpenSelect openSelectFunctions, string tableName, out DataModel dm, out DataTable dt)
		{
			dm = openSelectFunctions.getDataModelForTableIgnorePreloadTables(tableName);
			DataSet ds = dm.getDataSource();
			dt = ds.Tables[tableName];
		}
		#endregion
		
		/// <summary>
		/// Finds the first control whose exact runtime type is TabControl by comparing full type
		/// names case-insensitively, so a class derived from TabControl is not matched. The search
		/// order is the same as in getComponentFromForm.
		/// </summary>
		public static Control getTabControl(Control.ControlCollection formsControl)
		{
			Control searchControl = null;
			foreach (Control C in formsControl)
			{
				if (C.GetType().ToString().ToUpper() == "System.Windows.Forms.TabControl".ToUpper())
				{
					return C;
				}

				if (C.Controls.Count > 0 && searchControl == null)
				searchControl = getTabControl(C.Controls);
			}
			return searchControl;

		}
		/// <summary>
		/// Resets every control in the tree to TabStop false and TabIndex 0, so only the controls
		/// later configured from arrayLinks take part in the tab order. searchControl is only ever
		/// assigned the result of the recursive call, which itself starts as null. The whole tree
		/// is therefore visited and the method returns null.
		/// </summary>
		public Control setComponentFromFormInBegState(Control.ControlCollection formsControl)
		{
			Control searchControl = null;
			foreach (Control C in formsControl)
			{
				if (C is DateTextBox.DateTextBox)
				{
					// The DateTextBox is set through its own type, so members it declares under
					// these names are the ones changed.
					DateTextBox.DateTextBox D = (DateTextBox.DateTextBox)C;
					D.TabStop = false;
					D.TabIndex = 0;
				}
				else
				{
					C.TabStop = false;
					C.TabIndex = 0;
				}
				if (C.Controls.Count > 0 && searchControl == null)
					searchControl = setComponentFromFormInBegState(C.Controls);
			}
			return searchControl;
		}

		/// <summary>
		/// Prepares the whole form for one row. It resets the tab settings, then for each link adds
		/// the binding and key handlers (non-foreign fields only) and the tab index, text length
		/// and validator (fields with a non-zero tabIndex). Finally it moves the binding source and
		/// the model's selected row to activeRow. arrayLinks must be filled before this is called.
		/// </summary>
		public void setBidingComponentsWithRow(int activeRow)
		{
			BindingSource bs = this.dataModel.getBindingDataSet();

			Control component = setComponentFromFormInBegState(ownerForm.Controls);

			for (int i = 0; i < arrayLinks.Length; i++)
			{
				ITabStopIndexBindingKeyEventCreator currentBindingKeyEventCreater = createTabStopIndexBindingKeyEventCreator(ref arrayLinks[i].component, this.ownerForm);

				this.setBindingForCurrentArrayListElement(ref bs, i, ref currentBindingKeyEventCreater);
				this.configComponetValidatingLengthTabIndexAndStopPosition(i, ref currentBindingKeyEventCreater);
			}
			//откатываем на активную точку...
			bs.Position = activeRow;

			dataModel.IndexSelectedRow = activeRow;
		}

		/// <summary>
		/// Looks the field up in the model by the link's field name. The tab index, text length and
		/// validator are set only when that field's input info has a non-zero tabIndex.
		/// </summary>
		private void configComponetValidatingLengthTabIndexAndStopPosition(int number, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater)
		{
			SqlFieldInfo fi = findFieldsInfo(this.dataModel.fieldsModel, arrayLinks[number].fieldName);
			if (isFillInputFieldInfo(fi.inputFieldInfo))
			{
				setTabIndex(ref arrayLinks[number].component, ref fi.inputFieldInfo, ref bindingKeyEventCreater);
				setTextLength(arrayLinks[number].component, fi);
				setValidatorForComponent(number, fi, ref bindingKeyEventCreater);
			}
		}

		/// <summary>
		/// A foreign-field validator is chosen when the field info already names a foreign field,
		/// or when another link displays this field, meaning its nameVisualisationField equals this
		/// field's name. In the second case that link's fieldName is copied into foreignFieldName
		/// first. Example: with links X_ID (visualising X_NAME) and X_NAME, the foreign field for
		/// X_NAME becomes X_ID. Otherwise a plain, type-based validator is set.
		/// </summary>
		private void setValidatorForComponent(int number, SqlFieldInfo fi, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater)
		{

			string foreignFieldName = null;
			if (!String.IsNullOrEmpty(fi.inputFieldInfo.foreignFieldName)
				|| findForeignFieldNameForWithField(this.arrayLinks[number].fieldName, ref arrayLinks, out foreignFieldName))
			{
				if (!String.IsNullOrEmpty(foreignFieldName))
				{
					fi.inputFieldInfo.foreignFieldName = foreignFieldName;

				}
				setValidator(ref arrayLinks[number].component, ref fi, true, ref bindingKeyEventCreater);
			}
			else
				setValidator(ref arrayLinks[number].component, ref fi, false, ref bindingKeyEventCreater);
		}


		/// <summary>
		/// Links marked as foreign fields get no binding and no key handler here; only
		/// isNotForeignField entries are bound.
		/// </summary>
		private void setBindingForCurrentArrayListElement(ref BindingSource bs, int number, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater)
		{
			if (this.arrayLinks[number].isNotForeignField)
			{
				this.setBindingForComponent(ref this.arrayLinks[number].component, ref bs, this.arrayLinks[number].fieldName, ref bindingKeyEventCreater);
			}
		}

		/// <summary>
		/// Returns the fieldName of the first link that visualises fieldNameForFind. The comparison
		/// is exact and case-sensitive.
		/// </summary>
		public bool findForeignFieldNameForWithField(string fieldNameForFind, ref LinkComponentField[] arrayLinks, out string nameForeignField)
		{
			foreach (LinkComponentField lcf in arrayLinks)
			{
				if (lcf.nameVisualisationField == fieldNameForFind)
				{
					nameForeignField = lcf.fieldName;
					return true;
				}
			}
			nameForeignField = null;
			return false;
		}
		/// <summary>
		/// A zero tabIndex marks a field without input settings.
		/// </summary>
		public bool isFillInputFieldInfo(InputFieldInfo fi)
		{
			return (fi.tabIndex != 0);
		}
		/// <summary>
		/// Clears the shown message, detaches the validator from Tag and removes the control from
		/// the required list.
		/// </summary>
		public void delValidator(Control control)
		{
			MyValidation myVal = control.Tag as MyValidation;
			if (myVal != null)
			{
				myVal.clearMessage(control);
			}
			control.Tag = null;
			if (controlForInput.Contains(control)) controlForInput.Remove(control);
		}
		/// <summary>
		/// For plain fields the choice goes by notnull first, then by type. Not-null fields of any
		/// type get DigitValidated and join controlForInput. Optional Double fields get decimal
		/// validation and key filtering, and optional Integer fields get integer validation and
		/// filtering. Date fields get a date validator, and other types get nothing. Example: a
		/// not-null Double field gets no key filter, only DigitValidated. Foreign-field validation
		/// is handed to the helper.
		/// </summary>
		public void setValidator(ref Control control, ref SqlFieldInfo fi, bool isForeignFieldValidate, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater)
		{
			if (control == null) return;
			if (!isForeignFieldValidate)
			{
				if ((fi.type == FbDbType.Double) || (fi.type == FbDbType.Integer) || (fi.inputFieldInfo.notnull))
				{
					MyValidation delMyValidation = new MyValidation(ownerForm, new System.Windows.Forms.ErrorProvider(ownerForm), true, fi.name);
					control.Tag = delMyValidation;
					if (fi.inputFieldInfo.notnull)
					{
						control.Validated += new EventHandler(MyValidation.DigitValidated);
						controlForInput.Add(control);
					}
					else
					{
						if (fi.type == FbDbType.Double)
						{
							control.Validating += new System.ComponentModel.CancelEventHandler(MyValidation.DigitValidating);
							control.KeyPress += new KeyPressEventHandler(MyValidation.FloatDigitOnlyKeyPress);
						}
						else
						{
							control.Validating += new System.ComponentModel.CancelEventHandler(MyValidation.OnlyIntegerValidating);
							control.KeyPress += new KeyPressEventHandler(MyValidation.IntegerDigitOnlyKeyPress);
						}
					}
				}
				else if (fi.type == FbDbType.Date)
				{
					MyValidation delMyValidation = new MyValidation(ownerForm, fi.name);
					control.Tag = delMyValidation;
					control.Validating += new System.ComponentModel.CancelEventHandler(MyValidation.DelDateValidated);

				}
			}
			else
			{
				bindingKeyEventCreater.setValidatorForTxtBoxLink(ref control, ref fi, this);
			}
		}

		/// <summary>
		/// Limits a TextBox to the field size; a size of 0 gives MaxLength its WinForms meaning of
		/// no limit.
		/// </summary>
		public void setTextLength(Control control, SqlFieldInfo inputFieldInfo)
		{
			TextBox TB = control as TextBox;
			if ((TB != null) && isFillInputFieldInfo(inputFieldInfo.inputFieldInfo))
				TB.MaxLength = inputFieldInfo.size;
		}

		/// <summary>
		/// Moves focus to the control registered for TabIndex + 1, with no skipping. Example: with
		/// indices 1, 2 and 4, Alt+Down from index 2 does nothing.
		/// </summary>
		public void setFocusNext(Control component)
		{
			if (focusedComponets.Count > 0)
			{
				int position = component.TabIndex + 1;
				activateComponent(position);
			}
		}

		/// <summary>
		/// The key scan works as a ContainsKey check; when the position is missing, focus stays
		/// where it is.
		/// </summary>
		private void activateComponent(int position)
		{
			bool isFind = false;
			foreach (Int32 i in focusedComponets.Keys)
			{
				if (i == position)
				{
					isFind = true;
					break;
				}
			}
			if (isFind)
			{
				//Добавили выяснения типа контрола для корректного метода Focus'а...
				if (focusedComponets[position] is DateTextBox.DateTextBox)
				{
					// Focus is called through the DateTextBox type, so that class's own Focus
					// member is used if it declares one.
					DateTextBox.DateTextBox d = (DateTextBox.DateTextBox)focusedComponets[position];
					d.Focus();
				}
				else
				{
					focusedComponets[position].Focus();
				}
			}

		}


		/// <summary>
		/// Mirror of setFocusNext, using TabIndex - 1.
		/// </summary>
		public void setFocusPred(Control component)
		{
			if (focusedComponets.Count > 0)
			{
				int position = component.TabIndex - 1;
				activateComponent(position);
			}
		}

		public void setActiveFirstComponent()
		{
			// Count must exceed 1, and the control with the lowest registered index gets focus;
			// with no registered controls the first required-input control gets focus instead.
			if (focusedComponets != null && focusedComponets.Count > 1)
			{
				// Finds the smallest registered tab index with a linear scan of the keys.
				int first = Int32.MaxValue;
				foreach (Int32 i in focusedComponets.Keys)
					if (i < first) first = i;
				if (focusedComponets[first] != null)
				{
					focusedComponets[first].Focus();
				}
			}
			else
			{
				if (controlForInput != null && controlForInput.Count > 0)
				{
					if (controlForInput[0] != null)
					{
						controlForInput[0].Focus();
					}

				}
			}
		}


		/// <summary>
		/// Only positive tab indices are applied and registered. Zero returns early, and negative
		/// values pass the first check but fail the second.
		/// </summary>
		public void setTabIndex(ref Control control, ref InputFieldInfo inputFieldInfo, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater)
		{
			if (!isFillInputFieldInfo(inputFieldInfo))
				return;
			if (inputFieldInfo.tabIndex > 0)
			{
				bindingKeyEventCreater.setTabStopIndexValues(ref control, ref inputFieldInfo);
				registredFocusedComponents(ref control, ref inputFieldInfo);
			}
		}

		/// <summary>
		/// The first control registered for a tab index keeps it. A later control with the same
		/// index still gets that TabIndex from the helper but cannot be reached by Alt+Up/Alt+Down.
		/// </summary>
		private void registredFocusedComponents(ref Control control, ref InputFieldInfo inputFieldInfo)
		{
			bool isNotInList = true;
			foreach (Int32 i in focusedComponets.Keys)
			{
				if (i == inputFieldInfo.tabIndex)
				{
					isNotInList = false;
					break;
				}
			}

			if (isNotInList)
			{
				focusedComponets.Add(inputFieldInfo.tabIndex, control);
			}
		}

		/// <summary>
		/// Matches name exactly and case-sensitively; with no match, a freshly constructed
		/// SqlFieldInfo is returned instead of null.
		/// </summary>
		public SqlFieldInfo findFieldsInfo(SqlFieldInfo[] sqlFieldInfo, string fieldName)
		{
			SqlFieldInfo result = new SqlFieldInfo();
			foreach (SqlFieldInfo i in sqlFieldInfo)
				if (i.name == fieldName)
				{
					result = i;
					break;
				}
			return result;
		}

		/// <summary>
		/// Format handler. It expects a string or DBNull: "1" becomes true, and any other string or
		/// DBNull becomes false.
		/// </summary>
		public void strValueToBoolean(Object sender, ConvertEventArgs cevent)
		{
			if (!(cevent.Value is System.DBNull))
			{
				if ((string)(cevent.Value) == "1")
				{
					cevent.Value = true ;
				}
				else
				{
					cevent.Value = false ;
				}
			}
			else
			{
				cevent.Value = false;
			}
		}

		/// <summary>
		/// Parse handler. true becomes "1", and false or DBNull becomes "0", so the column always
		/// receives one of these two strings.
		/// </summary>
		public void boolaenValueToString(Object sender, ConvertEventArgs cevent)
		{
			if (!(cevent.Value is System.DBNull))
			{
				if ((bool)(cevent.Value))
				{
					cevent.Value = "1";
				}
				else
				{
					cevent.Value = "0";
				}
			}
			else
			{
				cevent.Value = "0";
			}
		}

		/// <summary>
		/// Only Alt+Up and Alt+Down act: Up moves to the previous registered tab index and Down to
		/// the next. Other keys pass through unchanged.
		/// </summary>
		public void AddEditBaseForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down)) && (e.Alt))
			{
				Control control = sender as Control;
				if (control != null)
				{
					if (e.KeyCode == Keys.Up)
					{
						setFocusPred(control);
					}
					else if (e.KeyCode == Keys.Down)
					{
						setFocusNext(control);
					}
				}
			}
		}

		/// <summary>
		/// Arrow keys without Ctrl have their key press suppressed, so the combobox does not
		/// process them; with Ctrl held, they go through.
		/// </summary>
		public void CBox_KeyDown(object sender, KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Left) || (e.KeyCode == Keys.Right))
			{
				if (e.Control)
					e.SuppressKeyPress = false;
				else
				{
					e.SuppressKeyPress = true;
				}
			}

		}

		/// <summary>
		/// The key handler is attached before the binding; for comboboxes this puts the
		/// Alt+Up/Alt+Down handler ahead of CBox_KeyDown.
		/// </summary>
		public void setBindingForComponent(ref Control component, ref BindingSource bs, string fieldName, ref ITabStopIndexBindingKeyEventCreator bindingKeyEventCreater)
		{
			bindingKeyEventCreater.setKeyEventHandler(ref component,this);
			bindingKeyEventCreater.setBinding(ref component, ref bs, fieldName, this );
		}

		/// <summary>
		/// Matches on nameVisualisationField, not fieldName, and returns the first match with
		/// PRESENT. Otherwise it returns NOTPRESENT and a new empty link.
		/// </summary>
		public LinkComponentField findLinkComponentInfo(LinkComponentField[] arrayLinks, string fieldName, out LinkComponentField.FindLinkCompomentFieldTypeResult result)
		{
			result = LinkComponentField.FindLinkCompomentFieldTypeResult.NOTPRESENT;
			LinkComponentField findLink = new LinkComponentField();
			foreach (LinkComponentField lcf in arrayLinks)
			{
				if (lcf.nameVisualisationField == fieldName)
				{
					result = LinkComponentField.FindLinkCompomentFieldTypeResult.PRESENT;
					return lcf;
				}
			}
			return findLink;
		}
		#region Дополнительные действия...
		/// <summary>
		/// Checks each required control whose Tag holds a MyValidation with NotNull set, using the
		/// emptiness test for its type. The tests are Text for TextBox, TextValue for DateTextBox,
		/// SelectedValue or Text for the comboboxes, and the selected row's column for
		/// TextBoxWithButton. Returns false when any check fails. The first TabControl and the
		/// control named okBtn (any case) are looked up so the tab holding an empty control can be
		/// reported on the button.
		/// </summary>
		public bool isAllInput()
		{
			TabControl tabControl = null;
			Control tabControlSearch = getTabControl(ownerForm.Controls);
			if (tabControlSearch != null)
			{
				tabControl = (TabControl)tabControlSearch;
			}
			// When no control has that name, okBtn is null and tab reporting on the button is
			// skipped.
			Button okBtn =(Button)getComponentFromForm(ownerForm.Controls, "okBtn");
			bool result = true;
			foreach (Control c in controlForInput)
			{
				MyValidation myVal = c.Tag as MyValidation;
				if (myVal != null)
					if (myVal.NotNull)
					{

						if (c is TextBox)
						{
							TextBox t = c as TextBox;
							if (t.Text.Length == 0)
							{
								result = createResultAndShowValidateMessage(tabControl, okBtn, result, c, myVal);
							}
							else
							{
								clearValidatiorMessage(tabControl, okBtn, result, c, myVal);
							}
						}
						else if (c is DateTextBox.DateTextBox)
						{
							DateTextBox.DateTextBox d = c as DateTextBox.DateTextBox;
							if (d.TextValue.Length == 0)
							{
								result = createResultAndShowValidateMessage(tabControl, okBtn, result, c, myVal);
							}
							else
							{
								clearValidatiorMessage(tabControl, okBtn, result, c, myVal);
							}
						}
						else if (c is ComboBox)
						{
							ComboBox d = c as ComboBox;
							if ((d.SelectedValue == null) || (d.Text.Length == 0))
							{
								result = createResultAndShowValidateMessage(tabControl, okBtn, result, c, myVal);
							}
							else
							{
								clearValidatiorMessage(tabControl, okBtn, result, c, myVal);
							}
						}
						else if (c is ExtendedComboBox.ExtendedComboBox)
						{
							ExtendedComboBox.ExtendedComboBox d = c as ExtendedComboBox.ExtendedComboBox;
							if ((d.SelectedValue == null) || (d.Text.Length == 0))
							{
								result = createResultAndShowValidateMessage(tabControl, okBtn, result, c, myVal);
							}
							else
							{
								clearValidatiorMessage(tabControl, okBtn, result, c, myVal);
							}
						}
						else if (c is TextBoxWithButton.TextBoxWithButton)
						{
							TextBoxWithButton.TextBoxWithButton d = c as TextBoxWithButton.TextBoxWithButton;
							if (String.IsNullOrEmpty(dataModel.getSelectedRow()[myVal.FieldName].ToString()))
							{
								result = createResultAndShowValidateMessage(tabControl, okBtn, result, c, myVal);
							}
							else
							{
								clearValidatiorMessage(tabControl, okBtn, result, c, myVal);
							}
						}
					}
			}
			return result;
		}

		/// <summary>
		/// Once result is false, a filled control clears only its own message and no longer clears
		/// the button's tab error. Example: empty A then filled B keeps the error for A's tab,
		/// while filled B then empty A clears first and then sets it.
		/// </summary>
		private void clearValidatiorMessage(TabControl tabControl, Button btn, bool res, Control c, MyValidation v)
		{
			v.clearMessage(c);
			if (res)
				clearValidatorFromTabPage(btn, tabControl);
		}

		/// <summary>
		/// Without a TabControl, an empty control is enough to fail. With one, the control fails
		/// only when the selected row's column named by the validator is also empty, so a control
		/// with empty text but a stored value passes and its message is left as it was.
		/// </summary>
		private bool createResultAndShowValidateMessage(TabControl tabControl, Button btn, bool res, Control c, MyValidation v)
		{
			if (tabControl == null)
			{
				res = createResultAndShowMessage(tabControl, btn, res, c, v);
			}
			else if (String.IsNullOrEmpty(dataModel.getSelectedRow()[v.FieldName].ToString()))
			{
				res = createResultAndShowMessage(tabControl, btn, res, c, v);
			}

			return res;
		}

		/// <summary>
		/// Shows the error next to the control, marks the result false and reports the control's
		/// tab page on the ok button.
		/// </summary>
		private bool createResultAndShowMessage(TabControl tabControl, Button btn, bool res, Control c, MyValidation v)
		{
			v.showMessageIfError(c, "Не введено значение");
			res = false;
			addValidatorFromTabPage(btn, c, tabControl);
			return res;
		}

		/// <summary>
		/// Очищает ошибки выставленные при checkInput
		/// </summary>
		private void clearValidatorFromTabPage(Button btn, TabControl tabControl)
		{
			// Clears the error provider kept in the button's Tag. Nothing happens without a
			// TabControl, without a button, or when there are no tab pages.
			if (tabControl  != null && btn != null)
				foreach (TabPage tp in tabControl.TabPages)
				{
					System.Windows.Forms.ErrorProvider delErrorProvider = btn.Tag as System.Windows.Forms.ErrorProvider;
					if (delErrorProvider != null)
					{
						delErrorProvider.Clear();
					}
				}
		}
		/// <summary>
		/// For each tab page that contains c, directly or inside nested controls, the button gets a
		/// message naming that page. The ErrorProvider is created on first use and kept in btn.Tag.
		/// Each later empty control replaces the button's message, so it names the page of the last
		/// empty control found.
		/// </summary>
		private void addValidatorFromTabPage(Button btn , Control c, TabControl tabControl)
		{
			if (tabControl != null && btn != null)
				foreach (TabPage tp in tabControl.TabPages)
				{

					if (tp.Contains(c))
					{
						System.Windows.Forms.ErrorProvider delErrorProvider = btn.Tag as System.Windows.Forms.ErrorProvider;
						if (delErrorProvider == null)
						{
							System.Windows.Forms.ErrorProvider deErrorProvider = new System.Windows.Forms.ErrorProvider();
							deErrorProvider.SetError(btn, "Закладка " + tp.Text + " содержит не заполненные компоненты");
							btn.Tag = deErrorProvider;
						}
						else
						{
							delErrorProvider.SetError(btn, "Закладка " + tp.Text + " содержит не заполненные компоненты");
						}
					}
				}
		}
		#endregion
		#endregion
	}
}
