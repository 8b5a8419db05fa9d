using System.Data;
using System.Windows.Forms;
using Talnovio.DataModels;

namespace Talnovio.OneTableViewBaseForms
{
    /// <summary>
    /// NOT_DEFINE is 0, so an unassigned field of this type reads as NOT_DEFINE. The other members
    /// take 1 to 4 in declaration order, and reordering them changes any stored or cast value.
    /// </summary>
    public enum FormTypes
    {
        /// <summary>
        /// Форма типа не определен, пользователь не привел ни к одному из простых типов.
        /// Необходимо завершить выполнения программы.
        /// </summary>
        NOT_DEFINE = 0,
        /// <summary>
        /// Представляет  одну таблицу имеет одну вниз с одной таблицей
        /// </summary>
        ONETABLEVIEW_FORM,
        /// <summary>
        /// Форма для создания диалога фильтра
        /// </summary>
        FILTER_FORM,
        /// <summary>
        /// Форма для редактирования данных из таблицы ВаззаТаблеЧангингОнлДатаСет
        /// </summary>
        ADDEDIT_FORM,
        /// <summary>
        /// Представляет таблицу имеющую связи MASTER-DETAIL.
        /// Связи создаются взаимодействием Таблица-Таблица, либо
        /// Таблица-SelectedOneRow-Таблицы.
        /// </summary>
        MASTERDETAIL_FORM
    }
    /// <summary>
    /// DEFAULT is first and therefore 0, so confirmation is required unless ALLWAYS_SAVE is set
    /// explicitly.
    /// </summary>
    public enum InserUpdateActionStatus
    {
        /// <summary>
        /// Действие Insert/Update требует подтверждения
        /// </summary>
        DEFAULT,
        /// <summary>
        /// Действия Insert/Update без подтверждения
        /// </summary>
        ALLWAYS_SAVE
    };
    public enum RecIndicationState
    {
        /// <summary>
        /// Запись удалена
        /// </summary>
        DELETE,
        /// <summary>
        /// Запись проведена
        /// </summary>
        ACCOUNT
    };
    /// <summary>
    /// Used together with RecIndicationState: the state says which mark, and this says whether to
    /// put it on or take it off.
    /// </summary>
    public enum RecIndicationStateAction
    {
        /// <summary>
        /// Имеет смысл установить статус записи
        /// </summary>
        SET,
        /// <summary>
        /// Имеет смысл снять статус записи
        /// </summary>
        CLEAR
    }
    /// <summary>
    /// Values follow declaration order with DEFAULT as 0. Inserting a member shifts the numbers of
    /// the ones after it.
    /// </summary>
    public enum FormManagerStates
    {
        /// <summary>
        /// Без фильтра, без изменения грида, без отчетной печати
        /// </summary>
        DEFAULT,
        /// <summary>
        /// Отфильтровано по промеру запроса, без отчетной печати, грид не изменен
        /// </summary>
        FILTRED,
        /// <summary>
        /// Без фильтра, без отчетной печати. Состояние изменено при установке видимости столбцов в гриде.
        /// </summary>
        WITHOUTGRID,
        /// <summary>
        /// Печать отчета. Возможна фильтрация и изменение грида
        /// </summary>
        PRINTED
    }
    public enum FilterFormStates
    {
        GRID_DATASET_FILTRED,
        REPORT_FILTRED
    }
    public enum GridTypes
    {
        /// <summary>
        /// Привязка таблицы БД к гриду
        /// </summary>
        BINDING_MODE,
        /// <summary>
        /// Работа с представлением таблицы: запись (прочтение) пачки в DataSet, работа с DataSet, запись измений в базу, очистка DataSet
        /// </summary>
        VIRTUAL_MODE
    }

}
