#!/usr/bin/env python3
"""Writes the typed DataSets and TableAdapters of the workspace database (the parts' missing
generated code) and the schema Fenvevo.Core/Workspace/fenvevo.sql from the table list in
tables.py beside this file. Run from the repository root: python3 Fenvevo.Core/Workspace/tools/gen_datasets.py"""
import os, re, sys
sys.path.insert(0, os.path.dirname(__file__))
from tables import TABLES, DATASETS

CS = {'V': 'string', 'I': 'int', 'S': 'short', 'L': 'long', 'D': 'decimal', 'T': 'global::System.DateTime', 'F': 'double'}
DBT = {'I': 'Int32', 'S': 'Int16', 'L': 'Int64', 'D': 'Decimal', 'T': 'DateTime', 'F': 'Double'}
SQLT = {'I': 'INTEGER', 'S': 'SMALLINT', 'L': 'BIGINT', 'D': 'DECIMAL(16,0)', 'T': 'TIMESTAMP', 'F': 'DOUBLE PRECISION'}
FB = 'global::FirebirdSql.Data.FirebirdClient.'

def cols(t):
    out = []
    for c in TABLES[t]['cols'].split():
        name, ty = c.split(':')
        nn = ty.endswith('!')
        ty = ty.rstrip('!')
        size = int(ty[1:]) if ty[0] == 'V' else 0
        out.append(dict(name=name, k=ty[0], size=size, nn=nn or name in TABLES[t]['pk']))
    return out

def q(n):
    return '\\"%s\\"' % n

def sqltype(c):
    return 'VARCHAR(%d)' % c['size'] if c['k'] == 'V' else SQLT[c['k']]

def schema():
    out = ['-- The workspace database of the desktop program, in its plainest form: one table for each',
           '-- typed DataSet table of the parts, the columns as the TableAdapters and the migrations use them.',
           '-- Written by tools/gen_datasets.py from tools/tables.py.']
    for t in TABLES:
        if TABLES[t].get('view'):
            continue
        lines = ['    "%s" %s%s' % (c['name'], sqltype(c), ' NOT NULL' if c['nn'] else '') for c in cols(t)]
        if TABLES[t]['pk'] and not TABLES[t].get('nodbpk'):
            lines.append('    CONSTRAINT PK_%s PRIMARY KEY (%s)' % (t, ', '.join(TABLES[t]['pk'])))
        out.append('CREATE TABLE %s (\n%s\n);' % (t, ',\n'.join(lines)))
    for sql in [x for t in TABLES for x in TABLES[t].get('extra_sql', [])]:
        out.append(sql + ';')
    for t in TABLES:
        if TABLES[t].get('view'):
            out.append('CREATE VIEW %s (%s) AS\n%s;' % (t, ', '.join('"%s"' % c['name'] for c in cols(t)), TABLES[t]['view']))
    return '\n'.join(out) + '\n'

def param(var, name, c, version=None, nullmap=False, flag=False):
    s = '            %s = new %sFbParameter();\n' % (var, FB)
    s += '            %s.ParameterName = "@%s";\n' % (var, name)
    if flag:
        s += '            %s.DbType = global::System.Data.DbType.Int32;\n' % var
    elif c['k'] != 'V':
        s += '            %s.DbType = global::System.Data.DbType.%s;\n' % (var, DBT[c['k']])
    if c['k'] == 'V' and not flag:
        s += '            %s.Size = %d;\n' % (var, c['size'])
    s += '            %s.IsNullable = true;\n' % var
    s += '            %s.SourceColumn = "%s";\n' % (var, c['name'])
    if version:
        s += '            %s.SourceVersion = global::System.Data.DataRowVersion.%s;\n' % (var, version)
    if nullmap:
        s += '            %s.SourceColumnNullMapping = true;\n' % var
    return s

def where(t, occ):
    cs = cols(t)
    parts, params = [], []
    for c in cs:
        if c['name'] in TABLES[t]['pk'] or (occ and c['nn']):
            parts.append('(%s = @Original_%s)' % (q(c['name']), c['name']))
            params.append(('Original_' + c['name'], c, 'Original', False, False))
        elif occ:
            parts.append('((@IsNull_%s = 1 AND %s IS NULL) OR (%s = @Original_%s))' % (c['name'], q(c['name']), q(c['name']), c['name']))
            params.append(('IsNull_' + c['name'], c, 'Original', True, True))
            params.append(('Original_' + c['name'], c, 'Original', False, False))
    return ' AND '.join(parts), params

def adapter(ds, ns, t):
    spec = TABLES[t]
    cs = cols(t)
    names = [c['name'] for c in cs]
    occ = spec.get('occ', False)
    cls = t + 'TableAdapter'
    partial = 'partial ' if spec.get('given') is not None else ''
    given = spec.get('given') or []
    o = []
    o.append('namespace %s.%sTableAdapters {\n' % (ns, ds))
    o.append('    /// <summary>\n    /// TableAdapter of %s (written by Fenvevo.Core/Workspace/tools/gen_datasets.py).\n    /// </summary>\n' % t)
    if not partial:
        o.append('    [global::System.ComponentModel.DesignerCategoryAttribute("code")]\n')
    o.append('    public %sclass %s : global::System.ComponentModel.Component {\n\n' % (partial, cls))
    o.append('        private %sFbDataAdapter _adapter;\n        private %sFbConnection _connection;\n        private %sFbCommand[] _commandCollection;\n        private bool _clearBeforeFill;\n\n' % (FB, FB, FB))
    o.append('        public %s() {\n            this.ClearBeforeFill = true;\n        }\n\n' % cls)
    o.append('        public %sFbDataAdapter Adapter {\n            get {\n                if ((this._adapter == null)) {\n                    this.InitAdapter();\n                }\n                return this._adapter;\n            }\n        }\n\n' % FB)
    o.append('''        internal %sFbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        this.CommandCollection[i].Connection = value;
                    }
                }
            }
        }

        public %sFbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

''' % (FB, FB))
    # InitAdapter
    o.append('        private void InitAdapter() {\n')
    o.append('            this._adapter = new %sFbDataAdapter();\n' % FB)
    o.append('            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();\n')
    o.append('            tableMapping.SourceTable = "Table";\n            tableMapping.DataSetTable = "%s";\n' % t)
    for n in names:
        o.append('            tableMapping.ColumnMappings.Add("%s", "%s");\n' % (n, n))
    o.append('            this._adapter.TableMappings.Add(tableMapping);\n')
    o.append('            %sFbParameter param;\n' % FB)
    wh, wparams = where(t, occ)
    if spec['pk']:
        o.append('            this._adapter.DeleteCommand = new %sFbCommand();\n' % FB)
        o.append('            this._adapter.DeleteCommand.Connection = this.Connection;\n')
        o.append('            this._adapter.DeleteCommand.CommandText = "DELETE FROM %s WHERE %s";\n' % (t, wh))
        for (pn, c, ver, nm, fl) in wparams:
            o.append(param('param', pn, c, ver, nm, fl))
            o.append('            this._adapter.DeleteCommand.Parameters.Add(param);\n')
    if not spec.get('view'):
        o.append('            this._adapter.InsertCommand = new %sFbCommand();\n' % FB)
        o.append('            this._adapter.InsertCommand.Connection = this.Connection;\n')
        o.append('            this._adapter.InsertCommand.CommandText = "INSERT INTO %s (%s) VALUES (%s)";\n' % (t, ', '.join(q(n) for n in names), ', '.join('@' + n for n in names)))
        for c in cs:
            o.append(param('param', c['name'], c))
            o.append('            this._adapter.InsertCommand.Parameters.Add(param);\n')
    if spec['pk']:
        o.append('            this._adapter.UpdateCommand = new %sFbCommand();\n' % FB)
        o.append('            this._adapter.UpdateCommand.Connection = this.Connection;\n')
        o.append('            this._adapter.UpdateCommand.CommandText = "UPDATE %s SET %s WHERE %s";\n' % (t, ', '.join('%s = @%s' % (q(n), n) for n in names), wh))
        for c in cs:
            o.append(param('param', c['name'], c))
            o.append('            this._adapter.UpdateCommand.Parameters.Add(param);\n')
        for (pn, c, ver, nm, fl) in wparams:
            o.append(param('param', pn, c, ver, nm, fl))
            o.append('            this._adapter.UpdateCommand.Parameters.Add(param);\n')
    o.append('        }\n\n')
    if 'InitConnection' not in given:
        o.append('        private void InitConnection() {\n            this._connection = new %sFbConnection();\n' % FB)
        o.append('            this._connection.ConnectionString = global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().GetConnectionString();\n        }\n\n')
    queries = [('Fill', 'GetData', 'SELECT %s FROM %s' % (', '.join('"%s"' % n for n in names), t), [])] + spec.get('queries', [])
    if spec.get('direct'):
        pk = spec['pk']
        nonkey = [n for n in names if n not in pk]
        queries.append(('NonQuery', 'Insert', 'INSERT INTO %s (%s) VALUES (%s)' % (t, ', '.join('"%s"' % n for n in names), ', '.join('@' + n for n in names)), names))
        keyw = ' AND '.join('"%s" = @Original_%s' % (n, n) for n in pk)
        if nonkey:
            queries.append(('NonQuery', 'Update', 'UPDATE %s SET %s WHERE %s' % (t, ', '.join('"%s" = @%s' % (n, n) for n in nonkey), keyw), nonkey + ['Original_%s=%s' % (n, n) for n in pk]))
        queries.append(('NonQuery', 'Delete', 'DELETE FROM %s WHERE %s' % (t, keyw), ['Original_%s=%s' % (n, n) for n in pk]))
    o.append('        private void InitCommandCollection() {\n')
    o.append('            this._commandCollection = new %sFbCommand[%d];\n' % (FB, len(queries)))
    o.append('            %sFbParameter param;\n' % FB)
    coldict = {c['name']: c for c in cs}
    for i, qq in enumerate(queries):
        o.append('            this._commandCollection[%d] = new %sFbCommand();\n' % (i, FB))
        o.append('            this._commandCollection[%d].Connection = this.Connection;\n' % i)
        o.append('            this._commandCollection[%d].CommandText = "%s";\n' % (i, qq[2].replace('"', '\\"')))
        for p in qq[3]:
            c = coldict[p.split('=')[-1]] if '=' in p else coldict[p]
            pn = p.split('=')[0]
            o.append('            param = new %sFbParameter();\n            param.ParameterName = "@%s";\n' % (FB, pn))
            if c['k'] != 'V':
                o.append('            param.DbType = global::System.Data.DbType.%s;\n' % DBT[c['k']])
            o.append('            this._commandCollection[%d].Parameters.Add(param);\n' % i)
    o.append('        }\n\n')
    for i, qq in enumerate(queries):
        fill, get, sql, ps = qq
        args = ''.join(', %s %s' % (CS[coldict[p.split('=')[-1]]['k']], p.split('=')[0]) for p in ps)
        sets = ''.join('            this.Adapter.SelectCommand.Parameters[%d].Value = ((object)(%s)) ?? global::System.DBNull.Value;\n' % (j, p.split('=')[0]) for j, p in enumerate(ps))
        if fill in ('NonQuery', 'Scalar'):
            sets = sets.replace('this.Adapter.SelectCommand', 'command')
            o.append('        public virtual %s %s(%s) {\n' % ('int' if fill == 'NonQuery' else 'object', get, args[2:]))
            o.append('            %sFbCommand command = this.CommandCollection[%d];\n%s' % (FB, i, sets))
            o.append('''            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                return command.%s();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }

''' % ('ExecuteNonQuery' if fill == 'NonQuery' else 'ExecuteScalar'))
            continue
        if fill:
            o.append('        public virtual int %s(%s.%sDataTable dataTable%s) {\n' % (fill, ds, t, args))
            o.append('            this.Adapter.SelectCommand = this.CommandCollection[%d];\n%s' % (i, sets))
            o.append('            if ((this.ClearBeforeFill == true)) {\n                dataTable.Clear();\n            }\n')
            o.append('            return this.Adapter.Fill(dataTable);\n        }\n\n')
        if get:
            o.append('        public virtual %s.%sDataTable %s(%s) {\n' % (ds, t, get, args[2:]))
            o.append('            this.Adapter.SelectCommand = this.CommandCollection[%d];\n%s' % (i, sets))
            o.append('            %s.%sDataTable dataTable = new %s.%sDataTable();\n' % (ds, t, ds, t))
            o.append('            this.Adapter.Fill(dataTable);\n            return dataTable;\n        }\n\n')
    o.append('        public virtual int Update(%s.%sDataTable dataTable) {\n            return this.Adapter.Update(dataTable);\n        }\n\n' % (ds, t))
    o.append('        public virtual int Update(%s dataSet) {\n            return this.Adapter.Update(dataSet, "%s");\n        }\n\n' % (ds, t))
    o.append('        public virtual int Update(global::System.Data.DataRow dataRow) {\n            return this.Adapter.Update(new global::System.Data.DataRow[] {\n                        dataRow});\n        }\n\n')
    o.append('        public virtual int Update(global::System.Data.DataRow[] dataRows) {\n            return this.Adapter.Update(dataRows);\n        }\n')
    o.append('    }\n}\n')
    return ''.join(o)

def dataset(ds, ns, tables, relations=()):
    o = ['namespace %s {\n' % ns]
    o.append('    /// <summary>\n    /// Typed DataSet of %s (written by Fenvevo.Core/Workspace/tools/gen_datasets.py).\n    /// </summary>\n' % ', '.join(tables))
    o.append('    [global::System.Serializable()]\n    [global::System.ComponentModel.DesignerCategoryAttribute("code")]\n')
    o.append('    public partial class %s : global::System.Data.DataSet {\n\n' % ds)
    for t in tables:
        o.append('        private %sDataTable table%s;\n' % (t, t))
    o.append('\n        public %s() {\n            this.DataSetName = "%s";\n' % (ds, ds))
    for t in tables:
        o.append('            this.table%s = new %sDataTable();\n            base.Tables.Add(this.table%s);\n' % (t, t, t))
    for (name, parent, child, col) in relations:
        o.append('            this.Relations.Add(new global::System.Data.DataRelation("%s", new global::System.Data.DataColumn[] {\n                        this.table%s.%sColumn}, new global::System.Data.DataColumn[] {\n                        this.table%s.%sColumn}, false));\n' % (name, parent, col, child, col))
    o.append('        }\n\n')
    for t in tables:
        o.append('        public %sDataTable %s {\n            get {\n                return this.table%s;\n            }\n        }\n\n' % (t, t, t))
    o.append('        public override global::System.Data.DataSet Clone() {\n            %s cln = ((%s)(base.Clone()));\n            cln.InitVars();\n            return cln;\n        }\n\n' % (ds, ds))
    o.append('        internal void InitVars() {\n')
    for t in tables:
        o.append('            this.table%s = ((%sDataTable)(base.Tables["%s"]));\n            if ((this.table%s != null)) {\n                this.table%s.InitVars();\n            }\n' % (t, t, t, t, t))
    o.append('        }\n\n')
    for t in tables:
        cs = cols(t)
        pk = TABLES[t]['pk']
        o.append('        public partial class %sDataTable : global::System.Data.TypedTableBase<%sRow> {\n\n' % (t, t))
        for c in cs:
            o.append('            private global::System.Data.DataColumn column%s;\n' % c['name'])
        o.append('\n            public %sDataTable() {\n                this.TableName = "%s";\n                this.BeginInit();\n                this.InitClass();\n                this.EndInit();\n            }\n\n' % (t, t))
        for c in cs:
            o.append('            public global::System.Data.DataColumn %sColumn {\n                get {\n                    return this.column%s;\n                }\n            }\n\n' % (c['name'], c['name']))
        o.append('            public int Count {\n                get {\n                    return this.Rows.Count;\n                }\n            }\n\n')
        o.append('            public %sRow this[int index] {\n                get {\n                    return ((%sRow)(this.Rows[index]));\n                }\n            }\n\n' % (t, t))
        o.append('            public void Add%sRow(%sRow row) {\n                this.Rows.Add(row);\n            }\n\n' % (t, t))
        o.append('            public %sRow Add%sRow(%s) {\n' % (t, t, ', '.join('%s %s' % (CS[c['k']], c['name']) for c in cs)))
        o.append('                %sRow row%sRow = ((%sRow)(this.NewRow()));\n' % (t, t, t))
        o.append('                object[] columnValuesArray = new object[] {\n                        %s};\n' % (',\n                        '.join(c['name'] for c in cs)))
        o.append('                row%sRow.ItemArray = columnValuesArray;\n                this.Rows.Add(row%sRow);\n                return row%sRow;\n            }\n\n' % (t, t, t))
        if pk:
            pkc = [c for c in cs if c['name'] in pk]
            pkc.sort(key=lambda c: pk.index(c['name']))
            o.append('            public %sRow FindBy%s(%s) {\n' % (t, ''.join(pk), ', '.join('%s %s' % (CS[c['k']], c['name']) for c in pkc)))
            o.append('                return ((%sRow)(this.Rows.Find(new object[] {\n                            %s})));\n            }\n\n' % (t, ',\n                            '.join(pk)))
        o.append('            public override global::System.Data.DataTable Clone() {\n                %sDataTable cln = ((%sDataTable)(base.Clone()));\n                cln.InitVars();\n                return cln;\n            }\n\n' % (t, t))
        o.append('            protected override global::System.Data.DataTable CreateInstance() {\n                return new %sDataTable();\n            }\n\n' % t)
        o.append('            internal void InitVars() {\n')
        for c in cs:
            o.append('                this.column%s = base.Columns["%s"];\n' % (c['name'], c['name']))
        o.append('            }\n\n            private void InitClass() {\n')
        for c in cs:
            ty = CS[c['k']].replace('global::', '')
            o.append('                this.column%s = new global::System.Data.DataColumn("%s", typeof(%s), null, global::System.Data.MappingType.Element);\n' % (c['name'], c['name'], 'global::' + ty if '.' in ty else ty))
            o.append('                base.Columns.Add(this.column%s);\n' % c['name'])
        if pk:
            o.append('                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {\n                                %s}, true));\n' % (',\n                                '.join('this.column' + p for p in pk)))
        for c in cs:
            if c['nn']:
                o.append('                this.column%s.AllowDBNull = false;\n' % c['name'])
            if c['k'] == 'V':
                o.append('                this.column%s.MaxLength = %d;\n' % (c['name'], c['size']))
        o.append('            }\n\n')
        o.append('            public %sRow New%sRow() {\n                return ((%sRow)(this.NewRow()));\n            }\n\n' % (t, t, t))
        o.append('            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {\n                return new %sRow(builder);\n            }\n\n' % t)
        o.append('            protected override global::System.Type GetRowType() {\n                return typeof(%sRow);\n            }\n\n' % t)
        o.append('            public void Remove%sRow(%sRow row) {\n                this.Rows.Remove(row);\n            }\n        }\n\n' % (t, t))
        o.append('        public partial class %sRow : global::System.Data.DataRow {\n\n            private %sDataTable table%s;\n\n' % (t, t, t))
        o.append('            internal %sRow(global::System.Data.DataRowBuilder rb) :\n                    base(rb) {\n                this.table%s = ((%sDataTable)(this.Table));\n            }\n\n' % (t, t, t))
        for c in cs:
            n = c['name']
            o.append('            public %s %s {\n                get {\n' % (CS[c['k']], n))
            if c['k'] == 'V' and TABLES[t].get('null_string_empty'):
                o.append('                    if (this.IsNull(this.table%s.%sColumn)) {\n                        return string.Empty;\n                    }\n' % (t, n))
            o.append('                    try {\n                        return ((%s)(this[this.table%s.%sColumn]));\n                    }\n' % (CS[c['k']], t, n))
            o.append('                    catch (global::System.InvalidCastException e) {\n                        throw new global::System.Data.StrongTypingException("The value for column \\\'%s\\\' in table \\\'%s\\\' is DBNull.", e);\n                    }\n                }\n' % (n, t))
            o.append('                set {\n                    this[this.table%s.%sColumn] = value;\n                }\n            }\n\n' % (t, n))
        for c in cs:
            if not c['nn']:
                n = c['name']
                o.append('            public bool Is%sNull() {\n                return this.IsNull(this.table%s.%sColumn);\n            }\n\n' % (n, t, n))
                o.append('            public void Set%sNull() {\n                this[this.table%s.%sColumn] = global::System.Convert.DBNull;\n            }\n\n' % (n, t, n))
        o.append('        }\n\n')
    o.append('    }\n}\n')
    return ''.join(o)

if __name__ == '__main__':
    open('Fenvevo.Core/Workspace/fenvevo.sql', 'w').write(schema())
    for key, d in DATASETS.items():
        ds = d.get('name', key)
        open(os.path.join(d['dir'], ds + '.Designer.cs'), 'w').write(dataset(ds, d['ns'], d['tables'], d.get('relations', ())))
        for t in d['tables']:
            if TABLES[t].get('adapter', True):
                os.makedirs(os.path.join(d['dir'], ds + 'TableAdapters'), exist_ok=True)
                open(os.path.join(d['dir'], ds + 'TableAdapters', t + 'TableAdapter.Core.cs'), 'w').write(adapter(ds, d['ns'], t))
