#!/usr/bin/env python3
"""Writes db/adm.sql and db/wc.sql: tables, generators, id triggers, the metadata rows that the
generic DataModel reads (QUERYFORSQLTXTS, SQLFIELDSINFOARRAY, DISPLAYINFOARRAY) and the start rows.

The database conventions: primary key ID_<T> from
generator GEN_<T>_ID, MODEL_ID and USER_ID on every table, SELECTTXT without where/order (the
order goes to SELECTTXTORDER), detail tables read through SELECTTXTWITHID + SELECTTXTWITHIDWHERE
`T.ID_<MASTER> = @ID_<MASTER>`, one SQLFIELDSINFOARRAY row per column of the select, foreign keys as
an FK row (ISNOTFOREIGNFIELD='0') plus a display row on the same control.

Run: python3 db/gen.py   (the .sql files are committed; db/setup.sh runs them with isql-fb)
"""
import os

HERE = os.path.dirname(os.path.abspath(__file__))

SQLTYPE = {'INTEGER': 'INTEGER', 'VARCHAR': 'VARCHAR(%d)', 'DOUBLE': 'DOUBLE PRECISION',
           'DATE': 'DATE', 'BLOB': 'BLOB SUB_TYPE TEXT'}
META_TYPE = {'INTEGER': 'INTEGER', 'VARCHAR': 'VARCHAR', 'DOUBLE': 'DOUBLE', 'DATE': 'DATE',
             'BLOB': 'VARCHAR'}
YESNO = [('1', 'Так'), ('0', 'Ні')]


class C:
    """A column of the table itself. t: INTEGER, VARCHAR, DOUBLE, DATE, BLOB."""
    def __init__(self, name, t, size=0, cap=None, comp=None, vis=1, notnull=0, width=100,
                 display=None, default=None):
        self.name, self.t, self.size, self.cap = name, t, size, cap if cap else name
        self.comp, self.vis, self.notnull, self.width = comp, vis, notnull, width
        self.display = display  # DISPLAYINFOARRAY rows [(dbvalue, shown)]
        self.default = default
        self.fk = None


def V(name, size, cap=None, comp=None, **kw):
    return C(name, 'VARCHAR', size, cap, comp, **kw)


def I(name, cap=None, comp=None, **kw):
    return C(name, 'INTEGER', 0, cap, comp, **kw)


def D(name, cap=None, comp=None, **kw):
    return C(name, 'DOUBLE', 0, cap, comp, **kw)


def DT(name, cap=None, comp=None, **kw):
    return C(name, 'DATE', 0, cap, comp, **kw)


def F(name, table, show, comp=None, cap=None, showcap=None, width=150, show_as=None):
    """Foreign key column `name` -> table.ID_<table>, with `show` joined in for display (named
    `show_as` in the select when the code reads it under another name)."""
    c = C(name, 'INTEGER', 0, cap, comp, vis=0)
    c.fk = (table, show, showcap if showcap else (cap if cap else show), width, show_as or show)
    return c


def FLAG(name, cap, comp=None):
    return C(name, 'VARCHAR', 1, cap, comp, width=60, display=YESNO)


class T:
    def __init__(self, name, cols, order=None, master=None, doc=False, rows=(), meta=True,
                 noid=False, extra='', view_of=None, more=(), procedures='', view_where=None):
        self.name, self.cols, self.master, self.doc = name, list(cols), master, doc
        self.rows, self.meta, self.noid, self.extra = list(rows), meta, noid, extra
        # view_of: the table whose rows this list edits (an updatable view ID_<T> = ID_<base>);
        # more: further shown columns [(table, join condition or None if joined already, [C, ...])].
        self.view_of, self.more = view_of, list(more)
        self.view_where = view_where  # condition on the base rows the view shows
        self.procedures = procedures
        self.order = order if order else '%s.ID_%s' % (name, name)


def q(v):
    if v is None:
        return 'null'
    if isinstance(v, (int, float)):
        return repr(v)
    if isinstance(v, Raw):
        return v.s
    return "'" + str(v).replace("'", "''") + "'"


class Raw:
    def __init__(self, s):
        self.s = s


def own_cols(t):
    if t.noid:
        return list(t.cols)
    res = [I('ID_' + t.name, 'Код запису', vis=0)]
    if t.master:
        res.append(I('ID_' + t.master, vis=0))
    res += [c for c in t.cols if c.name != 'ID_' + (t.master or '')]
    if t.doc:
        res.append(V('RECINDICATION', 1, 'Стан', vis=0))
    have = set(c.name for c in res)
    res += [c for c in (I('MODEL_ID', vis=0), I('USER_ID', vis=0)) if c.name not in have]
    return res


def ddl(t):
    cols = own_cols(t)
    if t.view_of:
        base = ['ID_' + t.view_of] + [c.name for c in cols[1:]]
        return ('CREATE VIEW %s (%s) AS\n  SELECT %s FROM %s%s;\nCREATE GENERATOR GEN_%s_ID;'
                % (t.name, ', '.join(c.name for c in cols), ', '.join(base), t.view_of,
                   ' WHERE ' + t.view_where if t.view_where else '', t.name))
    out = ['CREATE TABLE %s (' % t.name]
    body = []
    for c in cols:
        ty = SQLTYPE[c.t] % c.size if c.t == 'VARCHAR' else SQLTYPE[c.t]
        nn = ' NOT NULL' if (c.name == 'ID_' + t.name and not t.noid) else ''
        dflt = " DEFAULT '0'" if c.name == 'RECINDICATION' else (' DEFAULT %s' % c.default if c.default is not None else '')
        body.append('  %s %s%s%s' % (c.name, ty, dflt, nn))
    if not t.noid:
        body.append('  CONSTRAINT PK_%s PRIMARY KEY (ID_%s)' % (t.name, t.name))
    out.append(',\n'.join(body))
    out.append(');')
    if not t.noid:
        out.append('CREATE GENERATOR GEN_%s_ID;' % t.name)
        out.append('SET TERM ^ ;')
        # A NULL that an insert passes in explicitly gets the RECINDICATION default too.
        rec = ("\n  IF (NEW.RECINDICATION IS NULL) THEN NEW.RECINDICATION = '0';"
               if any(c.name == 'RECINDICATION' for c in cols) else '')
        out.append('CREATE TRIGGER %s_BI FOR %s ACTIVE BEFORE INSERT POSITION 0 AS\nBEGIN\n'
                   '  IF (NEW.ID_%s IS NULL) THEN NEW.ID_%s = GEN_ID(GEN_%s_ID, 1);%s\nEND^'
                   % (t.name[:27], t.name, t.name, t.name, t.name, rec))
        out.append('SET TERM ; ^')
    return '\n'.join(out)


def select_parts(t):
    """Column list (name, type, size, ...) of the select and its text."""
    cols = own_cols(t)
    sel = ['%s.%s' % (t.name, c.name) for c in cols]
    joins, shown, used = [], [], {}
    names = set(c.name for c in cols)
    for c in cols:
        if not c.fk:
            continue
        ft, show, showcap, width, show_as = c.fk
        used[ft] = used.get(ft, 0) + 1
        alias = ft if used[ft] == 1 and ft != t.name else '%s_%d' % (ft[:25], used[ft])
        joins.append('left join %s %s on %s.ID_%s = %s.%s' % (ft, alias, alias, ft, t.name, c.name)
                     if alias != ft else
                     'left join %s on %s.ID_%s = %s.%s' % (ft, ft, ft, t.name, c.name))
        if show_as in names:
            continue
        names.add(show_as)
        sel.append('%s.%s' % (alias, show) + ('' if show_as == show else ' as %s' % show_as))
        shown.append((c, show_as, showcap, width, ft, show))
    for ft, on, mcols in t.more:
        if on:
            joins.append('left join %s on %s' % (ft, on))
        for mc in mcols:
            if mc.name in names:
                continue
            names.add(mc.name)
            sel.append('%s.%s' % (ft, mc.name))
            shown.append((None, mc.name, mc.cap, mc.width, ft, mc.name))
    text = 'select ' + ', '.join(sel) + ' from ' + t.name + ('' if not joins else ' ' + ' '.join(joins))
    return cols, shown, text


class Meta:
    def __init__(self):
        self.q_id = 0
        self.f_id = 0
        self.d_id = 0
        self.lines = []

    def add(self, t, tables):
        cols, shown, sel = select_parts(t)
        ins_cols = [c.name for c in cols]
        insert = 'insert into %s (%s) values (%s)' % (t.name, ', '.join(ins_cols),
                                                     ', '.join('@' + n for n in ins_cols))
        upd = [n for n in ins_cols if n != 'ID_' + t.name]
        update = 'update %s set %s where ID_%s = @ID_%s' % (t.name, ', '.join('%s = @%s' % (n, n) for n in upd),
                                                          t.name, t.name)
        delete = 'delete from %s where ID_%s = @ID_%s' % (t.name, t.name, t.name)
        idtxt = 'select gen_id(GEN_%s_ID, 1) from rdb$database' % (t.view_of or t.name)
        withid = withidwhere = withidorder = selwhere = None
        if t.master:
            withid, withidwhere, withidorder = sel, '%s.ID_%s = @ID_%s' % (t.name, t.master, t.master), t.order
            # With a stored detail condition the code takes the stored where-part of the plain select
            # as present too (getEmptyDataModelForTable appends " where <it> and T.id_T = -1").
            selwhere = '%s.ID_%s is not null' % (t.name, t.name)
        self.q_id += 1
        self.lines.append(
            'INSERT INTO QUERYFORSQLTXTS (ID_QUERYFORSQLTXTS, TABLENAME, SELECTTXT, SELECTTXTWHERE, SELECTTXTORDER, '
            'SELECTTXTWITHID, SELECTTXTWITHIDWHERE, SELECTTXTWITHIDORDER, INSERTTXT, UPDATETXT, DELETETXT, IDTXT, '
            'SELECTMODIFYRECFROMLOGTXT, MODEL_ID, USER_ID) VALUES (%d, %s, %s, %s, %s, %s, %s, %s, %s, %s, %s, %s, null, 0, 1);'
            % (self.q_id, q(t.name), q(sel), q(selwhere), q(t.order), q(withid), q(withidwhere), q(withidorder), q(insert),
               q(update), q(delete), q(idtxt)))
        index = 0
        tab = 0
        rows = []
        for c in cols:
            index += 1
            tabindex = 0
            if c.comp:
                tab += 1
                tabindex = tab
            r = dict(NAME=c.name, TYPEFIELD=META_TYPE[c.t], SIZEFIELD=str(c.size), CAPTION=c.cap,
                     VISIBLE='1' if c.vis else '0', INDEXFIELD=index, WIDTH=c.width, NOTNULL='1' if c.notnull else '0',
                     TABINDEX=tabindex, USEINREPORT='1' if c.vis else '0', USEINPRINT='1' if c.vis else '0',
                     COMPONENT=c.comp, ISNOTFOREIGNFIELD='1', display=c.display)
            if c.fk:
                ft, show, show_as = c.fk[0], c.fk[1], c.fk[4]
                r.update(ISNOTFOREIGNFIELD='0', NAMEFOREIGNTABLE=ft, NAMEFOREIGNFIELD='ID_' + ft,
                         NAMEVISUALISATIONFIELD=show_as, FOREIGNFIELDFORVISUALISATION=show)
            rows.append(r)
        for c, show, showcap, width, ft, src in shown:
            index += 1
            st = [x for x in own_cols(tables[ft]) if x.name == src] if ft in tables else []
            ty, size = (st[0].t, st[0].size) if st else ('VARCHAR', 100)
            rows.append(dict(NAME=show, TYPEFIELD=META_TYPE[ty], SIZEFIELD=str(size), CAPTION=showcap, VISIBLE='1',
                             INDEXFIELD=index, WIDTH=width, NOTNULL='0', TABINDEX=0, USEINREPORT='1', USEINPRINT='1',
                             COMPONENT=c.comp if c else None, ISNOTFOREIGNFIELD='1', display=None))
        keys = ['NAME', 'TYPEFIELD', 'SIZEFIELD', 'CAPTION', 'VISIBLE', 'INDEXFIELD', 'WIDTH', 'NOTNULL', 'TABINDEX',
                'USEINREPORT', 'USEINPRINT', 'COMPONENT', 'ISNOTFOREIGNFIELD', 'NAMEFOREIGNTABLE', 'NAMEFOREIGNFIELD',
                'NAMEVISUALISATIONFIELD', 'FOREIGNFIELDFORVISUALISATION']
        for r in rows:
            self.f_id += 1
            self.lines.append('INSERT INTO SQLFIELDSINFOARRAY (ID_SQLFIELDSINFOARRAY, TABLENAME, %s, ISFORGENCODE, '
                              'MODEL_ID, USER_ID) VALUES (%d, %s, %s, \'0\', 0, 1);'
                              % (', '.join(keys), self.f_id, q(t.name), ', '.join(q(r.get(k)) for k in keys)))
            for dbv, shown_v in (r['display'] or []):
                self.d_id += 1
                self.lines.append('INSERT INTO DISPLAYINFOARRAY (ID_DISPLAYINFOARRAY, ID_SQLFIELDSINFOARRAY, DBVALUE, '
                                  'DISPLAYGRIDVALUE, DISPLAYVALUEFONCOLOR, MODEL_ID, USER_ID) VALUES (%d, %d, %s, %s, '
                                  'null, 0, 1);' % (self.d_id, self.f_id, q(dbv), q(shown_v)))


def framework_tables():
    """QUERYFORSQLTXTS, SQLFIELDSINFOARRAY, DISPLAYINFOARRAY: in both databases."""
    qt = T('QUERYFORSQLTXTS', [
        V('TABLENAME', 100, 'Таблиця', 'tablenameTxtBox', notnull=1, width=150),
        C('SELECTTXT', 'BLOB', 0, 'Вибірка', 'selecttxtTxtBox', width=300),
        C('SELECTTXTWHERE', 'BLOB', 0, 'Умова вибірки', 'selecttxtwhereTxtBox', vis=0),
        C('SELECTTXTORDER', 'BLOB', 0, 'Порядок вибірки', 'selecttxtorderTxtBox', vis=0),
        C('SELECTTXTWITHID', 'BLOB', 0, 'Вибірка за власником', 'selecttxtwithidTxtBox', vis=0),
        C('SELECTTXTWITHIDWHERE', 'BLOB', 0, 'Умова за власником', 'selecttxtwithidwhereTxtBox', vis=0),
        C('SELECTTXTWITHIDORDER', 'BLOB', 0, 'Порядок за власником', 'selecttxtwithidorderTxtBox', vis=0),
        C('INSERTTXT', 'BLOB', 0, 'Додавання', 'inserttxtTxtBox', vis=0),
        C('UPDATETXT', 'BLOB', 0, 'Зміна', 'updatetxtTxtBox', vis=0),
        C('DELETETXT', 'BLOB', 0, 'Вилучення', 'deletetxtTxtBox', vis=0),
        C('IDTXT', 'BLOB', 0, 'Новий код', 'idtxtTxtBox', vis=0),
        C('SELECTMODIFYRECFROMLOGTXT', 'BLOB', 0, 'Вибірка змін', 'selectmodifyrecfromlogtxtTxtBox', vis=0),
    ], order='QUERYFORSQLTXTS.TABLENAME')
    sf = T('SQLFIELDSINFOARRAY', [
        V('TABLENAME', 100, 'Таблиця', 'TablenameTxtBox', notnull=1, width=150),
        V('NAME', 100, 'Поле', 'NameTxtBox', notnull=1, width=150),
        V('TYPEFIELD', 20, 'Тип', 'TypefieldTxtBox'),
        V('SIZEFIELD', 10, 'Розмір', 'SizefieldTxtBox', width=60),
        V('CAPTION', 100, 'Заголовок', 'CaptionTxtBox', width=150),
        V('VISIBLE', 1, 'Видиме', 'VisibleCheckBox', width=60),
        I('INDEXFIELD', 'Порядок', 'IndexfieldTxtBox', width=60),
        I('WIDTH', 'Ширина', 'WidthTxtBox', width=60),
        V('NOTNULL', 1, 'Обов\'язкове', 'NotnullCheckBox', width=60),
        I('TABINDEX', 'Порядок вводу', 'TabindexTxtBox', width=60),
        V('USEINREPORT', 1, 'У звіті', 'useinreportCheckBox', width=60),
        V('USEINPRINT', 1, 'У друці', 'useinprintCheckBoc', width=60),
        V('MASKOPERATIONS', 100, 'Маска', 'maskoperationsTxtBox', vis=0),
        V('COMPONENT', 100, 'Елемент форми', 'ComponentTxtBox', width=150),
        V('ISNOTFOREIGNFIELD', 1, 'Не зовнішнє', 'IsnotforeignfieldCheckBox', width=60),
        V('NAMEFOREIGNTABLE', 100, 'Зовнішня таблиця', 'nameforeigntableTxtBox'),
        V('NAMEFOREIGNFIELD', 100, 'Зовнішнє поле', 'NameforeignfieldTxtBox'),
        V('NAMEVISUALISATIONFIELD', 100, 'Поле показу', 'NamevisualisationfieldTxtBox'),
        V('FOREIGNFIELDFORVISUALISATION', 100, 'Зовнішнє поле показу', 'ForeignfieldforvisualisationTxtBox'),
        V('NAMETYPECONTROL', 50, 'Тип елемента', 'nametypecontrolCBox', vis=0),
        V('ISFORGENCODE', 1, 'Поле коду', vis=0),
        V('ISFOREGENCODE', 1, 'Поле коду', 'isforegencodeCheckBox', vis=0),
        V('ISSOURCEFOREGENCODE', 1, 'Джерело коду', 'issourceforegencodeCheckBox', vis=0),
    ], order='SQLFIELDSINFOARRAY.TABLENAME, SQLFIELDSINFOARRAY.INDEXFIELD')
    di = T('DISPLAYINFOARRAY', [
        V('DBVALUE', 100, 'Значення', 'DbvalueTxtBox'),
        V('DISPLAYGRIDVALUE', 100, 'Показ', 'DisplaygridvalueTxtBox', width=150),
        V('DISPLAYVALUEFONCOLOR', 30, 'Колір', 'DisplayvaluefoncolorTxtBox'),
    ], master='SQLFIELDSINFOARRAY', order='DISPLAYINFOARRAY.DBVALUE')
    return [qt, sf, di]


def state_tables():
    return [
        T('STATEYN', [I('NSTATEYN', 'Код', 'nstateynTxtBox', notnull=1, width=60),
                      V('VALUESTATEYN', 20, 'Значення', 'valuestateynTxtBox')],
          order='STATEYN.NSTATEYN', rows=[dict(ID_STATEYN=1, NSTATEYN=1, VALUESTATEYN='Так'),
                                          dict(ID_STATEYN=2, NSTATEYN=0, VALUESTATEYN='Ні')]),
        T('STATEWM', [I('NSTATEWM', 'Код', 'nstatewmTxtBox', notnull=1, width=60),
                      V('VALUESTATEWM', 20, 'Стать', 'valuestatewmTxtBox')],
          order='STATEWM.NSTATEWM', rows=[dict(ID_STATEWM=1, NSTATEWM=1, VALUESTATEWM='Чоловіча'),
                                          dict(ID_STATEWM=2, NSTATEWM=2, VALUESTATEWM='Жіноча')]),
    ]


def users_table(rows):
    return T('USERSPROG', [V('LOGIN', 50, 'Логін', 'loginTxtBox', notnull=1),
                           V('PASSW', 50, 'Пароль', 'passwTxtBox', notnull=1, vis=0),
                           V('FIO', 100, 'П.І.Б.', 'fioTxtBox', width=200),
                           V('ROLENAME', 50, 'Роль', 'rolenameTxtBox'),
                           I('USER_ID', 'Код користувача', 'user_idTxtBox', notnull=1)],
             order='USERSPROG.LOGIN', rows=rows)


# The tables the start preloads (PRELOADTABLES, DATABASECODE='WC').
PRELOAD = ['PENTAX', 'PROGITMIN', 'MINZP', 'PNTAX', 'SOCL', 'MAXZP', 'TYPENFZP', 'STAVKANFZP', 'OUTWORKTAX',
           'SOCIALTAX', 'PENSIONTAX', 'STATEWM', 'CURDATECALCZP', 'ESVTAX', 'TYPEESV', 'OPTIONSPROG']


def adm_tables():
    ts = framework_tables() + state_tables()
    ts.append(users_table([dict(ID_USERSPROG=1, LOGIN='ADMIN', PASSW='admin', FIO='Адміністратор',
                                ROLENAME='ADMIN', USER_ID=1)]))
    # Bases registered by the archivator (ArchivatorForm.RegisterArchivedBase); none at first.
    ts.append(T('REGISTREDBD', [V('PATHDB', 255, 'Шлях до бази', width=300), I('YEARDB', 'Рік', width=60)],
                order='REGISTREDBD.YEARDB'))
    ts.append(T('PRELOADTABLES', [V('DATABASECODE', 10, 'Програма', notnull=1, width=60),
                                  V('NAMEPRELOADTABLES', 100, 'Таблиця', notnull=1, width=200),
                                  I('NSTATEYN', 'Завантажувати', width=60)],
                order='PRELOADTABLES.DATABASECODE, PRELOADTABLES.NAMEPRELOADTABLES',
                rows=[dict(ID_PRELOADTABLES=i + 1, DATABASECODE='WC', NAMEPRELOADTABLES=n, NSTATEYN=1)
                      for i, n in enumerate(PRELOAD)]))
    ts.append(T('TYPEQUERY', [I('NTYPEQUERY', 'Код', width=60), V('NAMETYPEQUERY', 100, 'Тип запиту', width=200)],
                order='TYPEQUERY.NTYPEQUERY'))
    ts.append(T('UPDATEINFO', [I('VERSION', 'Версія', width=60), DT('DATEUPDATE', 'Дата оновлення'),
                               V('ABOUTUPDATE', 255, 'Зміст', width=300)], order='UPDATEINFO.VERSION'))
    return ts


def rate(name, extra=(), rows=(), date_comp=('bdateDTxtBox', 'edateDTxtBox')):
    """A rate table: a value (STAVKA) in force from BDATE to EDATE."""
    return T(name, list(extra) + [DT('BDATE', 'Діє з', date_comp[0], notnull=1),
                                  DT('EDATE', 'Діє по', date_comp[1], notnull=1),
                                  D('STAVKA', 'Ставка', 'stavkaTxtBox', notnull=1)],
             order='%s.BDATE' % name, rows=rows)


# The working-time schedule of the calculation month (the month of the set-up): 8 hours on
# Monday to Friday, the day off "В" on the weekend (the codes that the norm window counts).
# The 1DF export names a report by its day of creation (DFMASTER.CREATEDATE); the add/edit form sets it too.
CREATEDATE_OF_DFMASTER = '''SET TERM ^ ;
CREATE TRIGGER DFMASTER_CREATEDATE FOR DFMASTER ACTIVE BEFORE INSERT POSITION 1 AS
BEGIN
  IF (NEW.CREATEDATE IS NULL) THEN NEW.CREATEDATE = CURRENT_DATE;
END^
SET TERM ; ^'''

GRAPH_OF_MONTH = '''SET TERM ^ ;
EXECUTE BLOCK AS
  DECLARE m DATE;
  DECLARE d DATE;
  DECLARE n INTEGER = 1;
  DECLARE h INTEGER;
  DECLARE days INTEGER = 0;
BEGIN
  m = current_date - extract(day from current_date) + 1;
  INSERT INTO GRAPH (ID_GRAPH, ID_TYPEGRAPH, NAMEGRAPH, DATAGRAPH, MODEL_ID, USER_ID)
    VALUES (1, 1, 'П''ятиденний, 40 годин', :m, 0, 1);
  d = m;
  WHILE (extract(month from d) = extract(month from m)) DO
  BEGIN
    h = 0;
    IF (extract(weekday from d) BETWEEN 1 AND 5) THEN
    BEGIN
      h = 8;
      days = days + 1;
    END
    EXECUTE STATEMENT ('UPDATE GRAPH SET D' || n || ' = ? WHERE ID_GRAPH = 1') (IIF(h = 0, 'В', CAST(h AS VARCHAR(5))));
    d = d + 1;
    n = n + 1;
  END
  UPDATE GRAPH SET AMOUNTWORKDAYS = :days, AMOUNTWORKHOURS = 8 * :days, AMOUNTCALENDARDAYS = :n - 1
    WHERE ID_GRAPH = 1;
END^
SET TERM ; ^
SET GENERATOR GEN_GRAPH_ID TO 1;'''


# The month close (TransitionmonthForm), each step run in its own transaction in this order:
# ADD_DATA_JC_TO_JN, CLEAR_DATA_JC, CLEAR_DATA_ONCECH, ADD_SOTR_TO_ARHIV, CREATE_TABEL_FROM_DATE and
# SET_CURDATECALCZP, the last three with the first day of the new month.
JOURNAL_COLS = ('ID_SOTRUDNIK, ID_SNU, CODESNU, DATER, DATEU, S, PROCENTVALUE, WORKDAYS, WORKHOURS, ID_HOZOPER, '
                'ID_REMITTEE, ID_SOURS, ID_SOURCE, ID_KEKV, ID_TYPENFZP, NDS, POSTTAX, PUNCTUAL, AUTOREC, ID_DOC, '
                'ID_TYPEDOC, REGISTRDATE, SUMAVALUE, RECINDICATION, MODEL_ID, USER_ID')
DAYS = ', '.join('D%d' % i for i in range(1, 32))
MONTH_CLOSE = '''SET TERM ^ ;
CREATE PROCEDURE ADD_DATA_JC_TO_JN AS
BEGIN
  INSERT INTO JOURNALNAK (%(c)s)
    SELECT %(c)s FROM JOURNALCALCZP WHERE COALESCE(RECINDICATION, '0') <> '1';
END^
CREATE PROCEDURE CLEAR_DATA_JC AS
BEGIN
  DELETE FROM JOURNALCALCZP;
END^
CREATE PROCEDURE CLEAR_DATA_ONCECH AS
  DECLARE m DATE;
BEGIN
  SELECT FIRST 1 DCURDATECALCZP FROM CURDATECALCZP INTO :m;
  DELETE FROM ONCECH WHERE REGISTRDATE IS NULL OR REGISTRDATE < DATEADD(1 MONTH TO :m);
END^
CREATE PROCEDURE ADD_SOTR_TO_ARHIV (DATETABEL DATE) AS
BEGIN
  UPDATE SOTRUDNIK SET RECINDICATION = '1'
    WHERE ENDWORKDATE IS NOT NULL AND ENDWORKDATE < :DATETABEL AND COALESCE(RECINDICATION, '0') = '0';
END^
CREATE PROCEDURE CREATE_TABEL_FROM_DATE (DATETABEL DATE) AS
BEGIN
  INSERT INTO TABEL (ID_SOTRUDNIK, ID_GRAPH, DATEGRAPH, WORKDAYS, WORKHOURS, NIGHTHOURS, HOLIDAYHOURS,
                     VACATIONDAYS, ADMVACATIONDAYS, HOSPITALDAYS, MODEL_ID, USER_ID, %(d)s)
    SELECT S.ID_SOTRUDNIK, S.ID_GRAPH, :DATETABEL, G.AMOUNTWORKDAYS, G.AMOUNTWORKHOURS, 0, 0, 0, 0, 0, 0, 1, %(gd)s
    FROM SOTRUDNIK S JOIN GRAPH G ON G.ID_TYPEGRAPH = S.ID_GRAPH AND G.DATAGRAPH = :DATETABEL
    WHERE COALESCE(S.RECINDICATION, '0') <> '1'
      AND NOT EXISTS (SELECT 1 FROM TABEL T WHERE T.ID_SOTRUDNIK = S.ID_SOTRUDNIK AND T.DATEGRAPH = :DATETABEL);
END^
CREATE PROCEDURE SET_CURDATECALCZP (DATETABEL DATE) AS
BEGIN
  UPDATE CURDATECALCZP SET DCURDATECALCZP = :DATETABEL;
END^
SET TERM ; ^''' % {'c': JOURNAL_COLS, 'd': DAYS, 'gd': 'G.' + DAYS.replace(', ', ', G.')}


# Selectable procedures that the reports call inside their selects, on
# the tables above: SNU codes above 2000 are accruals, below 2000 deductions; SALDO holds what the
# organisation owes an employee (credit) or the employee owes (debit) at the start of a month.
REPORT_PROCEDURES = '''SET TERM ^ ;
-- addDay and addMonth of the fbudf library (CreateVacationForm: addday(addmonth(@DATEMONTH, 1), -1)),
-- as PSQL functions: Firebird 3 leaves external functions off (UdfAccess = None).
CREATE FUNCTION ADDDAY (D TIMESTAMP, N INTEGER) RETURNS TIMESTAMP AS
BEGIN
  RETURN DATEADD(N DAY TO D);
END^
CREATE FUNCTION ADDMONTH (D TIMESTAMP, N INTEGER) RETURNS TIMESTAMP AS
BEGIN
  RETURN DATEADD(N MONTH TO D);
END^
CREATE PROCEDURE GETCODESNU (ID_SNU INTEGER) RETURNS (CODESNU INTEGER) AS
BEGIN
  SELECT S.CODESNU FROM SNU S WHERE S.ID_SNU = :ID_SNU INTO :CODESNU;
  SUSPEND;
END^
CREATE PROCEDURE GETSIMPLESALDO_EX (ID_SOTRUDNIK INTEGER, DATER DATE, ID_SOURCEFINANCE INTEGER)
  RETURNS (SUMSALDO DOUBLE PRECISION) AS
  DECLARE d DATE;
BEGIN
  SELECT MAX(ONDATESALDO) FROM SALDO WHERE ID_SOTRUDNIK = :ID_SOTRUDNIK AND ONDATESALDO <= :DATER
    AND (:ID_SOURCEFINANCE IS NULL OR ID_SOURCEFINANCE = :ID_SOURCEFINANCE) INTO :d;
  SELECT COALESCE(SUM(COALESCE(SUMKRE, 0) - COALESCE(SUMDEB, 0)), 0) FROM SALDO
    WHERE ID_SOTRUDNIK = :ID_SOTRUDNIK AND ONDATESALDO = :d
      AND (:ID_SOURCEFINANCE IS NULL OR ID_SOURCEFINANCE = :ID_SOURCEFINANCE) INTO :SUMSALDO;
  SUSPEND;
END^
CREATE PROCEDURE GETSIMPLESALDO (ID_SOTRUDNIK INTEGER, DATER DATE) RETURNS (SUMSALDO DOUBLE PRECISION) AS
BEGIN
  SELECT SUMSALDO FROM GETSIMPLESALDO_EX(:ID_SOTRUDNIK, :DATER, NULL) INTO :SUMSALDO;
  SUSPEND;
END^
CREATE PROCEDURE GET_SOTR_SALDO_EX (ID_DEPARTMANTS INTEGER, ID_SOURCEFINANCE INTEGER)
  RETURNS (SUMSALDO DOUBLE PRECISION) AS
  DECLARE d DATE;
BEGIN
  SELECT FIRST 1 DCURDATECALCZP FROM CURDATECALCZP INTO :d;
  SELECT COALESCE(SUM(G.SUMSALDO), 0) FROM SOTRUDNIK S
    LEFT JOIN GETSIMPLESALDO_EX(S.ID_SOTRUDNIK, :d, :ID_SOURCEFINANCE) G ON 1 = 1
    WHERE (:ID_DEPARTMANTS IS NULL OR S.ID_DEPARTMANTS = :ID_DEPARTMANTS) INTO :SUMSALDO;
  SUSPEND;
END^
CREATE PROCEDURE GET_SOTR_SALDO (ID_DEPARTMANTS INTEGER) RETURNS (SUMSALDO DOUBLE PRECISION) AS
BEGIN
  SELECT SUMSALDO FROM GET_SOTR_SALDO_EX(:ID_DEPARTMANTS, NULL) INTO :SUMSALDO;
  SUSPEND;
END^
CREATE PROCEDURE GETSUMSNU_EX (ID_SOTRUDNIK INTEGER, ID_SNU INTEGER, ID_SOURCEFINANCE INTEGER)
  RETURNS (SUMSNU DOUBLE PRECISION) AS
BEGIN
  SELECT COALESCE(SUM(J.S), 0) FROM JOURNALCALCZP J
    WHERE J.ID_SOTRUDNIK = :ID_SOTRUDNIK AND J.ID_SNU = :ID_SNU AND COALESCE(J.RECINDICATION, '0') <> '1'
      AND (:ID_SOURCEFINANCE IS NULL OR J.ID_SOURS = :ID_SOURCEFINANCE) INTO :SUMSNU;
  SUSPEND;
END^
CREATE PROCEDURE GETSUMSNU (ID_SOTRUDNIK INTEGER, ID_SNU INTEGER) RETURNS (SUMSNU DOUBLE PRECISION) AS
BEGIN
  SELECT SUMSNU FROM GETSUMSNU_EX(:ID_SOTRUDNIK, :ID_SNU, NULL) INTO :SUMSNU;
  SUSPEND;
END^
CREATE PROCEDURE GETSUMSNU_EX2 (ID_SOTRUDNIK INTEGER, ID_SNU INTEGER, ID_SOURCEFINANCE INTEGER, DATER DATE)
  RETURNS (SUMSNU DOUBLE PRECISION) AS
BEGIN
  SELECT COALESCE(SUM(J.S), 0) FROM JOURNALNAK J
    WHERE J.ID_SOTRUDNIK = :ID_SOTRUDNIK AND J.ID_SNU = :ID_SNU AND J.DATER = :DATER
      AND COALESCE(J.RECINDICATION, '0') <> '1'
      AND (:ID_SOURCEFINANCE IS NULL OR J.ID_SOURS = :ID_SOURCEFINANCE) INTO :SUMSNU;
  SUMSNU = SUMSNU + (SELECT COALESCE(SUM(J.S), 0) FROM JOURNALCALCZP J
    WHERE J.ID_SOTRUDNIK = :ID_SOTRUDNIK AND J.ID_SNU = :ID_SNU AND J.DATER = :DATER
      AND COALESCE(J.RECINDICATION, '0') <> '1'
      AND (:ID_SOURCEFINANCE IS NULL OR J.ID_SOURS = :ID_SOURCEFINANCE));
  SUSPEND;
END^
CREATE PROCEDURE GETSUMSNU2 (ID_SOTRUDNIK INTEGER, ID_SNU INTEGER, DATER DATE) RETURNS (SUMSNU DOUBLE PRECISION) AS
BEGIN
  SELECT SUMSNU FROM GETSUMSNU_EX2(:ID_SOTRUDNIK, :ID_SNU, NULL, :DATER) INTO :SUMSNU;
  SUSPEND;
END^
CREATE PROCEDURE GET_JCALC_SUM_NUCH_UDR_DIFF (ID_SOTR INTEGER, ID_SOURCEFINANCE INTEGER)
  RETURNS (ID_SOTRUDNIK INTEGER, SUM_NUCH DOUBLE PRECISION, SUM_UDR DOUBLE PRECISION, SUM_DIFF DOUBLE PRECISION) AS
BEGIN
  ID_SOTRUDNIK = ID_SOTR;
  SELECT COALESCE(SUM(IIF(J.CODESNU > 2000, J.S, 0)), 0),
         COALESCE(SUM(IIF(J.CODESNU < 2000, J.S, 0)), 0)
    FROM JOURNALCALCZP J
    WHERE J.ID_SOTRUDNIK = :ID_SOTR AND COALESCE(J.RECINDICATION, '0') <> '1'
      AND (:ID_SOURCEFINANCE IS NULL OR J.ID_SOURS = :ID_SOURCEFINANCE) INTO :SUM_NUCH, :SUM_UDR;
  SUM_DIFF = SUM_NUCH - SUM_UDR;
  SUSPEND;
END^
CREATE PROCEDURE GET_JCALC_SUM_NUCH_UDR_DIFF2 (ID_SOTR INTEGER, ID_SOURCEFINANCE INTEGER, D_DATER DATE)
  RETURNS (ID_SOTRUDNIK INTEGER, SUM_NUCH DOUBLE PRECISION, SUM_UDR DOUBLE PRECISION, SUM_DIFF DOUBLE PRECISION) AS
BEGIN
  ID_SOTRUDNIK = ID_SOTR;
  SELECT COALESCE(SUM(IIF(J.CODESNU > 2000, J.S, 0)), 0),
         COALESCE(SUM(IIF(J.CODESNU < 2000, J.S, 0)), 0)
    FROM JOURNALNAK J
    WHERE J.ID_SOTRUDNIK = :ID_SOTR AND J.DATER = :D_DATER AND COALESCE(J.RECINDICATION, '0') <> '1'
      AND (:ID_SOURCEFINANCE IS NULL OR J.ID_SOURS = :ID_SOURCEFINANCE) INTO :SUM_NUCH, :SUM_UDR;
  SUM_DIFF = SUM_NUCH - SUM_UDR;
  SUSPEND;
END^
%(journals)sCREATE PROCEDURE GET_NAME_TYPEPENTAX_FOR_REPORT (ID_PENTAX INTEGER) RETURNS (NAME_TYPE VARCHAR(200)) AS
BEGIN
  SELECT P.NAMEPENTAX FROM PENTAX P WHERE P.ID_PENTAX = :ID_PENTAX INTO :NAME_TYPE;
  SUSPEND;
END^
CREATE PROCEDURE GET_INFO_DOC_BALANCE (ID_BALANCE INTEGER) RETURNS (ABOUTDOC VARCHAR(300)) AS
BEGIN
  SELECT TRIM(COALESCE(T.NAMETYPEDOC, '') || ' ' || COALESCE(B.ID_DOC, '') || ' ' || COALESCE(B.DATEBALANCE, ''))
    FROM BALANCE B LEFT JOIN TYPEDOC T ON T.ID_TYPEDOC = B.ID_TYPEDOC
    WHERE B.ID_BALANCE = :ID_BALANCE INTO :ABOUTDOC;
  SUSPEND;
END^
CREATE PROCEDURE GETJOURNALNAK (D_DATER DATE)
  RETURNS (ID_SOTRUDNIK INTEGER, ID_SNU INTEGER, CODESNU INTEGER, DATER DATE, DATEU DATE, S DOUBLE PRECISION,
           WORKDAYS INTEGER, WORKHOURS DOUBLE PRECISION, ID_SOURS INTEGER, ID_REMITTEE INTEGER, ID_TYPENFZP INTEGER) AS
BEGIN
  FOR SELECT J.ID_SOTRUDNIK, J.ID_SNU, J.CODESNU, J.DATER, J.DATEU, J.S, J.WORKDAYS, J.WORKHOURS, J.ID_SOURS,
             J.ID_REMITTEE, J.ID_TYPENFZP
        FROM JOURNALNAK J WHERE J.DATER = :D_DATER AND COALESCE(J.RECINDICATION, '0') <> '1'
      UNION ALL
      SELECT J.ID_SOTRUDNIK, J.ID_SNU, J.CODESNU, J.DATER, J.DATEU, J.S, J.WORKDAYS, J.WORKHOURS, J.ID_SOURS,
             J.ID_REMITTEE, J.ID_TYPENFZP
        FROM JOURNALCALCZP J WHERE J.DATER = :D_DATER AND COALESCE(J.RECINDICATION, '0') <> '1'
      INTO :ID_SOTRUDNIK, :ID_SNU, :CODESNU, :DATER, :DATEU, :S, :WORKDAYS, :WORKHOURS, :ID_SOURS, :ID_REMITTEE,
           :ID_TYPENFZP
  DO SUSPEND;
END^
CREATE PROCEDURE GET_PRIVILEGE_FOR_SOTR (ID_SOTRUDNIK INTEGER, Y INTEGER)
  RETURNS (PRDATE DATE, PERCENTVAL DOUBLE PRECISION, COUNTCHLD INTEGER, TYPEPRIVILEGE VARCHAR(10), INUSE INTEGER) AS
  DECLARE m INTEGER = 1;
BEGIN
  WHILE (m <= 12) DO
  BEGIN
    PRDATE = CAST(Y || '-' || m || '-01' AS DATE);
    PERCENTVAL = NULL; COUNTCHLD = NULL; TYPEPRIVILEGE = NULL; INUSE = 0;
    SELECT FIRST 1 P.PROCENTVALUE, P.CONUTCHILDREN, P.TYPEPRIVILEGE, 1 FROM PRIVILEGE P
      WHERE P.ID_SOTRUDNIK = :ID_SOTRUDNIK AND P.BEGINDATE <= :PRDATE
        AND (P.ENDDATE IS NULL OR P.ENDDATE >= :PRDATE)
      ORDER BY P.BEGINDATE DESC
      INTO :PERCENTVAL, :COUNTCHLD, :TYPEPRIVILEGE, :INUSE;
    SUSPEND;
    m = m + 1;
  END
END^
SET TERM ; ^'''

# The year's income, ESV and income tax of an employee by month (RecalcPnForm, "group by dateu"),
# from both journals: accruals (codes above 2000), the ESV deductions 300/305/310/320 and the income
# tax deductions 681/6810 that the calculation writes (DataSetForWageCalc.AddTaxInJournalcalczp).
JOURNAL_SUM_PROC = '''CREATE PROCEDURE %s (ID_SOTRUDNIK INTEGER, BEGINDATE DATE, ENDDATE DATE)
  RETURNS (S DOUBLE PRECISION, DATEU DATE) AS
BEGIN
  FOR SELECT J.S, J.DATEU FROM JOURNALNAK J
        WHERE J.ID_SOTRUDNIK = :ID_SOTRUDNIK AND J.DATEU BETWEEN :BEGINDATE AND :ENDDATE
          AND COALESCE(J.RECINDICATION, '0') <> '1' AND %s
      UNION ALL
      SELECT J.S, J.DATEU FROM JOURNALCALCZP J
        WHERE J.ID_SOTRUDNIK = :ID_SOTRUDNIK AND J.DATEU BETWEEN :BEGINDATE AND :ENDDATE
          AND COALESCE(J.RECINDICATION, '0') <> '1' AND %s
      INTO :S, :DATEU
  DO SUSPEND;
END^
'''
REPORT_PROCEDURES = REPORT_PROCEDURES.replace('%(journals)s', ''.join(
    JOURNAL_SUM_PROC % (name, cond, cond) for name, cond in [
        ('GET_DATA_FROM_JOURNALS_FOR_SOTR', 'J.CODESNU > 2000'),
        ('GET_ESV_FROM_JOURNALS_FOR_SOTR', "J.CODESNU IN (300, 305, 310, 320)"),
        ('GET_PN_FROM_JOURNALS_FOR_SOTR', "J.CODESNU IN (681, 6810)")]))


# The ESV/NFZP report sums (ReportNfzp, ReportNfzp2), all selectable, one column SUMMA, for one finance
# source (JOURNAL*.ID_SOURS) and one department (SOTRUDNIK.ID_DEPARTMANTS) as the reports group them; tp is the
# NFZP type 5..10 (JOURNAL*.ID_TYPENFZP of the employer's charge rows, DataSetForWageCalc.AddNFZPInJournalcalczp).
# <KIND> = the base of the charge of type tp, summed over the accruals (codes above 2000) the way the calculation
# builds it (WageCalc.7.cs createBaseForTaxFromJournal / createBaseForChFromJournal, WageCalc.6.cs calcTax):
# ESVTAXCALC accruals split by the SNU group (71-73 sick pay, 81 civil contracts) and the employee's ESV type
# (TYPEESV.NTYPEESV, "1" when none) and assurance type; <KIND>_UDER = the employee's deduction with the given
# code for the same employees; NFZP = the employer's charge rows of type tp (the name, not tp, picks the base).
# GET_SUM_*: JOURNALCALCZP; *2 of ReportNfzp add the employee's ID_TYPEESV. G_SUM_*: one employee, JOURNALCALCZP, all
# months / 2 = months up to 31.12.2015 / 3 = months after. GN_SUM_*: one employee, the journal of the month
# CALCDATE (GETJOURNALNAK) for the months BEGDATE..ENDDATE.
NFZP_GROUP = "COALESCE(G.NTYPEGROUPSNU, '')"
NFZP_TYPEESV = "COALESCE(E.NTYPEESV, '1')"
NFZP_OTHER_GROUP = "%s NOT IN ('71', '72', '73', '81')" % NFZP_GROUP
NFZP_NOT_SICK = "N.ESVTAXCALC = '1' AND " + NFZP_OTHER_GROUP
NFZP_KINDS = [
    # (name in GET_SUM_/G_SUM_/GN_SUM_, name of the _UDER procedure, accrual condition, employee condition)
    ('PROFTAX', 'PROFTAX_UDER', "N.PROFCHERGE = 1", "S.PROFTAXCALC = '1'"),
    ('ESV_FIZ_GOS_NOT_SICK', 'ESV_FIZ_GOS_NT_SICK_UDR', NFZP_NOT_SICK,
     "%s IN ('1', '2') AND S.ID_TYPEASSURANCE = 1" % NFZP_TYPEESV),
    ('ESV_SICK', 'ESV_SICK_UDER', "N.ESVTAXCALC = '1' AND %s IN ('71', '72', '73')" % NFZP_GROUP,
     "%s IN ('1', '2', '6')" % NFZP_TYPEESV),
    ('FZP_INVALID_NOT_SICK', 'FZP_INVALID_NT_SICK_UDR', NFZP_NOT_SICK, "S.ID_TYPEASSURANCE = 2"),
    ('ESV_CPH', 'ESV_CPH_UDER',
     "N.ESVTAXCALC = '1' AND (%s = '81' OR (%s AND %s = '4' AND S.ID_TYPEASSURANCE IS DISTINCT FROM 2))"
     % (NFZP_GROUP, NFZP_OTHER_GROUP, NFZP_TYPEESV), None),
    ('VOEN_ATT', 'VOEN_ATT_UDER', NFZP_NOT_SICK,
     "%s = '3' AND S.ID_TYPEASSURANCE IS DISTINCT FROM 2" % NFZP_TYPEESV),
]
# ReportNfzp's "2" names that are spelled differently from the rest of their family.
NFZP2_NAMES_SPELLED_APART = {'GET_SUM_ESV_FIZ_GOS_NT_SICK_UDR2': 'GET_SUM_ESV_FZ_GOS_NT_SICK_UDR2',
                    'GET_SUM_FZP_INVALID_NT_SICK_UDR2': 'GET_SUM_FZP_INVLID_NT_SICK_UDR2'}
NFZP_BASE = 'ID_SOURCEFINANCE INTEGER, ID_DEPARTMANTS INTEGER'
NFZP_PERIOD = 'CALCDATE DATE, BEGDATE DATE, ENDDATE DATE'


def nfzp_proc(name, params, source, conds):
    return ('CREATE PROCEDURE %s (%s)\n  RETURNS (SUMMA DOUBLE PRECISION) AS\nBEGIN\n'
            '  SELECT COALESCE(SUM(J.S), 0) FROM %s J\n'
            '    JOIN SOTRUDNIK S ON S.ID_SOTRUDNIK = J.ID_SOTRUDNIK\n'
            '    LEFT JOIN TYPEESV E ON E.ID_TYPEESV = S.ID_TYPEESV\n'
            '    LEFT JOIN SNU N ON N.ID_SNU = J.ID_SNU\n'
            '    LEFT JOIN TYPEGROUPSNU G ON G.ID_TYPEGROUPSNU = N.GROUPSNU\n'
            '    WHERE J.ID_SOURS IS NOT DISTINCT FROM :ID_SOURCEFINANCE\n'
            '      AND S.ID_DEPARTMANTS IS NOT DISTINCT FROM :ID_DEPARTMANTS\n'
            '      AND %s\n'
            '    INTO :SUMMA;\n  SUSPEND;\nEND^\n') % (name, params, source, '\n      AND '.join(c for c in conds if c))


def nfzp_procedures():
    out = []
    live = "COALESCE(J.RECINDICATION, '0') <> '1'"
    # (prefix, suffix, extra parameters after tp[, codesnu], source, extra conditions)
    variants = [
        ('GET_SUM_', '', '', 'JOURNALCALCZP', [live]),
        ('GET_SUM_', '2', '', 'JOURNALCALCZP', [live, 'S.ID_TYPEESV = :ID_TYPEESV']),
        ('G_SUM_', '', ', ID_SOTRUDNIK INTEGER', 'JOURNALCALCZP', [live, 'J.ID_SOTRUDNIK = :ID_SOTRUDNIK']),
        ('G_SUM_', '2', ', ID_SOTRUDNIK INTEGER', 'JOURNALCALCZP',
         [live, 'J.ID_SOTRUDNIK = :ID_SOTRUDNIK', "J.DATEU <= DATE '2015-12-31'"]),
        ('G_SUM_', '3', ', ID_SOTRUDNIK INTEGER', 'JOURNALCALCZP',
         [live, 'J.ID_SOTRUDNIK = :ID_SOTRUDNIK', "J.DATEU > DATE '2015-12-31'"]),
        ('GN_SUM_', '', ', ID_SOTRUDNIK INTEGER, ' + NFZP_PERIOD, 'GETJOURNALNAK(:CALCDATE)',
         ['J.ID_SOTRUDNIK = :ID_SOTRUDNIK', 'J.DATEU BETWEEN :BEGDATE AND :ENDDATE']),
    ]
    for prefix, suffix, more, source, extra in variants:
        # ReportNfzp's "2" procedures take the ESV type before tp: (sf, dep, id_typeesv, tp[, codesnu]).
        head = NFZP_BASE + (', ID_TYPEESV INTEGER' if prefix == 'GET_SUM_' and suffix == '2' else '')
        out.append(nfzp_proc(prefix + 'NFZP' + suffix, head + ', TP INTEGER' + more, source,
                             extra + ['J.ID_TYPENFZP = :TP']))
        for kind, uder, accrual, employee in NFZP_KINDS:
            out.append(nfzp_proc(prefix + kind + suffix, head + ', TP INTEGER' + more, source,
                                 extra + ['J.ID_TYPENFZP IS NULL', 'J.CODESNU > 2000', accrual, employee]))
            name = prefix + uder + suffix
            out.append(nfzp_proc(NFZP2_NAMES_SPELLED_APART.get(name, name), head + ', TP INTEGER, CODESNU INTEGER' + more,
                                 source, extra + ['J.ID_TYPENFZP IS NULL', 'J.CODESNU = :CODESNU', employee]))
    return ''.join(out)


# The income and the income tax of one employee for the three months of a quarter, by income type
# (CreateDataFrom1DFForm.getSumFromZP, the stored-procedure path): accruals (codes above 2000) of JOURNALNAK
# by SNU.TYPEDOHOD -> TYPECODESNU.NTYPECODESNU, and the deductions (codes below 2000) whose SNU group number is
# that income type, as the form's inline variant of the same query sums them.
TYPEDOHOD_PROC = """CREATE PROCEDURE GET_TYPEDOHOD_SUM_FROM_SOTR_JN (DATER1 DATE, DATER2 DATE, DATER3 DATE, ID_SOTRUDNIK INTEGER)
  RETURNS (SUMDOHOD_OUT DOUBLE PRECISION, SUMNALOG_OUT DOUBLE PRECISION, NTYPEDOHOD_OUT VARCHAR(10)) AS
BEGIN
  FOR SELECT T.NTYPECODESNU, SUM(J.S) FROM JOURNALNAK J
        LEFT JOIN SNU N ON N.ID_SNU = J.ID_SNU
        LEFT JOIN TYPECODESNU T ON T.ID_TYPECODESNU = N.TYPEDOHOD
        WHERE J.ID_SOTRUDNIK = :ID_SOTRUDNIK AND J.DATER IN (:DATER1, :DATER2, :DATER3) AND N.CODESNU > 2000
          AND COALESCE(J.RECINDICATION, '0') <> '1'
        GROUP BY T.NTYPECODESNU
      INTO :NTYPEDOHOD_OUT, :SUMDOHOD_OUT
  DO BEGIN
    SELECT COALESCE(SUM(J.S), 0) FROM JOURNALNAK J
      LEFT JOIN SNU N ON N.ID_SNU = J.ID_SNU
      LEFT JOIN TYPEGROUPSNU G ON G.ID_TYPEGROUPSNU = N.GROUPSNU
      WHERE J.ID_SOTRUDNIK = :ID_SOTRUDNIK AND J.DATER IN (:DATER1, :DATER2, :DATER3) AND N.CODESNU < 2000
        AND COALESCE(J.RECINDICATION, '0') <> '1' AND G.NTYPEGROUPSNU = :NTYPEDOHOD_OUT
      INTO :SUMNALOG_OUT;
    SUSPEND;
  END
END^
"""
REPORT_PROCEDURES = REPORT_PROCEDURES.replace('SET TERM ; ^', nfzp_procedures() + TYPEDOHOD_PROC + 'SET TERM ; ^')


# The choice lists of the documents' type fields (payment documents, their business operation, orders),
# so that a new base can fill them; the order types name the accrual code they set (SNU 1 salary, 2 bonus).
START_LISTS = {
    'TYPECASHDOC': [dict(ID_TYPECASHDOC=i + 1, NAMETYPECASHDOC=n) for i, n in enumerate(
        ['Платіжна відомість', 'Видатковий касовий ордер', 'Платіжне доручення (банк)'])],
    'TYPEORDERDOC': [dict(ID_TYPEORDERDOC=1, NTYPEORDERDOC='1', NAMETYPEORDERDOC='Встановлення посадового окладу',
                          ID_SNU=1)],
    'TYPEORDERDOCFORONCE': [dict(ID_TYPEORDERDOCFORONCE=1, NTYPEORDERDOCFORONCE='1',
                                 NAMETYPEORDERDOCFORONCE='Преміювання', ID_SNU=2)],
    'HOSOPERATIONS': [dict(ID_HOSOPERATIONS=1, CODEHOSOPERATIONS='1', NAMEHOSOPERATIONS='Виплата заробітної плати',
                           NMO='5', BSD='661', BSK='311')],
    'TYPE_ORDERDOC': [dict(ID_TYPE_ORDERDOC=i + 1, N_TYPE_ORDERDOC=str(i + 1), NAME_TYPE_ORDERDOC=n) for i, n in enumerate(
        ['Прийняття на роботу', 'Звільнення', 'Надання відпустки', 'Направлення у відрядження'])],
    # The 1DF report: income code 101 (wages) of SNU.TYPEDOHOD, whose tax is the deduction group 101 (PIT).
    'TYPECODESNU': [dict(ID_TYPECODESNU=1, NTYPECODESNU='101', NAMETYPECODESNU='Заробітна плата')],
    'TYPEDFREPORT': [dict(ID_TYPEDFREPORT=1, NTYPEDFREPORT='1', NAMETYPEDFREPORT='Звітний')],
}


def wc_tables():
    ts = framework_tables() + state_tables()
    # getCurrentUserId looks the DB login up here; db/setup.sh adds that row from config/config.xml.
    ts.append(users_table([]))
    # Simple lists of forms (control names from their add/edit forms).
    for name, cols in [('REPORTTYPE', [V('REPORT_CODE', 50, 'Код звіту', 'report_codeTxtBox', notnull=1),
                                       V('NAMEREPFILE', 255, 'Файл звіту', 'namerepfileTxtBox', width=250)]),
                       ('CASHDOCREPFILE', [V('NAMECASHDOCREPFILE', 200, 'Назва', 'namecashdocrepfileTxtBox', width=250),
                                           V('NAMEREPFILE', 255, 'Файл звіту', 'namerepfileTxtBox', width=250)]),
                       ('DOCREPFILE', [V('NAMEDOCREPFILE', 200, 'Назва', 'namedocrepfileTxtBox', width=250),
                                       V('NAMEREPFILE', 255, 'Файл звіту', 'namerepfileTxtBox', width=250)]),
                       ('TYPECASHDOC', [V('NAMETYPECASHDOC', 200, 'Вид касового документа', 'nametypecashdocTxtBox',
                                          notnull=1, width=250)]),
                       ('TYPEDOC', [V('NAMETYPEDOC', 200, 'Вид документа', 'nametypedocTxtBox', notnull=1, width=250)]),
                       ('TYPESORTFORSOTRUDNIK', [V('NAMETYPESORTFORSOTRUDNIK', 200, 'Порядок списку працівників',
                                                   'nametypesortforsotrudnikTxtBox', notnull=1, width=250)]),
                       ('TYPEVALUE', [V('NAMETYPEVALUE', 200, 'Вид значення', 'nametypevalueTxtBox', notnull=1,
                                        width=250)])]:
        ts.append(T(name, cols, rows=START_LISTS.get(name, ())))
    ts.append(T('PROPS', [V('NAMEORG', 200, 'Організація', 'nameorgTxtBox', notnull=1, width=250),
                          V('EDRPOU', 10, 'ЄДРПОУ', 'edrpouTxtBox', notnull=1),
                          V('OKPONALOG', 10, 'Код податкової', 'okponalogTxtBox'),
                          V('NAMED', 100, 'Керівник', 'namedTxtBox', width=200),
                          V('DOLGNOSTD', 100, 'Посада керівника', 'dolgnostdTxtBox'),
                          V('INNDIRECTOR', 10, 'ІПН керівника', 'inndirectorTxtBox'),
                          V('NAMEB', 100, 'Головний бухгалтер', 'namebTxtBox', width=200),
                          V('DOLGNOSTB', 100, 'Посада бухгалтера', 'dolgnostbTxtBox'),
                          V('INNBUH', 10, 'ІПН бухгалтера', 'innbuhTxtBox')],
                rows=[dict(ID_PROPS=1, NAMEORG='ТОВ "Світанок"', EDRPOU='32456781', OKPONALOG='2650',
                           NAMED='Коваленко Петро Іванович', DOLGNOSTD='Директор', INNDIRECTOR='2845612378',
                           NAMEB='Мельник Олена Василівна', DOLGNOSTB='Головний бухгалтер', INNBUH='2956734512')]))
    ts.append(T('OPTIONSPROG', [V('NAMEOPTIONSPROG', 100, 'Параметр', 'nameoptionsprogTxtBox', notnull=1, width=200),
                                V('VALUEOPTIONSPROG', 100, 'Значення', 'valueoptionsprogTxtBox'),
                                DT('BEGINDATE', 'Діє з', 'begindateDTxtBox'),
                                DT('ENDDATE', 'Діє по', 'enddateDTxtBox'),
                                V('INFO', 255, 'Опис', 'infoTxtBox', width=300)],
                order='OPTIONSPROG.NAMEOPTIONSPROG',
                rows=[dict(ID_OPTIONSPROG=1, NAMEOPTIONSPROG='FILLSOTR1', VALUEOPTIONSPROG='YES',
                           BEGINDATE='2000-01-01', ENDDATE='2099-12-31', INFO='Повна картка працівника'),
                      dict(ID_OPTIONSPROG=2, NAMEOPTIONSPROG='FILLSOTR2', VALUEOPTIONSPROG='YES',
                           BEGINDATE='2000-01-01', ENDDATE='2099-12-31', INFO='Картка працівника'),
                      dict(ID_OPTIONSPROG=3, NAMEOPTIONSPROG='ISCALCESV2015AFTER2016', VALUEOPTIONSPROG='YES',
                           BEGINDATE='2000-01-01', ENDDATE='2099-12-31',
                           INFO='Розрахунок ЄСВ за правилами 2016 року'),
                      dict(ID_OPTIONSPROG=4, NAMEOPTIONSPROG='NEWTEST', VALUEOPTIONSPROG='NO',
                           BEGINDATE='2000-01-01', ENDDATE='2099-12-31', INFO='Перевірний розрахунок у картці працівника')]))
    # The calculation month: the first day of the month in which the databases are set up.
    ts.append(T('CURDATECALCZP', [DT('DCURDATECALCZP', 'Місяць розрахунку', 'dcurdatecalczpDTxtBox', notnull=1)],
                rows=[dict(ID_CURDATECALCZP=1,
                           DCURDATECALCZP=Raw('(current_date - extract(day from current_date) + 1)'))]))
    ts.append(T('BASEVERSION', [I('VERSION'), DT('DATEUPDATE')], noid=True, meta=False,
                rows=[dict(VERSION=1, DATEUPDATE=Raw('current_date'))]))
    ts.append(T('DLLVERSION', [I('VERSION'), DT('DATEUPDATE')], noid=True, meta=False,
                rows=[dict(VERSION=1, DATEUPDATE=Raw('current_date'))]))

    # Lookups of the wage calculation.
    ts.append(T('TYPEGROUPSNU', [V('NTYPEGROUPSNU', 10, 'Код групи', 'ntypegroupsnuTxtBox', notnull=1, width=60),
                                 V('NAMETYPEGROUPSNU', 200, 'Група нарахувань', 'nametypegroupsnuTxtBox', width=250)],
                order='TYPEGROUPSNU.NTYPEGROUPSNU',
                # The codes the calculation tests (WageCalc, DataSetForWageCalc.getTypeHosoperationFromTypeGroupCodesnu):
                # 0..50 accruals (8: of the previous month, 3: vacation pay, which the personification (WC/Personifdoc),
                # the payroll report (WC/Reports/PayrollCalculationReportExls) and the recalculation read as such; 25 would be the minimum-wage
                # top-up, CalcMinZP), 101.. deductions, 111/112 payments, 121.. employer's contributions; each
                # names a column of SOURCEFINANCE.
                rows=[dict(ID_TYPEGROUPSNU=i + 1, NTYPEGROUPSNU=n, NAMETYPEGROUPSNU=name) for i, (n, name) in enumerate([
                    ('1', 'Основна заробітна плата'), ('8', 'Нарахування за попередній місяць'),
                    ('3', 'Відпускні'), ('101', 'Податок на доходи фізичних осіб'), ('102', 'Пенсійний внесок'),
                    ('103', 'Внесок на випадок безробіття'), ('104', 'Внесок на соціальне страхування'),
                    ('105', 'Профспілкові внески'), ('106', 'Єдиний соціальний внесок (утримання)'),
                    ('109', 'Військовий збір'), ('111', 'Виплата через касу'), ('112', 'Виплата через банк'),
                    ('121', 'Пенсійний внесок роботодавця'), ('122', 'Соціальне страхування (роботодавець)'),
                    ('123', 'Страхування на випадок безробіття (роботодавець)'),
                    ('124', 'Страхування від нещасних випадків'), ('125', 'Профспілкові відрахування'),
                    ('126', 'Єдиний соціальний внесок (нарахування)'),
                    ('1261', 'Єдиний соціальний внесок з виплат особам з інвалідністю'),
                    ('501', 'Загальнообов\'язкове державне соціальне страхування'),
                    ('502', 'Страхування у зв\'язку з тимчасовою втратою працездатності'),
                    ('107', 'Аліменти'), ('108', 'Компенсація податку'),
                    # sick pay by the employer (71) and by the social insurance (72): the groups whose first
                    # code the card's sick-list window preselects
                    ('71', 'Лікарняні за рахунок роботодавця'), ('72', 'Лікарняні за рахунок ФСС'),
                    # one-off accruals: the recalculation keeps them (wagecalc.2.cs calcVarianceFromJournalsNakToCalc);
                    # 17, as 3, 13 and 20 are vacation pay to the personification (WC/Personifdoc) and the payroll report (WC/Reports/PayrollCalculationReportExls)
                    ('17', 'Разові премії та винагороди'),
                    # business trips: the group whose first code the card's trip window preselects
                    ('12', 'Оплата відряджень')])]))
    ts.append(T('TYPEOPERATIONDIV', [V('NTYPEOPERATIONDIV', 10, 'Код', 'ntypeoperationdivTxtBox', notnull=1, width=60),
                                     V('NAMETYPEOPERATIONDIV', 200, 'Дільник', 'nametypeoperationdivTxtBox', width=250)],
                rows=[dict(ID_TYPEOPERATIONDIV=1, NTYPEOPERATIONDIV='2', NAMETYPEOPERATIONDIV='Робочі години за графіком'),
                      dict(ID_TYPEOPERATIONDIV=2, NTYPEOPERATIONDIV='1', NAMETYPEOPERATIONDIV='Робочі дні за графіком'),
                      dict(ID_TYPEOPERATIONDIV=3, NTYPEOPERATIONDIV='2', NAMETYPEOPERATIONDIV='Відпрацьовані години'),
                      dict(ID_TYPEOPERATIONDIV=4, NTYPEOPERATIONDIV='1', NAMETYPEOPERATIONDIV='Відпрацьовані дні'),
                      dict(ID_TYPEOPERATIONDIV=5, NTYPEOPERATIONDIV='1', NAMETYPEOPERATIONDIV='Календарні дні')]))
    ts.append(T('TYPEOPERATIONMULT', [V('NTYPEOPERATIONMULT', 10, 'Код', 'ntypeoperationmultTxtBox', notnull=1, width=60),
                                      V('NAMETYPEOPERATIONMULT', 200, 'Множник', 'nametypeoperationmultTxtBox', width=250)],
                rows=[dict(ID_TYPEOPERATIONMULT=1, NTYPEOPERATIONMULT='2', NAMETYPEOPERATIONMULT='Відпрацьовані години'),
                      dict(ID_TYPEOPERATIONMULT=2, NTYPEOPERATIONMULT='1', NAMETYPEOPERATIONMULT='Відпрацьовані дні'),
                      dict(ID_TYPEOPERATIONMULT=3, NTYPEOPERATIONMULT='3', NAMETYPEOPERATIONMULT='Нічні години'),
                      dict(ID_TYPEOPERATIONMULT=4, NTYPEOPERATIONMULT='4', NAMETYPEOPERATIONMULT='Святкові години')]))
    ts.append(T('TYPEASSURANCE', [V('CODETYPEASSURANCE', 10, 'Код', 'codetypeassuranceTxtBox', width=60),
                                  V('NAMETYPEASSURANCE', 200, 'Вид страхування', 'nametypeassuranceTxtBox', width=250)],
                # The quick hire (WC/QRecruitment) takes code 1 for a union member, code 2 otherwise.
                rows=[dict(ID_TYPEASSURANCE=1, CODETYPEASSURANCE='1', NAMETYPEASSURANCE='Загальнообов\'язкове'),
                      dict(ID_TYPEASSURANCE=2, CODETYPEASSURANCE='2',
                           NAMETYPEASSURANCE='Загальнообов\'язкове, не член профспілки')]))
    ts.append(T('TYPENFZP', [V('NTYPENFZP', 10, 'Код', 'ntypenfzpTxtBox', width=60),
                             V('NAMETYPENFZP', 200, 'Вид фонду', 'nametypenfzpTxtBox', width=250),
                             F('ID_TYPEGROUPSNU', 'TYPEGROUPSNU', 'NTYPEGROUPSNU', 'ntypegroupsnuCBox', 'Група')],
                # The employer's contributions (NFZP) by the codes the calculation uses; the journal keeps the
                # code in ID_TYPENFZP (AddNFZPInJournalcalczp), so the id equals the code.
                rows=[dict(ID_TYPENFZP=n, NTYPENFZP=str(n), NAMETYPENFZP=name, ID_TYPEGROUPSNU=grp) for n, name, grp in [
                    (1, 'Пенсійний внесок роботодавця', 13), (2, 'Соціальне страхування', 14),
                    (3, 'Страхування на випадок безробіття', 15), (4, 'Страхування від нещасних випадків', 16),
                    (5, 'Профспілкові відрахування', 17), (6, 'Єдиний соціальний внесок', 18),
                    (7, 'Єдиний соціальний внесок з лікарняних', None),
                    (8, 'Єдиний соціальний внесок з виплат особам з інвалідністю', 19),
                    (9, 'Єдиний соціальний внесок за договорами ЦПХ', None),
                    (10, 'Єдиний соціальний внесок з виплат військовослужбовцям', None),
                    (11, 'Соціальне страхування, код 128', None),
                    # the advance's ESV rate (CreatelistsotrforprepaymentForm.getStavkaEsvNfzp)
                    (19, 'Єдиний соціальний внесок з авансу', None)]]))
    ts.append(T('TYPEESV', [V('NTYPEESV', 10, 'Код', 'ntypeesvTxtBox', notnull=1, width=60),
                            V('NAMETYPEESV', 200, 'Категорія ЄСВ', 'nametypeesv', width=250)],
                order='TYPEESV.NTYPEESV',
                rows=[dict(ID_TYPEESV=1, NTYPEESV='1', NAMETYPEESV='Наймані працівники'),
                      dict(ID_TYPEESV=2, NTYPEESV='2', NAMETYPEESV='Особи з інвалідністю')]))
    # The business operation (HOSOPERATIONS) a source books each group of codes with.
    source_ops = ['ID_WAGES', 'ID_PNTAX', 'ID_PENSIONTAX', 'ID_OUTWORKTAX', 'ID_SOCIALTAX', 'ID_PROFTAX',
                  'ID_ESVTAX', 'ID_ATOTAX', 'ID_PAYCASHIER', 'ID_PAYBANK', 'ID_PENSIONCHERGE', 'ID_SOCIALCHERGE',
                  'ID_OUTWORKCHERGE', 'ID_ACCIDENTCHERGE', 'ID_PROFCHERGE', 'ID_ESVCHERGE', 'ID_ESV_INVLD_CHERGE']
    ts.append(T('SOURCEFINANCE', [V('CODESOURCE', 10, 'Код', 'codesourceTxtBox', notnull=1, width=60),
                                  V('NAMESOURCE', 200, 'Джерело фінансування', 'namesourceTxtBox', width=250),
                                  V('KPK', 20, 'КПК', 'kpkTxtBox'),
                                  I('ISCALCDIRECT', 'Прямий розрахунок', width=60)]
                + [I(n, vis=0) for n in source_ops],
                order='SOURCEFINANCE.CODESOURCE',
                rows=[dict(ID_SOURCEFINANCE=1, CODESOURCE='1', NAMESOURCE='Загальний фонд', KPK='', ISCALCDIRECT=0)]))
    ts.append(rate('PNTAX', [D('BAR', 'Межа доходу', 'barTxtBox')],
                   # BAR: upper bound of the band (DataSetForWageCalc.getStavkaValueFromTables); one band.
                   rows=[dict(ID_PNTAX=1, BAR=999999999, BDATE='2016-01-01', EDATE='2099-12-31', STAVKA=18)],
                   date_comp=('bdateTxtBox', 'edateTxtBox')))
    ts.append(rate('OUTWORKTAX', [D('BAR', 'Межа доходу', 'barTxtBox')]))
    ts.append(rate('SOCIALTAX', [D('BAR', 'Межа доходу', 'barTxtBox')]))
    ts.append(T('PENTAX', [V('CODEPENTAX', 10, 'Код', 'codepentaxTxtBox', width=60),
                           V('NAMEPENTAX', 200, 'Вид пенсійного внеску', 'namepentaxTxtBox', width=250)],
                # 0: the kind the quick hire (WC/QRecruitment) gives its hired workers (TYPEESV 1), taxed as kind 1;
                # 2: the employees whose PIT Перерахунок ПДФО за рік recalculates (RecalcPnForm: ID_PENTAX 2)
                rows=[dict(ID_PENTAX=0, CODEPENTAX='1', NAMEPENTAX='Загальний, швидке створення картки'),
                      dict(ID_PENTAX=1, CODEPENTAX='1', NAMEPENTAX='Загальний'),
                      dict(ID_PENTAX=2, CODEPENTAX='2', NAMEPENTAX='З перерахунком ПДФО за рік')]))
    ts.append(T('PENSIONTAX', [D('BAR', 'Межа доходу', 'barTxtBox'),
                               F('ID_PENTAX', 'PENTAX', 'NAMEPENTAX', 'namepentaxCBox', 'Вид внеску'),
                               DT('BDATE', 'Діє з', 'bdateDTxtBox', notnull=1), DT('EDATE', 'Діє по', 'edateDTxtBox', notnull=1),
                               D('STAVKA', 'Ставка', 'stavkaTxtBox', notnull=1)],
                order='PENSIONTAX.BDATE',
                # the rates are picked by the employee's CODEPENTAX
                more=[('PENTAX', None, [V('CODEPENTAX', 10, 'Код внеску', width=60)])]))
    ts.append(rate('MINZP', rows=[dict(ID_MINZP=1, BDATE='2025-01-01', EDATE='2025-12-31', STAVKA=8000),
                                  dict(ID_MINZP=2, BDATE='2026-01-01', EDATE='2099-12-31', STAVKA=8647)]))
    ts.append(rate('MAXZP', rows=[dict(ID_MAXZP=1, BDATE='2025-01-01', EDATE='2025-12-31', STAVKA=120000),
                                  dict(ID_MAXZP=2, BDATE='2026-01-01', EDATE='2099-12-31', STAVKA=129705)]))
    ts.append(rate('PROGITMIN', rows=[dict(ID_PROGITMIN=1, BDATE='2025-01-01', EDATE='2099-12-31', STAVKA=3028)]))
    ts.append(rate('SOCL', rows=[dict(ID_SOCL=1, BDATE='2025-01-01', EDATE='2099-12-31', STAVKA=1514)]))
    ts.append(rate('ESVTAX', [F('ID_TYPEESV', 'TYPEESV', 'NAMETYPEESV', 'nametypeesvCBox', 'Категорія ЄСВ'),
                              F('ID_TYPEGROUPSNU', 'TYPEGROUPSNU', 'NTYPEGROUPSNU', 'ntypegroupsnuCBox', 'Група'),
                              D('BAR', 'Межа', 'barTxtBox')],
                   # Per ESV category and insurance group 501 (general) / 502 (temporary disability), as
                   # WageCalc asks for them; BAR -1: the base ends at the maximum (MAXZP). The
                   # contribution rates are fractions (WageCalc multiplies by them), the income tax
                   # rate (PNTAX) a percentage.
                   # ESVTAX is what is withheld from the employee: nothing since 2016 (the employer pays, STAVKANFZP).
                   rows=[dict(ID_ESVTAX=i + 1, ID_TYPEESV=typ, ID_TYPEGROUPSNU=grp, BAR=-1, BDATE='2016-01-01',
                              EDATE='2099-12-31', STAVKA=0)
                         for i, (typ, grp) in enumerate([(1, 20), (1, 21), (2, 20), (2, 21)])]))
    ts.append(rate('STAVKANFZP', [F('ID_TYPENFZP', 'TYPENFZP', 'NAMETYPENFZP', 'nametypenfzpCBox', 'Вид фонду'),
                                  F('ID_TYPEGROUPSNU', 'TYPEGROUPSNU', 'NTYPEGROUPSNU', 'ntypegroupsnuCBox', 'Група'),
                                  F('ID_TYPEASSURANCE', 'TYPEASSURANCE', 'NAMETYPEASSURANCE', 'nametypeassuranceCBox',
                                    'Вид страхування')],
                   # ESV charged by the employer (type 6; type 8 for persons with disabilities) on the
                   # general (501) and temporary-disability (502) bases, as calcChFromEsv asks for them;
                   # type 19 on the general base: the advance's ESV. Kind of assurance 2 (the quick hire's
                   # employee outside the union) pays the general rates; the calculation books it as type 8.
                   rows=[dict(ID_STAVKANFZP=i + 1, ID_TYPENFZP=typ, ID_TYPEGROUPSNU=grp, ID_TYPEASSURANCE=ta,
                              BDATE='2016-01-01', EDATE='2099-12-31', STAVKA=rate)
                         for i, (typ, grp, rate, ta) in enumerate([(6, 20, 0.22, 1), (6, 21, 0.22, 1), (8, 20, 0.0841, 1),
                                                                   (8, 21, 0.0841, 1), (19, 20, 0.22, 1), (6, 20, 0.22, 2),
                                                                   (6, 21, 0.22, 2), (19, 20, 0.22, 2)])]))
    ts.append(T('TYPEALIMTAX', [V('NTYPEALIMTAX', 10, 'Код', 'ntypealimtaxTxtBox', width=60),
                                V('NAMETYPEALIMTAX', 200, 'Вид утримання', 'nametypealimtaxTxtBox', width=250)],
                rows=[dict(ID_TYPEALIMTAX=1, NTYPEALIMTAX='1', NAMETYPEALIMTAX='Аліменти')]))
    ts.append(T('STAVKAFORPOST', [F('ID_TYPEALIMTAX', 'TYPEALIMTAX', 'NAMETYPEALIMTAX', 'typealimtaxCBox',
                                    'Вид утримання'),
                                  D('MINSUM', 'Від суми', 'minsumTxtBox'), D('MAXSUM', 'До суми', 'maxsumTxtBox'),
                                  D('STAVKA', 'Ставка', 'stavkaTxtBox'), D('MINTAX', 'Мінімум', 'mintaxTxtBox')],
                # STAVKA is a fraction: WageCalc.calcPosttax charges sum * STAVKA (+ MINTAX) as postage.
                rows=[dict(ID_STAVKAFORPOST=1, ID_TYPEALIMTAX=1, MINSUM=0, MAXSUM=999999999, STAVKA=0.015,
                           MINTAX=0)]))
    ts.append(T('REMITTEE', [V('FIOREMITTEE', 200, 'Одержувач', 'fioremitteeTxtBox', notnull=1, width=250),
                             V('INN', 10, 'ІПН', 'innTxtBox'),
                             V('ADRESS', 255, 'Адреса', 'adressTxtBox', width=250),
                             D('POSTAGE', 'Поштовий збір, %', 'postageTxtBox'),
                             V('NREESTR', 20, 'Номер у реєстрі', 'nreestrTxtBox'),
                             F('ID_TYPEALIMTAX', 'TYPEALIMTAX', 'NAMETYPEALIMTAX', 'typealimtaxCBox', cap='Вид утримання')],
                order='REMITTEE.FIOREMITTEE',
                # the calculation's postage (WageCalc.getDataSetForRemitteeFromDB) filters the recipient as
                # "r", the alimony journal's list (CreatelistForm) as "REMITTEE": the row joins itself as r
                more=[('REMITTEE r', 'r.ID_REMITTEE = REMITTEE.ID_REMITTEE', [])]))
    ts.append(T('KEKV', [V('CODEKEKV', 10, 'КЕКВ', 'codekekvTxtBox', notnull=1, width=60),
                         V('NAMEKEKV', 200, 'Назва', 'namekekvTxtBox', width=250)],
                order='KEKV.CODEKEKV', rows=[dict(ID_KEKV=1, CODEKEKV='2111', NAMEKEKV='Заробітна плата')]))
    ts.append(T('HOSOPERATIONS', [V('CODEHOSOPERATIONS', 10, 'Код', 'codehosoperationsTxtBox', width=60),
                                  V('NAMEHOSOPERATIONS', 200, 'Господарська операція', 'namehosoperationsTxtBox',
                                    notnull=1, width=250),
                                  V('NMO', 10, 'Меморіальний ордер', 'nmoTxtBox'),
                                  F('ID_KEKV', 'KEKV', 'CODEKEKV', 'codekekvCBox', 'КЕКВ'),
                                  F('ID_SOURCEFINANCE', 'SOURCEFINANCE', 'NAMESOURCE', 'sfCBox', 'Джерело'),
                                  F('ID_SCHETDB', 'SCHET', 'NSCHET', 'nschetdCBox', 'Рахунок дебету', show_as='NSCHETD'),
                                  F('ID_SCHETKR', 'SCHET', 'NSCHET', 'nschetkCBox', 'Рахунок кредиту', show_as='NSCHETK'),
                                  V('BSD', 10, 'Дебет', 'bsdTxtBox'), V('BSDSUB', 10, 'Субрахунок дебету', 'bsdsubTxtBox'),
                                  V('BSK', 10, 'Кредит', 'bskTxtBox'), V('BSKSUB', 10, 'Субрахунок кредиту', 'bsksubTxtBox')],
                order='HOSOPERATIONS.NAMEHOSOPERATIONS', rows=START_LISTS.get('HOSOPERATIONS', ())))
    ts.append(T('TARIFFGROUP', [V('NTARIFFGROUP', 10, 'Група', 'ntariffgroupTxtBox', notnull=1, width=60),
                                V('NAMETARIFFGROUP', 200, 'Назва', 'nametariffgroupTxtBox', width=250)],
                order='TARIFFGROUP.NTARIFFGROUP'))
    # OUTWORKTAXCAL marks the base of the military levy (WageCalc: dohodForAtotax).
    snu_flags = [('PNTAXCALC', 'ПДФО', 'pntaxCBox'), ('PENSIONTAXCALC', 'Пенсійний', 'pensiontaxCBox'),
                 ('SOCIALTAXCALC', 'Соціальний', 'socialtaxCBox'), ('OUTWORKTAXCAL', 'Військовий збір', 'outworktaxCBox'),
                 ('PROFTRAXCAL', 'Профспілка', 'proftraxCBox'), ('ALIMENTTAXCALC', 'Аліменти', 'alimenttaxCBox'),
                 ('ESVTAXCALC', 'ЄСВ', 'esvtaxcalcCBox'), ('VACATIONCALC', 'Відпускні', 'vacationcalcCBox'),
                 ('HOSPITALCALC', 'Лікарняні', 'hospitalcalcCBox'), ('HELPCALC', 'Допомога', 'helpcalcCBox'),
                 ('BISINES_TRIP', 'Відрядження', None), ('INDEXATION', 'Індексація', 'indexationtCBox'),
                 ('MINWAGES', 'Доплата до мінімальної', 'minwagesCBox'),
                 ('SOCPRIVILEGE', 'Соціальна пільга', 'socprivilegeCBox'),
                 ('RASPODILSOURCE', 'Розподіл за джерелами', 'raspodilsourceCBox')]
    # CODESNU is a number: the calculation compares it as one (CODESNU>2000 in DataTable.Select,
    # which Mono's System.Data gets wrong on a string column).
    ts.append(T('SNU', [I('CODESNU', 'Код', 'codeSnuTxtBox', notnull=1, width=60),
                        V('NAMESNU', 200, 'Назва нарахування/утримання', 'NameSnuTxtBox', notnull=1, width=250),
                        F('GROUPSNU', 'TYPEGROUPSNU', 'NTYPEGROUPSNU', 'groupsnuCBox', 'Група'),
                        F('MULTIPLY', 'TYPEOPERATIONMULT', 'NAMETYPEOPERATIONMULT', 'multiCBox', 'Множник'),
                        F('DIVIDE', 'TYPEOPERATIONDIV', 'NAMETYPEOPERATIONDIV', 'divCBox', 'Дільник')]
                + [FLAG(n, c, comp) for n, c, comp in snu_flags]
                + [V('PUNCTUALDATE', 8, 'Пунктуальність', 'punctualdateCBox', display=YESNO),
                   F('TYPEDOHOD', 'TYPECODESNU', 'NTYPECODESNU', 'typedohodCBox', 'Ознака доходу'),
                   D('ESVCHERGE', 'ЄСВ, %', 'esvchergeTxtBox'), D('PROFCHERGE', 'Профспілка, %', 'profchergeTxtBox'),
                   D('PENSIONCHERGE', 'Пенсійний, %', 'pensionchergeTxtBox'),
                   D('SOCIALCHERGE', 'Соціальний, %', 'socialchergeTxtBox'),
                   D('OUTWORKCHERGE', 'Безробіття, %', 'outworkchergeTxtBox'),
                   D('ACCIDENTCHERGE', 'Нещасні випадки, %', 'accidentchergeTxtBox'),
                   F('ID_HOSOPERATION', 'HOSOPERATIONS', 'NAMEHOSOPERATIONS', 'hosoperationTxtBox',
                     'Господарська операція'),
                   F('ID_KEKV', 'KEKV', 'CODEKEKV', 'kekvTxtBox', 'КЕКВ'),
                   F('ID_SOURCEFINANCE', 'SOURCEFINANCE', 'NAMESOURCE', 'sourcefinanceTxtBox', 'Джерело'),
                   F('ID_TARIFFGROUP', 'TARIFFGROUP', 'NTARIFFGROUP', cap='Тарифна група')],
                order='SNU.CODESNU',
                rows=[dict(ID_SNU=1, CODESNU='2010', NAMESNU='Посадовий оклад', GROUPSNU=1, MULTIPLY=2, DIVIDE=2,
                           PNTAXCALC='1', PENSIONTAXCALC='0', SOCIALTAXCALC='0', OUTWORKTAXCAL='1', PROFTRAXCAL='1',
                           ALIMENTTAXCALC='1', ESVTAXCALC='1', VACATIONCALC='1', HOSPITALCALC='1', HELPCALC='0',
                           BISINES_TRIP='1', INDEXATION='1', MINWAGES='1', SOCPRIVILEGE='1', RASPODILSOURCE='0',
                           ESVCHERGE=1, TYPEDOHOD='1', ID_KEKV=1, ID_SOURCEFINANCE=1),
                      dict(ID_SNU=2, CODESNU='2100', NAMESNU='Премія', GROUPSNU=1, MULTIPLY=2, DIVIDE=2,
                           PNTAXCALC='1', PENSIONTAXCALC='0', SOCIALTAXCALC='0', OUTWORKTAXCAL='1', PROFTRAXCAL='1',
                           ALIMENTTAXCALC='1', ESVTAXCALC='1', VACATIONCALC='1', HOSPITALCALC='1', HELPCALC='0',
                           BISINES_TRIP='0', INDEXATION='0', MINWAGES='0', SOCPRIVILEGE='1', RASPODILSOURCE='0',
                           ESVCHERGE=1, TYPEDOHOD='1', ID_KEKV=1, ID_SOURCEFINANCE=1),
                      dict(ID_SNU=3, CODESNU='320', NAMESNU='Єдиний соціальний внесок', GROUPSNU=9,
                           ID_KEKV=1, ID_SOURCEFINANCE=1),
                      dict(ID_SNU=4, CODESNU='762', NAMESNU='Профспілкові внески', GROUPSNU=8,
                           ID_KEKV=1, ID_SOURCEFINANCE=1)]
                + [dict(ID_SNU=5 + i, CODESNU=code, NAMESNU=name, GROUPSNU=group, ID_KEKV=1, ID_SOURCEFINANCE=1)
                   for i, (code, name, group) in enumerate([
                       ('681', 'Податок на доходи фізичних осіб', 4),
                       ('6810', 'Повернення податку на доходи фізичних осіб', 4),
                       ('691', 'Пенсійний внесок', 5), ('333', 'Внесок на випадок безробіття', 6),
                       ('366', 'Внесок на соціальне страхування', 7), ('300', 'ЄСВ з лікарняних', 9),
                       ('305', 'ЄСВ за договорами ЦПХ', 9), ('310', 'ЄСВ з виплат військовослужбовцям', 9),
                       ('315', 'Єдиний соціальний внесок, код 315', 9), ('381', 'Військовий збір', 10),
                       ('769', 'Аліменти', 22), ('869', 'Поштовий збір за переказ аліментів', 22),
                       ('780', 'Профспілкові внески за заявою', 8),
                       # The payment the calculation window closes the month's pay with (its Код НУ 767).
                       ('767', 'Виплата заробітної плати через банк', 12)])]
                # Vacation pay: the ids the card's vacation windows preselect (CreateVacationForm,
                # CreateWithoutVacationForm).
                + [dict(ID_SNU=id_snu, CODESNU=code, NAMESNU=name, GROUPSNU=3, MULTIPLY=2, DIVIDE=2,
                        PNTAXCALC='1', PENSIONTAXCALC='0', SOCIALTAXCALC='0', OUTWORKTAXCAL='1', PROFTRAXCAL='1',
                        ALIMENTTAXCALC='1', ESVTAXCALC='1', VACATIONCALC='0', HOSPITALCALC='1', HELPCALC='0',
                        BISINES_TRIP='0', INDEXATION='0', MINWAGES='0', SOCPRIVILEGE='1', RASPODILSOURCE='0',
                        ESVCHERGE=1, TYPEDOHOD='1', ID_KEKV=1, ID_SOURCEFINANCE=1)
                   for id_snu, code, name in [(17003, '2310', 'Відпускні за поточний місяць'),
                                              (17033, '2311', 'Відпускні за наступні місяці'),
                                              (17004, '2320', 'Компенсація за невикористану відпустку')]]
                # Sick pay and trip pay: the codes of the groups (TYPEGROUPSNU 71, 72, 12) that the card's
                # sick-list and trip windows preselect (CreateSicklist2015Form, CreateBusinessTripForm).
                + [dict(ID_SNU=id_snu, CODESNU=code, NAMESNU=name, GROUPSNU=grp, MULTIPLY=2, DIVIDE=2,
                        PNTAXCALC='1', PENSIONTAXCALC='0', SOCIALTAXCALC='0', OUTWORKTAXCAL='1', PROFTRAXCAL='1',
                        ALIMENTTAXCALC='1', ESVTAXCALC='1', VACATIONCALC='0', HOSPITALCALC='0', HELPCALC='0',
                        BISINES_TRIP='0', INDEXATION='0', MINWAGES='0', SOCPRIVILEGE='1', RASPODILSOURCE='0',
                        ESVCHERGE=1, TYPEDOHOD='1', ID_KEKV=1, ID_SOURCEFINANCE=1)
                   for id_snu, code, name, grp in [(16902, '6902', 'Лікарняні за рахунок роботодавця', 24),
                                                   (16901, '6901', 'Лікарняні за рахунок ФСС', 25),
                                                   (12120, '2120', 'Оплата за час відрядження', 27)]]
                + [dict(ID_SNU=20, CODESNU='2110', NAMESNU='Разова премія', GROUPSNU=26, MULTIPLY=2, DIVIDE=2,
                        PNTAXCALC='1', PENSIONTAXCALC='0', SOCIALTAXCALC='0', OUTWORKTAXCAL='1', PROFTRAXCAL='1',
                        ALIMENTTAXCALC='1', ESVTAXCALC='1', VACATIONCALC='1', HOSPITALCALC='1', HELPCALC='0',
                        BISINES_TRIP='0', INDEXATION='0', MINWAGES='0', SOCPRIVILEGE='1', RASPODILSOURCE='0',
                        ESVCHERGE=1, TYPEDOHOD='1', ID_KEKV=1, ID_SOURCEFINANCE=1),
                   # the seniority allowance, a percent of the salary (SNUDEPENDENCE) that Перерахунок вислуги
                   # років sets by the bands of its kind of service length (TYPEEXPERIENCE 2); its base, the 2010
                   # amount, is already for the days worked, so worked days are divided by worked days (DIVIDE 4)
                   dict(ID_SNU=21, CODESNU='2200', NAMESNU='Надбавка за вислугу років', GROUPSNU=1, MULTIPLY=2, DIVIDE=4,
                        PNTAXCALC='1', PENSIONTAXCALC='0', SOCIALTAXCALC='0', OUTWORKTAXCAL='1', PROFTRAXCAL='1',
                        ALIMENTTAXCALC='1', ESVTAXCALC='1', VACATIONCALC='1', HOSPITALCALC='1', HELPCALC='0',
                        BISINES_TRIP='1', INDEXATION='1', MINWAGES='1', SOCPRIVILEGE='1', RASPODILSOURCE='0',
                        ESVCHERGE=1, TYPEDOHOD='1', ID_KEKV=1, ID_SOURCEFINANCE=1)]))
    ts.append(T('SNUDEPENDENCE', [F('ID_SNUDEP', 'SNU', 'CODESNU', 'codesnuTxtBox', 'Залежне від')],
                master='SNU', order='SNUDEPENDENCE.ID_SNUDEPENDENCE',
                rows=[dict(ID_SNUDEPENDENCE=1, ID_SNU=21, ID_SNUDEP=1)]))
    ts.append(T('TYPEGRAPH', [V('NTYPEGRAPH', 10, 'Номер', 'ntypegraphTxtBox', width=60),
                              V('NAMETYPEGRAPH', 200, 'Вид графіка', 'nametypegraphTxtBox', notnull=1, width=250)],
                order='TYPEGRAPH.NTYPEGRAPH',
                rows=[dict(ID_TYPEGRAPH=1, NTYPEGRAPH='1', NAMETYPEGRAPH='П\'ятиденний робочий тиждень')]))
    ts.append(T('GRAPH', [F('ID_TYPEGRAPH', 'TYPEGRAPH', 'NTYPEGRAPH', 'ntypegraphTxtBox', 'Вид графіка', width=60),
                          V('NAMEGRAPH', 100, 'Графік', 'namegraphTxtBox', width=200),
                          DT('DATAGRAPH', 'Місяць', 'datagraphDTxtBox', notnull=1),
                          I('AMOUNTWORKDAYS', 'Робочих днів', 'amountworkdaysTxtBox', width=60),
                          D('AMOUNTWORKHOURS', 'Робочих годин', 'amountworkhoursTxtBox', width=60),
                          I('AMOUNTCALENDARDAYS', 'Календарних днів', 'amountcalendardaysTxtBox', width=60)]
                + [V('D%d' % d, 5, str(d), 'd%dTxtBox' % d, width=30) for d in range(1, 32)],
                order='GRAPH.DATAGRAPH', extra=GRAPH_OF_MONTH,
                more=[('TYPEGRAPH', None, [V('NAMETYPEGRAPH', 200, 'Вид графіка', width=200)])]))
    ts.append(T('DEPARTMANTS', [I('CODEDEP', 'Код', 'codeDepTxtBox', width=60),
                                V('NAMEDEP', 200, 'Підрозділ', 'nameDepTxtBox', notnull=1, width=250),
                                V('SMALLNAMEDEP', 50, 'Коротка назва', 'smallnameDepTxtBox'),
                                F('ID_MAINDEP', 'DEPARTMANTS', 'NAMEDEP', 'mainDepTxtBox', 'Головний підрозділ',
                                  show_as='NAMEMAINDEP'),
                                V('TABNDIRECTOR', 10, 'Таб. № керівника', 'tabnDirectorTxtBox', width=60),
                                V('TABNBUHGALTER', 10, 'Таб. № бухгалтера', 'tabnBuhgalterTxtBox', width=60)],
                order='DEPARTMANTS.CODEDEP', rows=[dict(ID_DEPARTMANTS=1, CODEDEP='1', NAMEDEP='Адміністрація')]))
    ts.append(T('POSITIONS', [V('CODEPOSITIONS', 10, 'Код', 'codepositionsTxtBox', width=60),
                              V('NAMEPOSITIONS', 200, 'Посада', 'namepositionsTxtBox', notnull=1, width=250)],
                order='POSITIONS.NAMEPOSITIONS',
                rows=[dict(ID_POSITIONS=1, NAMEPOSITIONS='Директор'),
                      dict(ID_POSITIONS=2, NAMEPOSITIONS='Головний бухгалтер')]))
    ts.append(T('KATEGORY', [V('CODEKATEGORY', 10, 'Код', 'codekategoryTxtBox', notnull=1, width=60),
                             V('NAMEKATEGORY', 100, 'Категорія', 'namekategoryTxtBox', notnull=1, width=200)],
                order='KATEGORY.CODEKATEGORY', rows=[dict(ID_KATEGORY=1, CODEKATEGORY='1', NAMEKATEGORY='Службовці')]))
    ts.append(T('SPETSSTAZH', [V('CODESPETSSTAZH', 10, 'Код', 'codespetsstazhTxtBox', width=60),
                               V('NSPETSSTAZH', 200, 'Спецстаж', 'nspetsstazhTxtBox', width=250),
                               V('ABOUTSPETSSTAZH', 255, 'Опис', 'aboutspetsstazhTxtBox', vis=0),
                               FLAG('ISUSE', 'Використовується', 'isUseChBox')],
                rows=[dict(ID_SPETSSTAZH=1, CODESPETSSTAZH='0', NSPETSSTAZH='Без спеціального стажу', ISUSE='1')]))
    ts.append(T('TEMA', [V('NTEMA', 10, 'Номер', 'ntemaTxtBox', width=60),
                         V('NAMETEMA', 200, 'Тема', 'nametemaTxtBox', width=250),
                         V('ABOUT', 255, 'Опис', 'aboutTxtBox', width=250)]))
    ts.append(T('TYPEPAY', [V('CODETYPEPAY', 10, 'Код', 'codetypepayTxtBox', width=60),
                            V('NAMETYPEPAY', 100, 'Спосіб виплати', 'nametypepayTxtBox', notnull=1, width=200),
                            V('NAMEBANK', 200, 'Банк', 'namebankTxtBox', width=200),
                            V('MFOBANK', 10, 'МФО', 'mfobankTxtBox'), V('EDRPOUBANK', 10, 'ЄДРПОУ банку', 'edrpoubankTxtBox')],
                rows=[dict(ID_TYPEPAY=1, NAMETYPEPAY='Каса')]))
    ts.append(T('TYPEWORKSOTRUDNIK', [V('CODETYPEWORKSOTRUDNIK', 10, 'Код', 'codetypeworksotrudnikTxtBox', width=60),
                                      V('NAMETYPEWORKSOTRUDNIK', 200, 'Вид зайнятості', 'nametypeworksotrudnikTxtBox',
                                        width=250)],
                # Code 1 is the main place of work (personification, WC/Personifdoc); the quick hire (WC/QRecruitment) takes code 0.
                rows=[dict(ID_TYPEWORKSOTRUDNIK=1, CODETYPEWORKSOTRUDNIK='1', NAMETYPEWORKSOTRUDNIK='Основне місце роботи'),
                      dict(ID_TYPEWORKSOTRUDNIK=2, CODETYPEWORKSOTRUDNIK='0',
                           NAMETYPEWORKSOTRUDNIK='Не основне місце роботи')]))
    ts.append(T('RANK', [V('NRANK', 10, 'Номер', 'nrankTxtBox', width=60),
                         V('NAMERANK', 200, 'Ранг', 'namerankTxtBox', width=250),
                         F('ID_KATEGORY', 'KATEGORY', 'NAMEKATEGORY', 'kategoryCBox', 'Категорія'),
                         D('P', '%', 'pTxtBox', width=60), D('S', 'Сума', 'sTxtBox')]))
    ts.append(T('TARIFS', [V('NTARIFS', 10, 'Номер', 'ntarifsTxtBox', width=60),
                           V('NAMETARIFS', 200, 'Тариф', 'nametarifsTxtBox', width=250), D('K', 'Коефіцієнт', 'kTxtBox')]))
    # Lookups of the dictionaries menu: a number (N...) and a name (NAME...) on their add/edit forms.
    for name, ncol, ncap, namecol, namecap in [
            ('TYPECODESNU', 'NTYPECODESNU', 'Код', 'NAMETYPECODESNU', 'Вид коду нарахування'),
            ('TYPEORG', 'NTYPEORG', 'Код', 'NAMETYPEORG', 'Вид організації'),
            ('TYPESTATEDOC', 'NTYPESTATEDOC', 'Код', 'NAMETYPESTATEDOC', 'Стан документа'),
            ('TYPEDFREPORT', 'NTYPEDFREPORT', 'Код', 'NAMETYPEDFREPORT', 'Вид звіту 1ДФ'),
            ('CI', 'NCI', 'Код', 'NAMECI', 'Одиниця виміру'),
            ('VIDDOGOVOR', 'NVIDDOGOVOR', 'Код', 'NAMEVIDDOGOVOR', 'Вид договору'),
            ('FORMARASCHETA', 'NFORMARASCHETA', 'Код', 'NAMEFORMARASCHETA', 'Форма розрахунку'),
            ('CLASSSHET', 'NCLASSSHET', 'Клас', 'NAMECLASSSHET', 'Клас рахунків'),
            ('SCHETFIRSTORDER', 'NSCHETFIRSTORDER', 'Рахунок', 'NAMESCHETFIRSTORDER', 'Рахунок першого порядку'),
            ('TYPE_ORDERDOC', 'N_TYPE_ORDERDOC', 'Код', 'NAME_TYPE_ORDERDOC', 'Вид наказу')]:
        ts.append(T(name, [V(ncol, 10, ncap, ncol.lower() + 'TxtBox', width=60),
                           V(namecol, 200, namecap, namecol.lower() + 'TxtBox', notnull=1, width=250)],
                    order='%s.%s' % (name, ncol), rows=START_LISTS.get(name, ())))
    ts.append(T('TOVAR', [V('NTOVAR', 10, 'Код', 'ntovarTxtBox', width=60),
                          V('NAMETOVAR', 200, 'Товар', 'nametovarTxtBox', notnull=1, width=250),
                          V('UKTZED', 20, 'УКТЗЕД', 'uktzedTxtBox')], order='TOVAR.NTOVAR'))
    ts.append(T('KEKVDET', [F('ID_KEKV', 'KEKV', 'CODEKEKV', 'kekvCBox', 'КЕКВ'),
                            V('NKEKVDET', 10, 'Код', 'nkekvdetTxtBox', width=60),
                            V('NAMEKEKVDET', 200, 'Деталізація КЕКВ', 'namekekvdetTxtBox', width=250)],
                order='KEKVDET.NKEKVDET'))
    for name, codecomp in [('TYPEDOCS', 'codetypedocsTxtBox'), ('TYPEADVANCEDOC', None),
                           ('TYPEACCOUNTSDOC', 'codetypedocTxtBox')]:
        cols = [V('N' + name, 10, 'Номер', 'n%sTxtBox' % name.lower(), width=60),
                V('NAME' + name, 200, 'Вид документа', 'name%sTxtBox' % name.lower(), notnull=1, width=250)]
        if codecomp:
            cols.append(V('CODE' + name, 10, 'Код', codecomp, width=60))
        cols.append(F('ID_HOSOPERATIONS', 'HOSOPERATIONS', 'NAMEHOSOPERATIONS', 'hoCBox', 'Господарська операція'))
        ts.append(T(name, cols, order='%s.N%s' % (name, name)))
    ts.append(T('TYPEBALANCEDOC2', [V('NTYPEBALANCEDOC2', 10, 'Номер', 'ntypebalancedoc2TxtBox', width=60),
                                    V('NAMETYPEBALANCEDOC2', 200, 'Вид документа', 'nametypebalancedoc2TxtBox',
                                      notnull=1, width=250),
                                    V('CODE', 10, 'Код', 'codeTxtBox', width=60)],
                order='TYPEBALANCEDOC2.NTYPEBALANCEDOC2'))
    # NTYPESCHET: 0 debit balance, 1 credit balance, 2 either side (WC/CalcBalanceSaldo, WC/Reports/BalanceInfo read it).
    ts.append(T('TYPESCHET', [V('NTYPESCHET', 10, 'Тип', 'ntypeschetTxtBox', notnull=1, width=60),
                              V('NAMETYPESCHET', 200, 'Вид рахунку', 'nametypeschetTxtBox', width=250)],
                order='TYPESCHET.NTYPESCHET'))
    ts.append(T('SCHET', [V('NSCHET', 10, 'Рахунок', 'nschetTxtBox', notnull=1, width=60),
                          V('SUBSCHET', 10, 'Субрахунок', 'subschetTxtBox', width=60),
                          V('NAMESCHET', 200, 'Назва', 'nameschetTxtBox', width=250),
                          V('CLASSSCHET', 10, 'Клас', 'classTxtBox', width=60),
                          V('MO_D', 10, 'МО дебет', 'mo_dTxtBox', width=60),
                          V('MO_K', 10, 'МО кредит', 'mo_kTxtBox', width=60),
                          V('ABOUTSCHET', 255, 'Опис', 'aboutschetTxtBox', vis=0),
                          F('ID_TYPESCHET', 'TYPESCHET', 'NAMETYPESCHET', 'nameTypeschetCBox', 'Вид рахунку'),
                          F('ID_SF', 'SOURCEFINANCE', 'NAMESOURCE', 'sfCBox', 'Джерело')],
                order='SCHET.NSCHET'))
    ts.append(T('SOTRUDNIKMOL', [V('TABNUMBER', 10, 'Таб. номер', 'tabnumberTxtBox', width=60),
                                 V('FIO', 200, 'П.І.Б.', 'fioTxtBox', notnull=1, width=250),
                                 F('ID_DEP', 'DEPARTMANTS', 'NAMEDEP', 'depCBox', 'Підрозділ')],
                order='SOTRUDNIKMOL.FIO'))
    ts.append(T('ORGANIZATIONS', [V('NORGANIZATIONS', 10, 'Код', 'norganizationsTxtBox', width=60),
                                  V('NAMEORGANIZATIONS', 200, 'Організація', 'nameorganizationsTxtBox', notnull=1,
                                    width=250),
                                  V('INN', 12, 'ІПН', 'innTxtBox'),
                                  V('NSVIDOTSTVO', 20, 'Свідоцтво ПДВ', 'n_sv_ndsTxtBox'),
                                  V('ADRESORGANIZATIONS', 255, 'Адреса', width=250),
                                  V('TELORGANIZATIONS', 50, 'Телефон'),
                                  F('TYPEORGANIZATIONS', 'TYPEORG', 'NAMETYPEORG', cap='Вид організації')],
                order='ORGANIZATIONS.NAMEORGANIZATIONS'))
    ts.append(T('CURDATEBALANCE', [DT('DCURDATEBALANCE', 'Місяць обліку', 'dcurdatebalanceDTxtBox', notnull=1)],
                rows=[dict(ID_CURDATEBALANCE=1,
                           DCURDATEBALANCE=Raw('(current_date - extract(day from current_date) + 1)'))]))
    ts.append(T('CURDATEDOC', [DT('BCURDATEDOC', 'Документи з', 'bcurdatedocDTxtBox', notnull=1),
                               DT('ECURDATEDOC', 'Документи по', 'ecurdatedocDTxtBox', notnull=1)],
                rows=[dict(ID_CURDATEDOC=1, BCURDATEDOC=Raw('(current_date - extract(day from current_date) + 1)'),
                           ECURDATEDOC=Raw('(current_date - extract(day from current_date) + 1 + 31 - '
                                           'extract(day from (current_date - extract(day from current_date) + 1 + 31)))'))]))
    ts.append(T('INDEXCOMSUMER', [DT('MONTHINDEX', 'Місяць', 'monthindexDTxtBox', notnull=1),
                                  D('INDEXGSU', 'Індекс споживчих цін', 'indexgsuTxtBox'),
                                  D('INDEXPOROG', 'Поріг індексації', 'indexporogTxtBox')],
                order='INDEXCOMSUMER.MONTHINDEX'))
    ts.append(T('HOLIDAYS', [I('YEARHOLIDAYS', 'Рік', 'yearholidaysTxtBox', notnull=1, width=60),
                             V('ABOUT', 255, 'Опис', 'aboutTxtBox', width=250)], order='HOLIDAYS.YEARHOLIDAYS'))
    ts.append(T('HOLIDAYSDET', [DT('DATEHOLIDAYS', 'Святковий день', 'dateholidaysDTxtBox', notnull=1),
                                V('ABOUT', 255, 'Опис', 'aboutTxtBox', width=250)],
                master='HOLIDAYS', order='HOLIDAYSDET.DATEHOLIDAYS'))
    ts.append(T('TYPEEXPERIENCE', [V('NAMETYPEEXPERIENCE', 200, 'Вид стажу', 'nametypeexperienceTxtBox', notnull=1,
                                     width=250),
                                   F('ID_SNU', 'SNU', 'CODESNU', 'codesnuTxtBox', 'Нарахування')],
                order='TYPEEXPERIENCE.NAMETYPEEXPERIENCE',
                # The hire (WC/Recruitment) asks for a kind of service length.
                rows=[dict(ID_TYPEEXPERIENCE=1, NAMETYPEEXPERIENCE='Загальний стаж'),
                      dict(ID_TYPEEXPERIENCE=2, NAMETYPEEXPERIENCE='Вислуга років', ID_SNU=21)]))
    ts.append(T('EXPERIENCEVALUE', [I('BEGINEXPERIENCE', 'Стаж від, років'), I('ENDEXPERIENCE', 'Стаж до, років'),
                                    D('PROCENTEXPERIENCE', 'Відсоток')],
                master='TYPEEXPERIENCE', order='EXPERIENCEVALUE.BEGINEXPERIENCE',
                rows=[dict(ID_EXPERIENCEVALUE=i + 1, ID_TYPEEXPERIENCE=2, BEGINEXPERIENCE=b, ENDEXPERIENCE=e,
                           PROCENTEXPERIENCE=p) for i, (b, e, p) in enumerate([(0, 3, 0), (3, 10, 10), (10, 20, 20),
                                                                               (20, 100, 30)])]))
    ts.append(T('CELLINFO', [V('NAMECELLINFO', 100, 'Комірка', 'namecellinfoTxtBox', notnull=1, width=200),
                             V('TYPECELL', 20, 'Тип', 'typeCellTxtBox'),
                             V('CELLINPUTTYPE', 20, 'Тип вводу', 'cellinputtypeTxtBox'),
                             V('ALIGMENT', 20, 'Вирівнювання', 'aligmentTxtBox'),
                             V('CELLCOLOR', 30, 'Колір комірки', 'cellcolorTxtBox'),
                             V('FONTCOLOR', 30, 'Колір шрифту', 'fontcolorTxtBox'),
                             V('FONTNAME', 50, 'Шрифт', 'fontnameTxtBox'),
                             V('FONTSIZE', 10, 'Розмір шрифту', 'fontsizeTxtBox'),
                             V('FONTSTYLE', 20, 'Стиль шрифту', 'fontStyleTxtBox')],
                order='CELLINFO.NAMECELLINFO'))
    # ID_GRAPH of an employee, a constant accrual and a timesheet names the kind of schedule
    # (TYPEGRAPH); GRAPH holds its norms per month (ID_TYPEGRAPH, DATAGRAPH), as WageCalc reads them.
    ts.append(T('SOTRUDNIK', [
        I('TABNUMBER', 'Таб. номер', 'tabnumberTxtBox', notnull=1, width=60),
        V('FIO', 200, 'П.І.Б.', 'fioTxtBox', notnull=1, width=250),
        V('REPFIO', 200, 'П.І.Б. у родовому', 'repfioTxtBox', vis=0),
        V('IDCODE', 10, 'ІПН', 'idcodeTxtBox'),
        DT('BEGWORKDATE', 'Прийнятий', 'begworkdateDTxtBox'),
        DT('ENDWORKDATE', 'Звільнений', 'endworkdateDTxtBox'),
        F('ID_DEPARTMANTS', 'DEPARTMANTS', 'NAMEDEP', 'departmantsTxtBox', 'Підрозділ'),
        F('ID_POSITIONS', 'POSITIONS', 'NAMEPOSITIONS', 'positionsTxtBox', 'Посада'),
        F('ID_GRAPH', 'TYPEGRAPH', 'NAMETYPEGRAPH', 'graphTxtBox', 'Графік'),
        F('ID_KATEGORY', 'KATEGORY', 'NAMEKATEGORY', 'kategoryCBox', 'Категорія'),
        F('ID_KEKV', 'KEKV', 'CODEKEKV', 'kekvCBox', 'КЕКВ'),
        F('ID_PENTAX', 'PENTAX', 'NAMEPENTAX', 'pentaxCBox', 'Пенсійний внесок'),
        F('ID_SOURCEFINANCE', 'SOURCEFINANCE', 'NAMESOURCE', 'sourcefinanceCBox', 'Джерело'),
        F('ID_SPETSSTAZH', 'SPETSSTAZH', 'NSPETSSTAZH', 'spetsstazhCBox', 'Спецстаж'),
        F('ID_TEMA', 'TEMA', 'NAMETEMA', cap='Тема'),
        F('ID_TYPEASSURANCE', 'TYPEASSURANCE', 'NAMETYPEASSURANCE', 'typeassuranceCBox', 'Вид страхування'),
        F('ID_TYPEESV', 'TYPEESV', 'NAMETYPEESV', 'nametypeesvCBox', 'Категорія ЄСВ'),
        F('ID_RANK', 'RANK', 'NAMERANK', 'rankCBox', 'Ранг'),
        F('ID_TARIFS', 'TARIFS', 'NAMETARIFS', 'tarifsCBox', 'Тариф'),
        F('PAYPLACE', 'TYPEPAY', 'NAMETYPEPAY', 'payplaceCBox', 'Спосіб виплати'),
        V('BANKACCOUNT', 34, 'Рахунок', 'bankaccountTxtBox'),
        FLAG('PROFTAXCALC', 'Член профспілки', 'proftaxcalcCBox'),
        FLAG('OUTWORKTAXCALC', 'Внесок на безробіття'),
        # The hire windows (WC/QRecruitment, WC/Recruitment) store the ids of STATEWM, TYPEWORKSOTRUDNIK and STATEYN here.
        F('SEX', 'STATEWM', 'VALUESTATEWM', 'sexCBox', 'Стать', width=60),
        F('SOTRUDNIK_TYPE', 'TYPEWORKSOTRUDNIK', 'NAMETYPEWORKSOTRUDNIK', 'sotrudniktypeCBox', 'Вид працівника'),
        F('NATIONALITY', 'STATEYN', 'VALUESTATEYN', 'nationalityCBox', 'Укр. громадянство', width=60),
        I('ID_SNU', vis=0),
        D('AVANCEPROC', 'Аванс, %', 'avanceprocTxtBox'),
        D('AVANCESUM', 'Аванс, сума', 'avancesumTxtBox'),
    ], order='SOTRUDNIK.TABNUMBER', doc=True))
    ts.append(T('ORDER_DOC', [V('N_ORDER_DOC', 20, 'Номер наказу', 'n_order_docTxtBox', notnull=1, width=80),
                              DT('DATE_ORDER_DOC', 'Дата наказу', 'date_order_docDTxtBox', notnull=1),
                              F('ID_TYPE_ORDERDOC', 'TYPE_ORDERDOC', 'NAME_TYPE_ORDERDOC', 'type_orderdocCBox',
                                'Вид наказу'),
                              V('ABOUT', 255, 'Зміст', 'aboutTxtBox', width=250)],
                order='ORDER_DOC.DATE_ORDER_DOC', doc=True))
    ts.append(T('ORDER_DOC_DET', [F('ID_SOTRUDNIK', 'SOTRUDNIK', 'FIO', 'sotrudnikTxtBoxBtn', 'П.І.Б.', width=250)],
                master='ORDER_DOC', order='ORDER_DOC_DET.ID_ORDER_DOC_DET'))
    ts.append(T('PERSON_INFO_SOTRUDNIK',
                [F('ID_SOTRUDNIK', 'SOTRUDNIK', 'FIO', 'fioTxtBox', 'П.І.Б.', width=250), I('ID_TYPE_PERSON_INFO', vis=0),
                 V('PASPORT_SERIYA', 10, 'Серія паспорта', 'pasport_seriyaTxtBox', width=60),
                 V('PASPORT_NOMER', 20, 'Номер паспорта', 'pasport_nomerTxtBox'),
                 V('ADDRESS', 255, 'Адреса', 'addressTxtBox', width=250)]
                + [V('PERSON_INFO_VALUE%d' % i, 255, 'Дані %d' % i, 'person_info_value%dTxtBox' % i)
                   for i in range(1, 12)],
                order='PERSON_INFO_SOTRUDNIK.ID_SOTRUDNIK'))
    ts.append(T('TABEL', [F('ID_GRAPH', 'TYPEGRAPH', 'NAMETYPEGRAPH', 'graphTxtBox', 'Графік'),
                          DT('DATEGRAPH', 'Місяць', 'dategraphDTxtBox', notnull=1),
                          I('WORKDAYS', 'Дні', 'workdaysTxtBox'), D('WORKHOURS', 'Години', 'workhoursTxtBox'),
                          D('NIGHTHOURS', 'Нічні', 'nighthoursTxtBox'), D('HOLIDAYHOURS', 'Святкові', 'holidayhoursTxtBox'),
                          D('WORKMIXHOURS', 'Години суміщення'), I('WORKMIXDAYS', 'Дні суміщення'),
                          D('WORKOVERTIMEHOURS', 'Надурочні'), D('WORKVACATIONHOURS', 'Години відпустки'),
                          D('DUTYHOURS', 'Чергування'),
                          I('VACATIONDAYS', 'Відпустка', 'vacationdaysTxtBox'), I('ADMVACATIONDAYS', 'Відпустка без збереження', 'admvacationdaysTxtBox'),
                          I('HOSPITALDAYS', 'Лікарняні', 'hospitaldaysTxtBox'), I('CALC', 'Розрахувати', vis=0)]
                + [V('D%d' % d, 10, str(d), 'd%dTxtBox' % d, width=30) for d in range(1, 32)],
                master='SOTRUDNIK', order='TABEL.DATEGRAPH'))
    ts.append(T('CONSTANTCH', [F('ID_SNU', 'SNU', 'CODESNU', 'codeSnuCbox', 'Код'),
                               DT('BEGINDATE', 'Діє з', 'begindateDTxtBox'), DT('ENDDATE', 'Діє по', 'enddateDTxtBox'),
                               D('SUMAVALUE', 'Сума', 'sumaTxtBox'), D('PROCENTVALUE', '%', 'procentTxtBox'),
                               I('ARITHMETICAT', 'Порядок до', 'arifmeticatTxtBox'),
                               I('ARITHMETICAFTER', 'Порядок після', 'arifmeticafterTxtBox'),
                               V('ISMAINFORDAY', 1, 'Основне за день', 'isMainSnuForDayTxtBox'),
                               I('OFFCALCPRMONTH', 'Не рахувати за попередній місяць', default=0),
                               D('T', 'Коефіцієнт часу', 'tTxtBox', width=60),
                               DT('STAG', 'Стаж з', 'stagDTxtBox'),
                               F('ID_TEMA', 'TEMA', 'NAMETEMA', 'temaCBox', 'Тема'),
                               F('ID_GRAPH', 'TYPEGRAPH', 'NAMETYPEGRAPH', 'graphCBox', 'Графік'),
                               F('ID_KEKV', 'KEKV', 'CODEKEKV', 'kekvTxtBox', 'КЕКВ'),
                               F('ID_REMITTEE', 'REMITTEE', 'FIOREMITTEE', 'kontragentTxtBox', 'Одержувач'),
                               F('ID_SOURCE', 'SOURCEFINANCE', 'NAMESOURCE', 'sourceCBox', 'Джерело'),
                               F('ID_HOSOPERATION', 'HOSOPERATIONS', 'NAMEHOSOPERATIONS', 'namehosoperationCBox',
                                 'Господарська операція', show_as='NAMEHOSPERATION'),
                               F('ID_DEP', 'DEPARTMANTS', 'NAMEDEP', 'namedepTxtBox', 'Підрозділ')],
                master='SOTRUDNIK', order='CONSTANTCH.BEGINDATE',
                more=[('SNU', None, [V('NAMESNU', 200, 'Назва')]),
                      ('TYPEGROUPSNU', 'TYPEGROUPSNU.ID_TYPEGROUPSNU = SNU.GROUPSNU', [V('NTYPEGROUPSNU', 10, 'Група')])]))
    ts.append(T('ONCECH', [F('ID_SNU', 'SNU', 'CODESNU', 'codeSnuCbox', 'Код'),
                           DT('REGISTRDATE', 'Дата', 'registrdateDTxtBox'),
                           D('SUMAVALUE', 'Сума', 'sumaTxtBox'), D('PROCENTVALUE', '%', 'procentTxtBox'),
                           I('WORKDAYS', 'Дні', 'workdaysTxtBox'), D('WORKHOURS', 'Години', 'workhoursTxtBox'),
                           I('ID_DOC', vis=0), I('ID_TYPEDOC', vis=0), I('ID_TNFZP', vis=0),
                           F('ID_KEKV', 'KEKV', 'CODEKEKV', 'kekvTxtBox', 'КЕКВ'),
                           F('ID_REMITTEE', 'REMITTEE', 'FIOREMITTEE', 'remitteeCBox', 'Одержувач'),
                           F('ID_SOURCE', 'SOURCEFINANCE', 'NAMESOURCE', 'sourceCBox', 'Джерело'),
                           F('ID_HOSOPERATION', 'HOSOPERATIONS', 'NAMEHOSOPERATIONS', 'namehosoperationCBox',
                             'Господарська операція', show_as='NAMEHOSOPERATION'),
                           F('ID_DEP', 'DEPARTMANTS', 'NAMEDEP', 'namedepTxtBox', 'Підрозділ'),
                           F('ID_TEMA', 'TEMA', 'NAMETEMA', 'temaCBox', 'Тема')],
                master='SOTRUDNIK', order='ONCECH.REGISTRDATE', doc=True,
                more=[('TYPEGROUPSNU', 'TYPEGROUPSNU.ID_TYPEGROUPSNU = SNU.GROUPSNU', [V('NTYPEGROUPSNU', 10, 'Група')])]))
    ts.append(T('PRIVILEGE', [V('TYPEPRIVILEGE', 10, 'Вид пільги', 'typeprivilegeTxtBox'),
                              DT('BEGINDATE', 'Діє з', 'begindateDTxtBox'), DT('ENDDATE', 'Діє по', 'enddateDTxtBox'),
                              D('PROCENTVALUE', '%', 'procentTxtBox'),
                              I('CONUTCHILDREN', 'Дітей', 'countchildrenTxtBox')],
                master='SOTRUDNIK', order='PRIVILEGE.BEGINDATE'))
    ts.append(T('SALDO', [I('ID_SOTRUDNIK', vis=0),
                          F('ID_SOURCEFINANCE', 'SOURCEFINANCE', 'NAMESOURCE', 'sourcefinanceCBox', cap='Джерело'),
                          DT('ONDATESALDO', 'На дату', 'ondatesaldoDTxtBox'), D('SUMDEB', 'Дебет', 'sumdebTxtBox'), D('SUMKRE', 'Кредит', 'sumkreTxtBox')],
                order='SALDO.ONDATESALDO'))
    journal = [I('ID_SOTRUDNIK', vis=0), F('ID_SNU', 'SNU', 'NAMESNU', cap='Нарахування'),
               I('CODESNU', 'Код'), DT('DATER', 'Місяць розрахунку'), DT('DATEU', 'За місяць'),
               D('S', 'Сума'), D('PROCENTVALUE', '%'), I('WORKDAYS', 'Дні'), D('WORKHOURS', 'Години'),
               I('ID_HOZOPER', vis=0), I('ID_REMITTEE', vis=0), I('ID_SOURS', vis=0), I('ID_SOURCE', vis=0),
               I('ID_KEKV', vis=0), I('ID_TYPENFZP', vis=0), D('NDS', 'ПДВ', vis=0), D('POSTTAX', 'Поштовий збір', vis=0),
               V('PUNCTUAL', 8, 'Пунктуальність', vis=0), V('AUTOREC', 1, 'Ознака запису', vis=0),
               I('ID_DOC', vis=0), I('ID_TYPEDOC', vis=0), DT('REGISTRDATE', 'Дата', vis=0),
               D('SUMAVALUE', 'Сума документа', vis=0)]
    # Both journals are also read per employee (detail of SOTRUDNIK on its card).
    ts.append(T('JOURNALCALCZP', journal + [D('D%d' % d, str(d), vis=0, width=30) for d in range(1, 32)],
                order='JOURNALCALCZP.CODESNU', doc=True, master='SOTRUDNIK'))
    ts.append(T('JOURNALNAK', journal + [D('SN', 'Нараховано', vis=0), D('SU', 'Утримано', vis=0)],
                order='JOURNALNAK.DATER, JOURNALNAK.CODESNU', doc=True, master='SOTRUDNIK',
                procedures=MONTH_CLOSE + '\n' + REPORT_PROCEDURES))
    ts.append(T('EXPERIENCE', [F('ID_TYPEEXPERIENCE', 'TYPEEXPERIENCE', 'NAMETYPEEXPERIENCE', 'nametypeexperienceTxtBox',
                                 'Вид стажу', width=200),
                               DT('BEGINDATEEXPERIENCE', 'Стаж з', 'begindateexperienceDTxtBox'),
                               I('Y', 'Років', 'yTxtBox', width=40), I('M', 'Місяців', 'mTxtBox', width=40),
                               I('D', 'Днів', 'dTxtBox', width=40)],
                master='SOTRUDNIK', order='EXPERIENCE.BEGINDATEEXPERIENCE'))
    # The columns of the card's indexation window (IndexsationwagesAddEditForm), named after its boxes.
    ts.append(T('INDEXSATIONWAGES', [DT('DATECALC', 'Дата розрахунку', 'datecalcDTxtBox'),
                                     DT('DATEINDEX', 'Місяць', 'dateindexDTxtBox'),
                                     D('INDEXSALDOSUM', 'Сума на початок', 'indexsaldosumTxtBox'),
                                     D('INDEXSUMCURMONTH', 'Сума індексації', 'indexsumcurmonthTxtBox'),
                                     D('INDEXSUMTOTAL', 'Підсумкова сума індексації', 'indexsumtotalTxtBox'),
                                     DT('BASEMONTH', 'Базовий місяць', 'basemonthDTxtBox'),
                                     D('UPPERZP', 'Сума підвищення ЗП', 'textBox1'),
                                     D('CURZP', 'Сума ЗП', 'curzpTxtBox')],
                master='SOTRUDNIK', order='INDEXSATIONWAGES.DATEINDEX'))
    ts.append(T('INDEXZP', [DT('FROMMONTH', 'З місяця', 'frommonthDTxtBox'), D('INDEXFORZP', 'Індекс', 'indexforzpTxtBox')],
                master='INDEXCOMSUMER', order='INDEXZP.FROMMONTH'))
    # Documents.
    ts.append(T('CASHDOC', [V('NCASHDOC', 20, 'Номер', 'ncashdocTxtBox', notnull=1, width=60),
                            DT('DATECASHDOC', 'Дата', 'datecashdocDTxtBox', notnull=1),
                            DT('DATEPAY', 'Дата виплати', 'datepayDTxtBox'),
                            F('ID_TYPECASHDOC', 'TYPECASHDOC', 'NAMETYPECASHDOC', 'typecashdocCBox', 'Вид документа'),
                            F('ID_SNU', 'SNU', 'CODESNU', 'snuCBox', 'Код виплати'),
                            V('ABOUTCASHDOC', 255, 'Зміст', 'aboutcashdocTxtBox', width=250),
                            I('ID_DOC', vis=0), I('ID_TYPEDOC', vis=0), I('ID_HOZOPEATION', vis=0),
                            I('ID_SOURCEFINANS', vis=0)],
                order='CASHDOC.DATECASHDOC, CASHDOC.NCASHDOC', doc=True))
    ts.append(T('CASHDOCDET', [F('ID_SOTRUDNIK', 'SOTRUDNIK', 'FIO', 'fioTxtBox', 'П.І.Б.', width=250),
                               D('AMOUNT', 'Сума', 'amountTxtBox')],
                master='CASHDOC', order='CASHDOCDET.ID_CASHDOCDET',
                # the bank export (ExportCashDocToDBF) reads the employee's code, account and name for reports
                more=[('SOTRUDNIK', None, [V('TABNUMBER', 10, 'Таб. номер', width=60), V('IDCODE', 10, 'ІПН'),
                                           V('BANKACCOUNT', 29, 'Рахунок'), V('REPFIO', 200, 'П.І.Б. для звітів', vis=0)])]))
    ts.append(T('PREPAYMENT', [DT('DATEPREPAYMENT', 'Дата', 'dateprepaymentDTxtBox', notnull=1)],
                order='PREPAYMENT.DATEPREPAYMENT', doc=True))
    ts.append(T('PREPAYMENTDET', [F('ID_SOTRUDNIK', 'SOTRUDNIK', 'FIO', 'fioTxtBox', 'П.І.Б.', width=250),
                                  D('S', 'Нараховано', 'sTxtBox'), D('SFORPAY', 'До виплати', 'sforpayTxtBox'),
                                  D('SUMPNTAX', 'ПДФО', 'sumpntaxTxtBox'), D('WTAX', 'Військовий збір', 'wtaxTxtBox'),
                                  D('SUMPROFTAX', 'Профспілка', 'proftaxTxtBox'),
                                  D('SUMESVTAX', 'ЄСВ утримано', 'sumesvtaxTxtBox'),
                                  D('SUMESVTAXGE', 'ЄСВ утримано (ЦПХ)', 'sumesvtaxgeTxtBox'),
                                  D('SUMESVTACME', 'ЄСВ утримано (декрет)', 'sumesvtaxmeTxtBox'),
                                  D('SUMESVTAXSICK', 'ЄСВ утримано (лікарняні)', 'sumesvtaxsickTxtBox'),
                                  D('SUMESVTAXWC', 'ЄСВ утримано (інваліди)', 'sumesvtaxwcTxtBox'),
                                  D('SUMESVCH', 'ЄСВ нараховано', 'sumesvchTxtBox'),
                                  D('SUMESVCHME', 'ЄСВ нараховано (декрет)', 'smesvchmeTxtBox'),
                                  D('SUMESVCHSICK', 'ЄСВ нараховано (лікарняні)', 'sumesvchsickTxtBox'),
                                  D('SUMESVCHWC', 'ЄСВ нараховано (інваліди)', 'sumesvchwcTxtBox'),
                                  D('SUMESVCHDISABLED', 'ЄСВ нараховано (особи з інвалідністю)',
                                    'sumesvchdisabledTxtBox')],
                master='PREPAYMENT', order='PREPAYMENTDET.ID_PREPAYMENTDET', doc=True,
                more=[('SOTRUDNIK', None, [V('TABNUMBER', 10, 'Таб. номер', width=60)])]))
    ts.append(T('DOCALIMONY', [V('NDOCALIMONY', 20, 'Номер', 'ndocalimonyTxtBox', notnull=1, width=60),
                               DT('DATEDOCALIMONY', 'Дата', 'datedocalimonyDTxtBox', notnull=1)],
                order='DOCALIMONY.DATEDOCALIMONY', doc=True))
    # ID_SOTRUDNIK of a line holds the recipient (REMITTEE), ID_SOTR the employee (CreatelistForm).
    ts.append(T('DOCALIMONYDET', [I('NDOCALIMONYDET', 'N', width=40),
                                  F('ID_SOTRUDNIK', 'REMITTEE', 'FIOREMITTEE', cap='Одержувач', width=250),
                                  I('ID_SOTR', vis=0),
                                  D('ALIMONYSUM', 'Разом'), D('SUMSEND', 'Сума переказу'), D('POSTSUM', 'Поштовий збір'),
                                  D('POSTSUMWITHOUTNDS', 'Збір без ПДВ'), D('NDSSUM', 'ПДВ')],
                master='DOCALIMONY', order='DOCALIMONYDET.NDOCALIMONYDET',
                more=[('REMITTEE', None, [V('ADRESS', 255, 'Адреса', width=200), V('NREESTR', 20, 'Номер у реєстрі'),
                                          D('POSTAGE', 'Поштовий збір, %')])]))
    ts.append(T('BALANCE', [DT('DATEBALANCE', 'Дата', 'datebalanceDTxtBox', notnull=1),
                            D('SUMVALUE', 'Сума', 'sumvalueTxtBox'),
                            F('ID_KEKV', 'KEKV', 'CODEKEKV', 'codekekvCBox', 'КЕКВ'),
                            F('ID_KEKVDET', 'KEKVDET', 'NKEKVDET', 'kekvdetCBox', 'Деталізація'),
                            F('ID_HOZOPERATION', 'HOSOPERATIONS', 'NAMEHOSOPERATIONS', 'namehosoperationCBox',
                              'Господарська операція'),
                            F('ID_ORGANIZATIONS', 'ORGANIZATIONS', 'NAMEORGANIZATIONS', 'orgCBox', 'Організація'),
                            F('ID_SOTRUDNIKMOL', 'SOTRUDNIKMOL', 'FIO', 'sotrCBox', 'Матеріально відповідальний'),
                            I('ID_DOC', vis=0), F('ID_TYPEDOC', 'TYPEDOC', 'NAMETYPEDOC', cap='Вид документа')],
                order='BALANCE.DATEBALANCE', doc=True))
    ts.append(T('SICKLIST', [F('ID_SOTRODNIK', 'SOTRUDNIK', 'FIO', 'fioTxtBox', 'П.І.Б.', width=250),
                             V('SERIALSICKLIST', 10, 'Серія', 'serialsicklistTxtBox', width=60),
                             V('NUMBERSICKLIST', 20, 'Номер', 'numbersicklistTxtBox', width=80),
                             V('TYPESICKLIST', 10, 'Вид', vis=0),
                             DT('BEGINDATESICKLIST', 'З', 'begindatesicklistDTxtBox', notnull=1),
                             DT('ENDDATESICKLIST', 'По', 'enddatesicklistDTxtBox', notnull=1),
                             I('COUNTDAYSSICKLIST', 'Днів', 'countdayssicklistTxtBox', width=60),
                             D('PROCENTSICKLIST', '%', 'procentsicklistTxtBox', width=60),
                             D('PROCENTSICKLIST2', '% (2)', 'procentsicklist2TxtBox', width=60),
                             D('SUMMEDIUM', 'Середня', 'summediumTxtBox'),
                             D('SUMMEDIUM2', 'Середня (2)', 'summedium2TxtBox'),
                             D('SUMSICKLIST', 'Сума', 'sumsicklistTxtBox'),
                             D('SUMMONTHOKLAD', 'Оклад', vis=0), D('SUMMONTHSICKLIST', 'Сума за місяць', vis=0),
                             D('SUMALLFORCALC', 'База розрахунку', vis=0),
                             D('SUMMAXTARIFSTAVKAFORDAY', 'Максимум за день', vis=0),
                             DT('BD', 'Початок періоду', vis=0), DT('ED', 'Кінець періоду', vis=0),
                             DT('BEGINDATEVIBORKA', 'Початок вибірки', vis=0),
                             DT('DATEMONTHSICKLIST', 'Місяць', vis=0),
                             I('COUNTDAYSMONTHSICKLIST', 'Днів у місяці', vis=0), I('COUNTMONTH', 'Місяців', vis=0),
                             D('WH', 'Години', vis=0),
                             F('ID_SNURABODATEL', 'SNU', 'CODESNU', cap='Код (роботодавець)'),
                             F('ID_SNUSOCSTRAH', 'SNU', 'CODESNU', cap='Код (соцстрах)')]
                # The sick-list window of the card (CreateSicklist2015Form) writes its six months of
                # payment in numbered sets.
                + [c for i in range(1, 7) for c in (DT('DATEMONTHSICKLIST%d' % i, 'Місяць %d' % i, vis=0),
                                                    D('SUMMONTHSICKLIST%d' % i, 'Сума за місяць %d' % i, vis=0),
                                                    I('COUNTDAYSMONTHSICKLIST%d' % i, 'Днів у місяці %d' % i, vis=0),
                                                    V('TYPESICKLIST%d' % i, 10, 'Вид %d' % i, vis=0),
                                                    D('WH%d' % i, 'Години %d' % i, vis=0),
                                                    DT('BD%d' % i, 'З %d' % i, vis=0), DT('ED%d' % i, 'По %d' % i, vis=0))],
                order='SICKLIST.BEGINDATESICKLIST', doc=True))
    ts.append(T('SICKLISTCALC', [DT('DATENAK', 'Місяць', 'datenakDTxtBox'),
                                 I('COUNTWORKDAYS', 'Днів', 'countworkdaysTxtBox'),
                                 D('SUMNAK', 'Нараховано', 'sumnakTxtBox'), D('INDEXATION', 'Індексація', 'indexationTxtBox'),
                                 D('SR', 'Середня', 'srTxtBox'), D('PSR', '% середньої', 'psrTxtBox'),
                                 D('GD', 'Годин/днів', 'gdTxtBox'), D('SUMITOG', 'Разом', 'sumitogTxtBox')],
                master='SICKLIST', order='SICKLISTCALC.DATENAK'))
    ts.append(T('BUSINESSTRIP', [F('ID_SOTRUDNIK', 'SOTRUDNIK', 'FIO', 'fioTxtBox', 'П.І.Б.', width=250),
                                 V('NNAKAZ', 20, 'Наказ', 'nnakazTxtBox', width=60),
                                 DT('DATENAKAZ', 'Дата наказу', 'datenakazDTxtBox'),
                                 DT('BEGINDATEBT', 'З', 'begindatebtDTxtBox', notnull=1),
                                 DT('ENDDATEBT', 'По', 'enddatebtDTxtBox', notnull=1),
                                 I('COUNTDAYSBT', 'Днів', 'countdaysbtTxtBox', width=60),
                                 D('SUMMEDIUM', 'Середня', 'summediumTxtBox'), D('SUMBT', 'Сума', 'sumbtTxtBox'),
                                 D('SUMMEDIUM2', 'Середня (2)', vis=0), D('SUMMEDIUMCALC', 'Середня розрахована', vis=0),
                                 D('SUMZPCALC', 'Заробіток періоду', vis=0), I('COUNTDAYSZPCALC', 'Днів періоду', vis=0),
                                 DT('MONTHZPCALC', 'Місяць періоду', vis=0), V('INFOCALCL', 255, 'Розрахунок', vis=0),
                                 DT('BEGINDATEVIBORKA', 'Початок вибірки', vis=0), DT('BPERIOD', 'Період з', vis=0),
                                 DT('EPERIOD', 'Період по', vis=0), I('COUNTDAYS', 'Днів', vis=0),
                                 I('COUNTDAYSNAK', 'Днів нараховано', vis=0), I('COUNTDAYSVACATION', 'Днів відпустки', vis=0),
                                 DT('DATEMONTHBT', 'Місяць', vis=0), D('SUMITOGNAK', 'Разом нараховано', vis=0),
                                 D('SUMMONTHBT', 'Сума за місяць', vis=0),
                                 F('ID_SNU', 'SNU', 'CODESNU', cap='Код')]
                # The card's trip window (CreateBusinessTripForm) writes its six months of payment in
                # numbered sets.
                + [c for i in range(1, 7) for c in (DT('DATEMONTHBT%d' % i, 'Місяць %d' % i, vis=0),
                                                    D('SUMMONTHBT%d' % i, 'Сума за місяць %d' % i, vis=0),
                                                    I('COUNTDAYSBT%d' % i, 'Днів %d' % i, vis=0),
                                                    I('COUNTDAYSVACATION%d' % i, 'Св. днів %d' % i, vis=0),
                                                    DT('BPERIOD%d' % i, 'З %d' % i, vis=0),
                                                    DT('EPERIOD%d' % i, 'По %d' % i, vis=0))],
                order='BUSINESSTRIP.BEGINDATEBT', doc=True))
    ts.append(T('BUSINESSTRIPCALC', [DT('DATENAK', 'Місяць', 'datenakDTxtBox'),
                                     I('COUNTWORKDAYS', 'Днів', 'countworkdaysTxtBox'),
                                     D('SUMNAK', 'Нараховано', 'sumnakTxtBox'),
                                     D('INDEXATION', 'Індексація', 'indexationTxtBox'),
                                     D('SUMITOG', 'Разом', 'sumitogTxtBox')],
                master='BUSINESSTRIP', order='BUSINESSTRIPCALC.DATENAK'))

    ts.append(T('MO5', [V('NMO5', 20, 'Номер', width=60), DT('DATEMO5', 'Дата', 'datemo5DTxtBox', notnull=1),
                        V('ABOUT', 255, 'Зміст', 'aboutTxtBox', width=250)], order='MO5.DATEMO5', doc=True))
    ts.append(T('MO5DET', [V('NMO5DET', 10, 'N', 'nmo5detTxtBox', width=40),
                           V('TYPEMO5DET', 10, 'Вид', 'typemo5detTxtBox', width=40),
                           F('ID_SNU', 'SNU', 'CODESNU', 'codesnuCBox', 'Код'),
                           F('ID_KEKV', 'KEKV', 'CODEKEKV', 'codekekvCBox', 'КЕКВ'),
                           F('ID_HOSOPERATION', 'HOSOPERATIONS', 'NAMEHOSOPERATIONS', 'namehosoperationCBox',
                             'Господарська операція'),
                           F('ID_SOURCE', 'SOURCEFINANCE', 'NAMESOURCE', 'namesourceCBox', 'Джерело'),
                           D('S', 'Сума', 'sTxtBox'), V('ABOUTOPERATION', 255, 'Зміст операції', 'aboutoperationTxtBox')],
                master='MO5', order='MO5DET.NMO5DET',
                more=[('HOSOPERATIONS', None, [V('BSD', 10, 'Дебет'), V('BSK', 10, 'Кредит')])]))
    ts.append(T('PERSONIFDOC', [V('NPERSONIFDOC', 20, 'Номер', 'npersonifdocTxtBox', notnull=1, width=60),
                                DT('DATEPERSONIFDOC', 'Дата', 'datepersonifdocDTxtBox', notnull=1),
                                V('ABOUT', 255, 'Зміст', 'aboutTxtBox', width=250)],
                order='PERSONIFDOC.DATEPERSONIFDOC', doc=True))
    person = [I('ID_SOTRUDNIK', vis=0), I('ROWNUM', 'N', 'rownumTxtBox', width=40), V('NUMIDENT', 10, 'ІПН', 'numidentTxtBox'),
              V('FLN', 100, 'Прізвище', 'flnTxtBox'), V('NM', 100, "Ім'я", 'nmTxtBox'),
              V('FTN', 100, 'По батькові', 'ftnTxtBox'), V('UKR_GROMAD', 1, 'Громадянин України', 'ukr_gromadTxtBox', width=40),
              V('PERIOD_M', 2, 'Місяць', 'period_mTxtBox', width=40), V('PERIOD_Y', 4, 'Рік', 'period_yTxtBox', width=50)]
    # START_DT, END_DT, STOP_DT: the day of the month, as the personification writes them.
    ts.append(T('PFF05', person + [V('ZO', 2, 'Код категорії', 'zoTxtBox', width=40), I('START_DT', 'Початок', 'start_dtTxtBox', width=50),
                                   I('END_DT', 'Кінець', 'end_dtTxtBox', width=50), DT('NRM_DT', 'Дата НД', 'nrm_dtDTxtBox'),
                                   V('PID_ZV', 150, 'Підстава звільнення', 'pid_zvTxtBox')],
                master='PERSONIFDOC', order='PFF05.ID_PFF05'))
    ts.append(T('PFF06', person + [V('ZO', 2, 'Код категорії', 'zoTxtBox', width=40),
                                   V('PAY_TP', 2, 'Тип нарахування', 'pay_tpTxtBox', width=40), V('PAY_MNTH', 2, 'За місяць', 'pay_mnthTxtBox', width=40),
                                   V('PAY_YEAR', 4, 'За рік', 'pay_yearTxtBox', width=50), I('KD_PTV', 'Днів трудових відносин', 'kd_ptvTxtBox'),
                                   I('KD_NZP', 'Днів без збереження ЗП', 'kd_nzpTxtBox'), I('KD_NP', 'Днів лікарняних', 'kd_npTxtBox'),
                                   V('EXP', 1, 'Спецстаж', 'expTxtBox', width=40), V('OTK', 1, 'Трудова книжка', 'otkTxtBox', width=40),
                                   V('ST', 10, 'Стать', 'stTxtBox'), V('WRM', 10, 'Робочий час', 'wrmTxtBox'), V('NRW', 10, 'Неповний робочий час', 'nrwTextBox'),
                                   D('SUM_TOTAL', 'Нараховано', 'sum_totalTxtBox'), D('SUM_MAX', 'Облікова сума', 'sum_maxTxtBox'),
                                   D('SUM_INS', 'Сума ЄСВ', 'sum_insTxtBox'), D('SUM_FZP_ESV', 'ЄСВ', 'sum_fzp_esv_TextBox'), D('SUM_DIF', 'Різниця', 'sum_dif_TextBox')],
                master='PERSONIFDOC', order='PFF06.ID_PFF06'))
    ts.append(T('PFF07', person + [V('C_PID', 10, 'Код підстави', 'c_pidTxtBox'), I('START_DT', 'Початок', 'start_dtTxtBox', width=50),
                                   I('STOP_DT', 'Кінець', 'stop_dtTxtBox', width=50), DT('DT_NAK', 'Дата наказу', 'dt_nakDTxtBox'),
                                   V('NUM_NAK', 20, 'Номер наказу', 'num_nakTxtBox'), I('DAYS', 'Днів', 'daysTxtBox'), I('HH', 'Годин', 'hhTxtBox'),
                                   I('MM', 'Хвилин', 'mmTxtBox'), V('NORMA', 10, 'Норма', 'normaTxtBox'), V('NORMZ', 10, 'Норма зміни', 'normzTxtBox'),
                                   V('SEAZON', 1, 'Сезонна робота', 'seazonTxtBox', width=40)],
                master='PERSONIFDOC', order='PFF07.ID_PFF07'))
    ts.append(T('BALANCESALDO', [DT('DATESALDO', 'Дата', 'datesaldoDTxtBox', notnull=1),
                                 F('ID_SCHET', 'SCHET', 'NSCHET', 'fullnschetCBox', 'Рахунок'),
                                 F('ID_KEKV', 'KEKV', 'CODEKEKV', 'codekekvCBox', 'КЕКВ'),
                                 F('ID_KEKVDET', 'KEKVDET', 'NKEKVDET', 'kekvdetCBox', 'Деталізація'),
                                 F('ID_ORGANIZATIONS', 'ORGANIZATIONS', 'NAMEORGANIZATIONS', 'orgCBox', 'Організація'),
                                 F('ID_SF', 'SOURCEFINANCE', 'NAMESOURCE', 'sfCBox', 'Джерело'),
                                 F('ID_SOTRUDNIKMOL', 'SOTRUDNIKMOL', 'FIO', 'sotrCBox', 'Матеріально відповідальний'),
                                 D('DTSUM', 'Дебет', 'dtsumTxtBox'), D('KTSUM', 'Кредит', 'ktsumTxtBox'),
                                 DT('DATECREATE', 'Створено', vis=0)],
                order='BALANCESALDO.DATESALDO'))
    ts.append(T('VIDNALOGNAKLAD', [V('NVIDNALOGNAKLAD', 10, 'Код', width=60),
                                   V('NAMEVIDNALOGNAKLAD', 200, 'Вид податкової накладної', 'namevidnalognakladTxtBox', notnull=1, width=250)]))
    ts.append(T('NALOGNAKLAD', [V('NNALOGNAKLAD', 20, 'Номер', 'nnalognakladTxtBox', notnull=1, width=60),
                                DT('DATANALOGNAKLAD', 'Дата', 'datanalognakladDTxtBox', notnull=1),
                                DT('PERIODNALOGNAKLAD', 'Період', 'periodnalognakladDTxtBox'),
                                F('ID_KONTRAGENT', 'ORGANIZATIONS', 'NAMEORGANIZATIONS', 'kontragentCBox', 'Контрагент'),
                                F('ID_VIDNALOGNAKLAD', 'VIDNALOGNAKLAD', 'NAMEVIDNALOGNAKLAD', 'vidnalognakladCBox', 'Вид'),
                                F('FORMARASCHETA', 'FORMARASCHETA', 'NAMEFORMARASCHETA', 'formaraschetaCBox',
                                  'Форма розрахунку'),
                                F('VIDDOGOVOR', 'VIDDOGOVOR', 'NAMEVIDDOGOVOR', 'viddogovorCBox', 'Вид договору'),
                                V('DESCRIPTION', 255, 'Опис', 'descriptionTxtBox', width=250)],
                order='NALOGNAKLAD.DATANALOGNAKLAD', doc=True))
    ts.append(T('NALOGNAKLADDET', [DT('DATANO', 'Дата', 'datanoDTxtBox'),
                                   F('ID_TOVAR', 'TOVAR', 'NAMETOVAR', 'tovarCBox', 'Товар', width=250),
                                   F('ID_CI', 'CI', 'NAMECI', 'ciCBox', 'Од. виміру'),
                                   D('KVO1', 'Кількість', 'kvo1TxtBox'), D('KVO2', 'Ціна', 'kvo2TxtBox'),
                                   D('SUMA1', 'Сума 1', 'suma1TxtBox'), D('SUMA2', 'Сума 2', 'suma2TxtBox'),
                                   D('SUMA3', 'Сума 3', 'suma3TxtBox'),
                                   D('SUMAWITHOUTNDS', 'Сума без ПДВ', 'sumawithoutndsTxtBox'),
                                   DT('DATAWITHOUTNDS', 'Дата (без ПДВ)', 'datawithoutndsDTxtBox')],
                master='NALOGNAKLAD', order='NALOGNAKLADDET.ID_NALOGNAKLADDET'))
    ts.append(T('BALANCEDOC', [V('NBALANCEDOC', 20, 'Номер', 'nbalancedocTxtBox', notnull=1, width=60),
                               DT('DATEBALANCEDOC', 'Дата', 'datebalancedocDTxtBox', notnull=1),
                               F('ID_HOSOPERATION', 'HOSOPERATIONS', 'NAMEHOSOPERATIONS', 'namehosoperationCBox',
                                 'Господарська операція'),
                               F('ID_KEKV', 'KEKV', 'NAMEKEKV', 'namekekvCBox', 'КЕКВ')],
                order='BALANCEDOC.DATEBALANCEDOC', doc=True))
    ts.append(T('BALANCEDOCDET', [F('ID_KEKV', 'KEKV', 'NAMEKEKV', 'namekekvCBox', 'КЕКВ'),
                                  F('ID_KEKVDET', 'KEKVDET', 'NKEKVDET', 'kekvdetCBox', 'Деталізація'),
                                  D('SUMVALUE', 'Сума', 'sumvalueTxtBox')],
                master='BALANCEDOC', order='BALANCEDOCDET.ID_BALANCEDOCDET'))
    ts.append(T('BALANCEDOC2', [V('NBALANCEDOC2', 20, 'Номер', 'nbalancedoc2TxtBox', notnull=1, width=60),
                                DT('DATEBALANCEDOC2', 'Дата', 'datebalancedoc2DTxtBox', notnull=1),
                                F('ID_TYPEBALANCEDOC2', 'TYPEBALANCEDOC2', 'NAMETYPEBALANCEDOC2', 'tdocCBox',
                                  'Вид документа'),
                                V('ABOUT', 255, 'Зміст', 'aboutTxtBox', width=250)],
                order='BALANCEDOC2.DATEBALANCEDOC2', doc=True))
    ts.append(T('BALANCEDOC2DET', [F('ID_HOSOPERATION', 'HOSOPERATIONS', 'NAMEHOSOPERATIONS', 'hosopeartionCBox',
                                     'Господарська операція'),
                                   F('ID_KEKV', 'KEKV', 'CODEKEKV', 'kekvCBox', 'КЕКВ'),
                                   F('ID_KEKVDET', 'KEKVDET', 'NKEKVDET', 'kekvdetCBox', 'Деталізація'),
                                   F('ID_ORGANIZATIONS', 'ORGANIZATIONS', 'NAMEORGANIZATIONS', 'orgCBox', 'Організація'),
                                   F('ID_SOTRUDNIKMOL', 'SOTRUDNIKMOL', 'FIO', 'sotrCBox', 'Матеріально відповідальний'),
                                   D('SUMVALUE', 'Сума', 'sumvalueTxtBox')],
                master='BALANCEDOC2', order='BALANCEDOC2DET.ID_BALANCEDOC2DET'))
    ts.append(T('ADVANCEDOC', [V('NADVANCEDOC', 20, 'Номер', 'nadvancedocTxtBox', notnull=1, width=60),
                               DT('DATEADVANCEDOC', 'Дата', 'dateadvancedocDTxtBox', notnull=1),
                               F('ID_TYPEADVANCEDOC', 'TYPEADVANCEDOC', 'NAMETYPEADVANCEDOC', 'typedocCBox',
                                 'Вид документа'),
                               V('ABOUT1', 255, 'Зміст', 'about1TxtBox', width=250),
                               V('ABOUT2', 255, 'Зміст (2)', 'about2TxtBox', vis=0),
                               V('ABOUT3', 255, 'Зміст (3)', 'about3TxtBox', vis=0)],
                order='ADVANCEDOC.DATEADVANCEDOC', doc=True))
    ts.append(T('ADVANCEDOCDET', [F('ID_SOTRUDNIKMOL', 'SOTRUDNIKMOL', 'FIO', 'sotrudnikCBox', 'Підзвітна особа'),
                                  F('ID_KEKV', 'KEKV', 'CODEKEKV', 'kekvCBox', 'КЕКВ'),
                                  F('ID_KEKVDET', 'KEKVDET', 'NKEKVDET', 'kekvdetCBox', 'Деталізація'),
                                  D('SUMVALUE', 'Сума', 'sumvalueTxtBox'),
                                  D('SUMAOTRIMANO', 'Отримано', 'sumaOtrimanoTxtBox'),
                                  D('SUMMAOSTATOK', 'Залишок', 'summaOstatokTxtBox'),
                                  V('ABOUT', 255, 'Зміст', 'aboutTxtBox', width=250)],
                master='ADVANCEDOC', order='ADVANCEDOCDET.ID_ADVANCEDOCDET'))
    ts.append(T('ACCOUNTSDOC', [V('NACCOUNTSDOC', 20, 'Номер', 'naccountsdocTxtBox', notnull=1, width=60),
                                DT('DATEACCOUNTSDOC', 'Дата', 'dateaccountsdocDTxtBox', notnull=1),
                                F('ID_TYPEACCOUNTSDOC', 'TYPEACCOUNTSDOC', 'NAMETYPEACCOUNTSDOC', 'typedocCBox',
                                  'Вид документа'),
                                F('ID_ORGANIZATIONS', 'ORGANIZATIONS', 'NAMEORGANIZATIONS', 'organizationCBox',
                                  'Організація'),
                                V('NDOCUMENT', 20, 'Номер документа', 'ndocumentTxtBox'),
                                DT('DATEDOCUMENT', 'Дата документа', 'datedocumentDTxtBox'),
                                V('NDOGOVOR', 20, 'Номер договору', 'ndogovorTxtBox'),
                                DT('DATEDOGOVOR', 'Дата договору', 'datedogovorDTxtBox'),
                                D('SUMVALUE', 'Сума', 'sumvalueTxtBox'), D('SUMVALUENDS', 'ПДВ', 'sumvaluendsTxtBox')],
                order='ACCOUNTSDOC.DATEACCOUNTSDOC', doc=True))
    ts.append(T('ADVANCEDOC2', [V('NADVANCEDOC2', 20, 'Номер', 'nadvancedoc2TxtBox', notnull=1, width=60),
                                DT('DATEADVANCEDOC2', 'Дата', 'dateadvancedoc2DTxtBox', notnull=1),
                                F('ID_KEKVDET', 'KEKVDET', 'NKEKVDET', cap='Деталізація'),
                                V('ABOUT', 255, 'Зміст', 'aboutTxtBox', width=250)],
                order='ADVANCEDOC2.DATEADVANCEDOC2', doc=True))
    ts.append(T('ADVANCEDOC2DET', [F('ID_HOSOPERATION', 'HOSOPERATIONS', 'NAMEHOSOPERATIONS', 'hoCBox',
                                     'Господарська операція'),
                                   F('ID_KEKV', 'KEKV', 'CODEKEKV', 'kekvCBox', 'КЕКВ'),
                                   F('ID_KEKVDET', 'KEKVDET', 'NKEKVDET', 'kekvdetCBox', 'Деталізація'),
                                   F('ID_ORGANIZATION', 'ORGANIZATIONS', 'NAMEORGANIZATIONS', 'orgCBox', 'Організація'),
                                   D('SUMVALUE', 'Сума', 'sumvalueTxtBox'),
                                   V('VIDDOK', 100, 'Вид документа', 'viddokTxtBox'),
                                   V('N_DOK', 20, 'Номер документа', 'n_dokTxtBox'),
                                   DT('D_DOK', 'Дата документа', 'd_dokTxtBox'),
                                   V('NDOGOVOR', 20, 'Номер договору', 'ndogovorTxtBox'),
                                   DT('DATEDOGOVOR', 'Дата договору', 'datedogovorDTxtBox'),
                                   V('ABOUT', 255, 'Зміст', 'aboutTxtBox', width=250)],
                master='ADVANCEDOC2', order='ADVANCEDOC2DET.ID_ADVANCEDOC2DET'))
    ts.append(T('DOC_030010', [V('N_DOC', 20, 'Номер', 'n_docTxtBox', width=60),
                               DT('D_DOC', 'Дата', 'd_docDTxtBox', notnull=1),
                               F('ID_TYPEDFREPORT', 'TYPEDFREPORT', 'NAMETYPEDFREPORT', 'typeDocCBox', 'Вид звіту'),
                               V('PORCIYA', 10, 'Порція', 'porciyaTxtBox', width=40),
                               I('COUNT_PAGES', 'Аркушів', 'count_pagesTxtBox', width=40),
                               V('NAME_ORG', 200, 'Організація', 'name_orgTxtBox', width=250),
                               V('OKPO_ORG', 10, 'ЄДРПОУ', 'okpo_orgTxtBox'),
                               V('CODE_NALOG_DEP', 10, 'Код податкової', 'code_nalog_depTxtBox'),
                               V('FIO_DIR', 100, 'Керівник', 'fio_dirTxtBox'), V('INN_DIR', 10, 'ІПН керівника', 'inn_dirTxtBox'),
                               V('FIO_BUH', 100, 'Бухгалтер', 'fio_buhTxtBox'), V('INN_BUH', 10, 'ІПН бухгалтера', 'inn_buhTxtBox')],
                order='DOC_030010.D_DOC', doc=True))
    ts.append(T('DOC_030010_DET', [I('ID_SOTRUDNIK', vis=0), V('INN_EMPLOYEE', 10, 'ІПН', 'inn_employeeTxtBox'),
                                   V('F_EMPLOYEE', 100, 'Прізвище', 'f_employeeTxtBox'),
                                   V('I_EMPLOYEE', 100, "Ім'я", 'i_employeeTxtBox'),
                                   V('O_EMPLOYEE', 100, 'По батькові', 'o_employeeTxtBox'),
                                   V('CATEGORY_EMPLOYEE', 10, 'Категорія', 'category_employeeTxtBox'),
                                   DT('D_BEGIN_WORK', 'Початок роботи', 'd_begin_workDTxtBox'),
                                   V('N_NAKAZ', 20, 'Номер наказу', 'n_nakazTxtBox'),
                                   DT('D_NAKAZ', 'Дата наказу', 'd_nakazDTxtBox')],
                master='DOC_030010', order='DOC_030010_DET.ID_DOC_030010_DET'))

    # The quick hire (QRecruitmentForm) takes the id of the row with NSPETSSTAZH 0.
    ts.append(T('SPECSTAZH', [V('NSPETSSTAZH', 10, 'Код', width=60),
                              V('NAMESPECSTAZH', 200, 'Спеціальний стаж', notnull=1, width=250)],
                order='SPECSTAZH.NSPETSSTAZH',
                rows=[dict(ID_SPECSTAZH=1, NSPETSSTAZH='0', NAMESPECSTAZH='Без спеціального стажу')]))
    # Recalculation of the income tax for a year (WC/RecalcPN, WC/Reports/RecalcPn): a value per month 1..12 and the year total.
    recalc = [F('ID_SOTRUDNIK', 'SOTRUDNIK', 'FIO', cap='П.І.Б.', width=250), I('Y', 'Рік', width=50),
              DT('DATERECALCPN', 'Дата перерахунку'), I('DATEMONTH', 'Місяць', vis=0), I('COUNTMONTH', 'Місяців', vis=0),
              I('COUNTCHILDREN', 'Дітей', vis=0), D('BARIER', 'Граничний дохід', vis=0),
              D('MAXZPFORPILGA', 'Межа для пільги', vis=0), D('SUMMAXZPFORPILGA', 'Сума межі для пільги', vis=0)]
    for base, cap in [('SUMZP', 'Дохід'), ('SUMESV', 'ЄСВ'), ('SUMPILGA', 'Пільга'), ('SUMPN', 'ПДФО утримано'),
                      ('SUMNEWPN', 'ПДФО перераховано'), ('SUMRAZNICA', 'Різниця')]:
        recalc.append(D(base, cap))
        recalc += [D('%s%d' % (base, m), '%s, %d' % (cap, m), vis=0) for m in range(1, 13)]
    recalc += [DT('DATEMONTH%d' % m, 'Місяць %d' % m, vis=0) for m in range(1, 13)]
    ts.append(T('RECALCPN', recalc, order='RECALCPN.DATERECALCPN'))
    ts.append(T('ONLEAVE', [F('ID_SOTRUDNIK', 'SOTRUDNIK', 'FIO', 'fioTxtBox', 'П.І.Б.', width=250),
                            V('NUMBERPRIKAZ', 20, 'Наказ', 'numberprikazTxtBox'), DT('DATEPRIKAZ', 'Дата наказу', 'dateprikazDTxtBox'),
                            DT('BEGINDATEONLEAVE', 'З', 'begindateonleaveDTxtBox', notnull=1), DT('ENDDATEONLEAVE', 'По', 'enddateonleaveDTxtBox', notnull=1),
                            I('COUNTDAYSONLEAVE', 'Днів', 'countdaysonleaveTxtBox'), DT('BEGINPERIODONLEAVE', 'Період роботи з', 'beginperiodonleaveDTxtBox'),
                            DT('ENDPERIODONLEAVE', 'Період роботи по', 'endperiodonleaveDTxtBox'), D('SUMMEDIUM', 'Середня', 'summediumTxtBox'),
                            D('SUMONLEAVE', 'Сума', 'sumonleaveTxtBox'), D('SUMALLFORCALC', 'База розрахунку', vis=0),
                            I('COUNTWORKDAYS', 'Робочих днів', vis=0),
                            I('COUNTWORKMONTH', 'Місяців', vis=0), I('COUNTCALENDARDAYFORWORK', 'Календарних днів', vis=0),
                            DT('BEGINDATEVIBORKA', 'Початок вибірки', vis=0),
                            F('ID_SNUCURRENTONLEAVE', 'SNU', 'CODESNU', cap='Код (поточний місяць)'),
                            F('ID_SNUPOSTERIORONLEAVE', 'SNU', 'CODESNU', cap='Код (наступні місяці)')]
                # The vacation windows of the card (WC/Sotrudnik) write the six months of the average in numbered sets.
                + [c for i in range(1, 7) for c in (DT('DATEMONTHONLEAVE%d' % i, 'Місяць %d' % i, vis=0),
                                                    D('SUMMONTHONLEAVE%d' % i, 'Сума за місяць %d' % i, vis=0),
                                                    I('COUNTDAYSMONTHONLEAVE%d' % i, 'Днів у місяці %d' % i, vis=0))],
                order='ONLEAVE.BEGINDATEONLEAVE', doc=True))
    ts.append(T('ONLEAVECALC', [DT('DATENAK', 'Місяць', 'datenakDTxtBox'), I('COUNTWORKDAYS', 'Робочих днів', 'countworkdaysTxtBox'),
                                I('COUNTCALENDARDAYS', 'Календарних днів', 'countcalendardaysTxtBox'), D('SUMNAK', 'Нараховано', 'sumnakTxtBox'),
                                D('INDEXATION', 'Індексація', 'indexationTxtBox'), D('SUMITOG', 'Разом', 'sumitogTxtBox')],
                master='ONLEAVE', order='ONLEAVECALC.DATENAK'))
    ts.append(T('TARIFSDET', [DT('BEGINDATE', 'Діє з', 'begindateDTxtBox'), DT('ENDDATE', 'Діє по', 'enddateDTxtBox'),
                              D('OKLAD', 'Оклад', 'okladTxtBox'), D('OKLADT', 'Оклад (тариф)', 'okladtTxtBox')],
                master='TARIFS', order='TARIFSDET.BEGINDATE'))
    ts.append(T('HOSOPERATIONSDET', [V('NHOSOPERATIONSDET', 20, 'Номер')], master='HOSOPERATIONS',
                order='HOSOPERATIONSDET.NHOSOPERATIONSDET'))
    for name in ['TYPEORDERDOC', 'TYPEORDERDOCFORONCE']:
        ts.append(T(name, [V('N' + name, 10, 'Код', 'n' + name.lower() + 'TxtBox', width=60),
                           V('NAME' + name, 200, 'Вид наказу', 'name' + name.lower() + 'TxtBox', notnull=1, width=250),
                           F('ID_SNU', 'SNU', 'CODESNU', 'codesnuTxtBox', 'Код нарахування')],
                    order='%s.N%s' % (name, name), rows=START_LISTS.get(name, ())))
    ts.append(T('ORDERDOCFORCONST', [V('NORDERDOCFORCONST', 20, 'Номер', 'norderdocforconstTxtBox', notnull=1, width=60),
                                     DT('DATEORDERDOCFORCONST', 'Дата', 'dateorderdocforconstDTxtBox', notnull=1),
                                     F('ID_TYPEORDERDOC', 'TYPEORDERDOC', 'NAMETYPEORDERDOC', 'typeorderdocCBox', 'Вид наказу'),
                                     V('ABOUT', 255, 'Зміст', 'aboutTxtBox', width=250)],
                order='ORDERDOCFORCONST.DATEORDERDOCFORCONST', doc=True))
    ts.append(T('ORDERDOCDET', [F('ID_SOTRUDNIK', 'SOTRUDNIK', 'FIO', 'fioTxtBox', 'П.І.Б.', width=250),
                                D('AMOUNT', 'Сума', 'amountTxtBox'), D('PROCENTAMOUNT', '%', 'procentamountTxtBox')],
                master='ORDERDOCFORCONST', order='ORDERDOCDET.ID_ORDERDOCDET',
                more=[('SOTRUDNIK', None, [V('TABNUMBER', 10, 'Таб. номер', width=60)])]))
    ts.append(T('ORDERDOCFORONCE', [V('NORDERDOCFORONCE', 20, 'Номер', 'norderdocforonceTxtBox', notnull=1, width=60),
                                    DT('DATEORDERDOCFORONCE', 'Дата', 'dateorderdocforonceDTxtBox', notnull=1),
                                    F('ID_TYPEORDERDOCFORONCE', 'TYPEORDERDOCFORONCE', 'NAMETYPEORDERDOCFORONCE',
                                      'typeorderdocforonceCBox', 'Вид наказу'),
                                    V('ABOUT', 255, 'Зміст', 'aboutTxtBox', width=250)],
                order='ORDERDOCFORONCE.DATEORDERDOCFORONCE', doc=True))
    ts.append(T('ORDERONCEDOCDET', [F('ID_SOTRUDNIK', 'SOTRUDNIK', 'FIO', 'fioTxtBox', 'П.І.Б.', width=250),
                                    D('AMOUNT', 'Сума', 'amountTxtBox')],
                master='ORDERDOCFORONCE', order='ORDERONCEDOCDET.ID_ORDERONCEDOCDET',
                more=[('SOTRUDNIK', None, [V('TABNUMBER', 10, 'Таб. номер', width=60)])]))
    ts.append(T('DFMASTER', [F('ID_TYPEDFREPORT', 'TYPEDFREPORT', 'NAMETYPEDFREPORT', 'typedfreportCBox', cap='Вид звіту'),
                             I('DFYEAR', 'Рік', 'dfyearTxtBox', width=50), I('DFKVARTAL', 'Квартал', 'dfkvartalTxtBox', width=50),
                             I('DFPORCIYA', 'Порція', 'dfporciyaTxtBox', width=50), DT('EDITDATE', 'Дата', 'editdateDTxtBox'),
                             DT('CREATEDATE', 'Створено', vis=0),
                             V('NAMEORG', 200, 'Організація', 'nameorgTxtBox', width=250), V('OKPOORG', 10, 'ЄДРПОУ', 'okpoorgTxtBox'),
                             V('NTYPEORG', 10, 'Вид організації', 'ntypeorgTxtBox', vis=0), V('ADRESS', 255, 'Адреса', 'adressTxtBox', vis=0),
                             V('NAMENALOG', 200, 'Податкова', 'namenalogTxtBox', vis=0), V('OKPONALOG', 10, 'Код податкової', 'okponalogTxtBox', vis=0),
                             V('FIODIRECTOR', 100, 'Керівник', 'fiodirectorTxtBox', vis=0), V('INNDIRECTOR', 10, 'ІПН керівника', 'inndirectorTxtBox', vis=0),
                             V('PHONEDIRECTOR', 30, 'Телефон керівника', 'phonedirectorTxtBox', vis=0),
                             V('FIOBUH', 100, 'Бухгалтер', 'fiobuhTxtBox', vis=0), V('INNBUH', 10, 'ІПН бухгалтера', 'innbuhTxtBox', vis=0),
                             V('PHONEBUH', 30, 'Телефон бухгалтера', 'phonebuhTxtBox', vis=0),
                             I('SOTRSHTAT', 'Штатних', 'sotrshtatTxtBox', vis=0), I('SOTROUT', 'Позаштатних', 'sotroutTxtBox', vis=0),
                             D('FOND_ATO_M', 'Фонд АТО (м)', 'fond_ato_mTxtBox', vis=0), D('FOND_ATO_P', 'Фонд АТО (п)', 'fond_ato_pTxtBox', vis=0),
                             D('ATO_TAX_M', 'Податок АТО (м)', 'ato_tax_mTxtBox', vis=0), D('ATO_TAX_P', 'Податок АТО (п)', 'ato_tax_pTxtBox', vis=0)],
                order='DFMASTER.DFYEAR, DFMASTER.DFKVARTAL', doc=True, extra=CREATEDATE_OF_DFMASTER))
    # ID_TYPEDOHOD holds the income code itself (TYPECODESNU.NTYPECODESNU), as the 1DF report writes it.
    ts.append(T('DFDET', [I('NROW', 'N', 'nrowTxtBox', width=40), V('INN', 10, 'ІПН', 'innTxtBox'),
                          V('FIOSOTR', 200, 'П.І.Б.', 'fiosotrTxtBox', width=250),
                          I('ID_SOTRUDNIK', vis=0), D('SUMDOHOD', 'Нараховано', 'sumdohodTxtBox'), D('SUMDOHODPAY', 'Виплачено', 'sumdohodpayTxtBox'),
                          D('SUMNALOG', 'Податок нарахований', 'sumnalogTxtBox'), D('SUMNALOGPAY', 'Податок перерахований', 'sumnalogpayTxtBox'),
                          I('ID_TYPEDOHOD', None, 'id_typedohodTxtBox', vis=0), DT('BEGINDATEWORK', 'Прийнятий', 'begindateworkDTxtBox'),
                          DT('ENDDATEWORK', 'Звільнений', 'enddateworkDTxtBox'),
                          I('ID_TYPEPILGA', 'Ознака пільги', 'id_typepilgaTxtBox', width=60), V('TYPEREC', 1, 'Ознака', 'typerecTxtBox', width=40)],
                master='DFMASTER', order='DFDET.NROW',
                more=[('TYPECODESNU', 'TYPECODESNU.NTYPECODESNU = CAST(DFDET.ID_TYPEDOHOD AS VARCHAR(10))',
                       [V('NTYPECODESNU', 10, 'Ознака доходу', width=60)])]))
    ts.append(T('PAYMENTDOC', [V('NPAYMENTDOC', 20, 'Номер', notnull=1, width=60),
                               DT('DATEPAYMENTDOC', 'Дата', notnull=1), V('ABOUT', 255, 'Зміст', width=250)],
                order='PAYMENTDOC.DATEPAYMENTDOC', doc=True))
    ts.append(T('PAYMENTDOCDET', [F('ID_SOTRUDNIKMOL', 'SOTRUDNIKMOL', 'FIO', cap='Одержувач'),
                                  F('ID_KEKV', 'KEKV', 'CODEKEKV', cap='КЕКВ'),
                                  F('ID_KEKVDET', 'KEKVDET', 'NKEKVDET', cap='Деталізація'),
                                  D('SUMVALUE', 'Сума')],
                master='PAYMENTDOC', order='PAYMENTDOCDET.ID_PAYMENTDOCDET'))
    # Written by ManagerError.storeErrorInfo; not opened as a model.
    ts.append(T('ERROR_MESSAGE_LOG', [DT('EVENT_DATE'), V('EVENT_TIME', 20), V('EVENT_TYPE', 50), V('EVENT_LEVEL', 50),
                                      V('EVENT_PLACE_USER', 255), C('EVENT_USERMESSAGE', 'BLOB'),
                                      C('EVENT_PROGMESSAGE', 'BLOB'), C('EVENT_ADDITION_INFO', 'BLOB'),
                                      V('CODE_SOURCE', 50), C('SOURCE_ADDITION_INFO', 'BLOB'), V('CODE_LOGIC', 50),
                                      C('LOGIC_INFO', 'BLOB')], meta=False))

    # The advances of one employee on the employee card: the lines of the advance documents.
    ts.append(T('PREPAYMENTFORSOTR', [I('ID_PREPAYMENT', vis=0), D('S', 'Нараховано', 'sTxtBox'), D('SFORPAY', 'До виплати', 'sforpayTxtBox'),
                                      D('SUMPNTAX', 'ПДФО', 'sumpntaxTxtBox'), D('WTAX', 'Військовий збір', 'wtaxTxtBox'), D('SUMESVTAX', 'ЄСВ', 'sumesvtaxTxtBox')],
                view_of='PREPAYMENTDET', master='SOTRUDNIK', doc=True, order='PREPAYMENT.DATEPREPAYMENT',
                more=[('PREPAYMENT', 'PREPAYMENT.ID_PREPAYMENT = PREPAYMENTFORSOTR.ID_PREPAYMENT',
                       [DT('DATEPREPAYMENT', 'Дата')])]))

    # The list windows ("editing as a list") edit the rows of a base table for all employees:
    # updatable views, so that what is entered lands in the table the calculation reads.
    sotr = ('SOTRUDNIK', None, [V('TABNUMBER', 10, 'Таб. номер', width=60), I('ID_DEPARTMANTS', vis=0)])
    sotrdep = ('DEPARTMANTS', 'DEPARTMANTS.ID_DEPARTMANTS = SOTRUDNIK.ID_DEPARTMANTS',
               [V('CODEDEP', 10, 'Код підрозділу', width=60), V('NAMEDEP', 200, 'Підрозділ', width=200)])
    ts.append(T('ONCECHLIST', [F('ID_SOTRUDNIK', 'SOTRUDNIK', 'FIO', 'fioTxtBoxBtn', 'П.І.Б.', width=250),
                               F('ID_SNU', 'SNU', 'CODESNU', 'codesnuCBoxBtn', 'Код'),
                               DT('REGISTRDATE', 'Дата', 'registrdateDTxtBox'),
                               D('SUMAVALUE', 'Сума', 'sumavalueTxtBox'), D('PROCENTVALUE', '%'),
                               I('WORKDAYS', 'Дні', 'workdaysTxtBox'), D('WORKHOURS', 'Години', 'workhoursTxtBox'),
                               F('ID_KEKV', 'KEKV', 'CODEKEKV', 'codekekvCBoxBtn', 'КЕКВ'),
                               F('ID_REMITTEE', 'REMITTEE', 'FIOREMITTEE', 'remitteeCBox', 'Одержувач'),
                               F('ID_SOURCE', 'SOURCEFINANCE', 'CODESOURCE', 'codesourceCBoxBtn', 'Джерело'),
                               F('ID_HOSOPERATION', 'HOSOPERATIONS', 'NAMEHOSOPERATIONS', 'namehosoperationTxtBoxBtn',
                                 'Господарська операція'),
                               F('ID_DEP', 'DEPARTMANTS', 'NAMEDEP', 'namedepTxtBox', 'Підрозділ')],
                view_of='ONCECH', doc=True, order='ONCECHLIST.REGISTRDATE',
                more=[sotr, ('DEPARTMANTS', None, [V('CODEDEP', 10, 'Код підрозділу', width=60)])]))
    # The controls of ConstantchlistAddEditForm by their names; its department box (ID_DEP) is left
    # out (the list joins DEPARTMANTS for the employee's department already), and so are its number boxes
    # of the calculation order and hours, which Mono's binding holds while they are empty.
    ts.append(T('CONSTANTCHLIST', [F('ID_SOTRUDNIK', 'SOTRUDNIK', 'FIO', 'fioTxtBoxBtn', 'П.І.Б.', width=250),
                                   F('ID_SNU', 'SNU', 'CODESNU', 'codesnuCBoxBtn', 'Код'),
                                   DT('BEGINDATE', 'Діє з', 'begindateDTxtBox'), DT('ENDDATE', 'Діє по', 'enddateDTxtBox'),
                                   D('SUMAVALUE', 'Сума', 'sumavalueTxtBox'), D('PROCENTVALUE', '%', 'procentvalueTxtBox'),
                                   F('ID_SOURCE', 'SOURCEFINANCE', 'CODESOURCE', 'sourceCBoxBtn', 'Джерело'),
                                   F('ID_KEKV', 'KEKV', 'CODEKEKV', 'kekvCBoxBtn', 'КЕКВ'),
                                   F('ID_HOSOPERATION', 'HOSOPERATIONS', 'NAMEHOSOPERATIONS', 'hosoperationTxtBoxBtn',
                                     'Господарська операція'),
                                   F('ID_GRAPH', 'TYPEGRAPH', 'NAMETYPEGRAPH', 'codegraphTxtBoxBtn', 'Графік'),
                                   F('ID_REMITTEE', 'REMITTEE', 'FIOREMITTEE', 'remitteeTxtBoxBtn', 'Одержувач')],
                view_of='CONSTANTCH', order='CONSTANTCHLIST.BEGINDATE', more=[sotr, sotrdep]))
    ts.append(T('PRIVILEGELIST', [F('ID_SOTRUDNIK', 'SOTRUDNIK', 'FIO', 'fioTxtBox', 'П.І.Б.', width=250),
                                  V('TYPEPRIVILEGE', 10, 'Вид пільги', 'typeprivilegeTxtBox'),
                                  DT('BEGINDATE', 'Діє з', 'begindateDTxtBox'), DT('ENDDATE', 'Діє по', 'enddateDTxtBox'),
                                  D('PROCENTVALUE', '%', 'procentvalueTxtBox'),
                                  I('CONUTCHILDREN', 'Дітей', 'conutchildrenTxtBox')],
                view_of='PRIVILEGE', order='PRIVILEGELIST.BEGINDATE', more=[sotr, sotrdep]))
    ts.append(T('TABELHH', [F('ID_SOTRUDNIK', 'SOTRUDNIK', 'FIO', 'fioTxtBox', 'П.І.Б.', width=250),
                            F('ID_GRAPH', 'TYPEGRAPH', 'NAMETYPEGRAPH', 'graphTxtBox', 'Графік'),
                            DT('DATEGRAPH', 'Місяць', 'dategraphDTxtBox', notnull=1),
                            I('WORKDAYS', 'Дні', 'workdaysTxtBox'), D('WORKHOURS', 'Години', 'workhoursTxtBox'),
                            D('NIGHTHOURS', 'Нічні', 'nighthoursTxtBox'), D('HOLIDAYHOURS', 'Святкові', 'holidayhoursTxtBox')],
                view_of='TABEL', order='TABELHH.DATEGRAPH', more=[sotr, sotrdep]))
    emp = ('DEPARTMANTS', None, [V('CODEDEP', 10, 'Код підрозділу', width=60)])
    ts.append(T('SOTRFOREDITAVANS', [I('TABNUMBER', 'Таб. номер', width=60),
                                     V('FIO', 200, 'П.І.Б.', 'fioTxtBox', width=250),
                                     F('ID_DEPARTMANTS', 'DEPARTMANTS', 'NAMEDEP', cap='Підрозділ'),
                                     D('AVANCEPROC', 'Аванс, %', 'avanceprocTxtBox'),
                                     D('AVANCESUM', 'Аванс, сума', 'avancesumTxtBox')],
                view_of='SOTRUDNIK', order='SOTRFOREDITAVANS.TABNUMBER', more=[emp]))
    ts.append(T('SOTRUDNIKENDWORK', [I('TABNUMBER', 'Таб. номер', 'tabnumberTxtBox', width=60),
                                     V('FIO', 200, 'П.І.Б.', 'fioTxtBox', width=250),
                                     F('ID_DEPARTMANTS', 'DEPARTMANTS', 'NAMEDEP', cap='Підрозділ'),
                                     DT('ENDWORKDATE', 'Звільнений'),
                                     V('RECINDICATION', 1, 'Стан', 'recindicationTxtBox', width=40)],
                view_of='SOTRUDNIK', order='SOTRUDNIKENDWORK.TABNUMBER', more=[emp],
                view_where='ENDWORKDATE IS NOT NULL'))
    return ts


def table_rows(t):
    out = []
    for r in t.rows:
        names = list(r.keys())
        if not t.noid:
            for k in ('MODEL_ID', 'USER_ID'):
                if k not in names:
                    names.append(k)
        vals = [r.get(n, 0 if n == 'MODEL_ID' else 1 if n == 'USER_ID' else None) for n in names]
        out.append('INSERT INTO %s (%s) VALUES (%s);' % (t.name, ', '.join(names), ', '.join(q(v) for v in vals)))
    if t.rows and not t.noid:
        ids = [r['ID_' + t.name] for r in t.rows if 'ID_' + t.name in r]
        if ids:
            out.append('SET GENERATOR GEN_%s_ID TO %d;' % (t.name, max(ids)))
    return out


def write(path, title, tables):
    byname = {t.name: t for t in tables}
    meta = Meta()
    for t in tables:
        if t.meta:
            meta.add(t, byname)
    parts = ['-- %s' % title,
             '-- Written by db/gen.py; db/setup.sh runs it with isql-fb after SET NAMES UTF8 and CREATE DATABASE.', '']
    for t in tables:
        parts.append(ddl(t))
        parts.append('')
    for t in tables:
        # A document's lines go with the document: its list window deletes only the document's row
        # (an employee is no document: the card's records are not touched here).
        m = byname.get(t.master)
        if m is not None and m.doc and m.name != 'SOTRUDNIK' and not (t.view_of or m.view_of):
            parts.append('SET TERM ^ ;\nCREATE TRIGGER %s_AD FOR %s ACTIVE AFTER DELETE POSITION 0 AS\nBEGIN\n'
                         '  DELETE FROM %s WHERE ID_%s = OLD.ID_%s;\nEND^\nSET TERM ; ^\n'
                         % (t.name[:28], m.name, t.name, m.name, m.name))
    for t in tables:
        if t.procedures:
            parts.append(t.procedures)
            parts.append('')
    parts.append('COMMIT;')
    parts.append('SET AUTODDL OFF;')
    for t in tables:
        parts.extend(table_rows(t))
        if t.extra:
            parts.append(t.extra)
    parts.extend(meta.lines)
    parts.append('SET GENERATOR GEN_QUERYFORSQLTXTS_ID TO %d;' % meta.q_id)
    parts.append('SET GENERATOR GEN_SQLFIELDSINFOARRAY_ID TO %d;' % meta.f_id)
    parts.append('SET GENERATOR GEN_DISPLAYINFOARRAY_ID TO %d;' % meta.d_id)
    parts.append('COMMIT;')
    with open(path, 'w', encoding='utf-8', newline='\n') as f:
        f.write('\n'.join(parts) + '\n')


if __name__ == '__main__':
    write(os.path.join(HERE, 'adm.sql'), 'ADM database: users, registered bases, preload list, metadata.', adm_tables())
    write(os.path.join(HERE, 'wc.sql'), 'WC database: the payroll tables and views, their metadata rows, procedures and the start data.', wc_tables())
