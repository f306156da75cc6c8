/*
 * Implements a type-ahead dictionary picker. A SelectSettingEntity names the source table, filter,
 * shown columns and searched columns. SelectBox turns each text change into an Oracle query built
 * from that setting and lists the rows in a borderless popup grid under the box. On a pick it
 * copies the row into ReturnObject, keyed by column name. The columns list that Search fills links
 * query and pick, fixing both the select order and the ReturnObject keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Medical.Common.Data;

namespace Medical.Control.DictionarySelector
{
    /// <summary>字典选择框的匹配方式</summary>
    public enum SelectMatch
    {
        StartWithChara,
        Left
    }

    /// <summary>列表显示的列</summary>
    [Serializable]
    public class FieldEntity
    {
        public string FieldName { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// A width of zero or less shows as 80 pixels.
        /// </summary>
        public int Width { get; set; }
    }

    /// <summary>参与检索的列</summary>
    [Serializable]
    public class SelectFieldEntity
    {
        public string FieldName { get; set; }
    }

    /// <summary>字典选择框的设置：数据表/视图、条件、显示列、检索列</summary>
    public class SelectSettingEntity
    {
        public bool BlnTree { get; set; }
        public bool Dcxm { get; set; }
        public bool KeepConn { get; set; }
        public bool PageFlag { get; set; }
        public bool SmallForm { get; set; }
        public string BlobField { get; set; }
        public string ColorField { get; set; }
        public string CTableName { get; set; }
        public string Displayname { get; set; }
        public string IdField { get; set; }
        public string Name { get; set; }
        public string NameField { get; set; }
        public string OrderClause { get; set; }
        public string Remark { get; set; }
        public string TableName { get; set; }
        /// <summary>
        /// Read as text; only a value that parses to a positive integer limits the rows.
        /// </summary>
        public string Top { get; set; }
        public string TreeCTableName { get; set; }
        public string TreeLevelChildField { get; set; }
        public string TreeLevelField { get; set; }
        public string TreeLevelParentField { get; set; }
        public string TreeLevelType { get; set; }
        public string TreeMatchField { get; set; }
        public string TreeMatchFieldType { get; set; }
        public string TreeMatchType { get; set; }
        public string TreeNameField { get; set; }
        public string TreeOrderClause { get; set; }
        public string TreeTableName { get; set; }
        public string TreeValueField { get; set; }
        public string TreeWhereClause { get; set; }
        public string WhereClause { get; set; }
        public int Id { get; set; }
        public int SortNumber { get; set; }
        public int TreeLevelNumber { get; set; }
        public DataSet GlobalDataSet { get; set; }
        public int? PageCount { get; set; }
        /// <summary>
        /// The grid's columns are built from this list once, when the popup is first created, so
        /// later edits to it do not reach an existing popup.
        /// </summary>
        public List<FieldEntity> FieldList { get; } = new List<FieldEntity>();
        public List<SelectFieldEntity> SelectFieldList { get; } = new List<SelectFieldEntity>();
        public SelectMatch SelectMatch { get; set; }
        /// <summary>
        /// Left empty, the popup is 420 by 325; this size is read only when the popup is first
        /// created.
        /// </summary>
        public Size SelectorSize { get; set; }
    }

    /// <summary>字典选择框：输入后弹出可检索的列表，选中行放入 ReturnObject</summary>
    /// <remarks>
    /// 列表取自 Setting.TableName，条件为 Setting.WhereClause 加上输入文字对 SelectFieldList 各列的匹配（SelectMatch：
    /// StartWithChara 以输入字符开头、不分大小写；Left 左匹配、按输入原样），按 OrderClause 排序，最多 Top 行，显示 FieldList 各列。
    /// 输入文字即弹出列表；IsEnterShow 时回车也弹出。上下键移动、回车或双击选中：ReturnObject 填入该行各列（按列名），
    /// Text 为 NameField 列，并引发 OnValueChanged。清空文字时清空 ReturnObject 并引发 OnValueChanged。
    /// </remarks>
    public class SelectBox : UserControl
    {
        private readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill };
        /// <summary>
        /// popup and grid are created together on the first ShowList and reused afterwards.
        /// </summary>
        private PopupForm popup;
        private DataGridView grid;
        /// <summary>
        /// Rebuilt by each Search in the order of the select list. Pick reads row values by
        /// position, so this list must match the query that filled the grid.
        /// </summary>
        private List<string> columns;
        /// <summary>
        /// True while Text is assigned from code, so that change neither searches nor clears
        /// ReturnObject.
        /// </summary>
        private bool settingText;

        public SelectBox()
        {
            Controls.Add(textBox);
            textBox.TextChanged += textBox_TextChanged;
            textBox.KeyDown += textBox_KeyDown;
            // Leaving the text box hides the list unless focus went into the popup, which keeps a
            // click in the grid from closing it.
            textBox.Leave += (s, e) => { if (popup != null && !popup.ContainsFocus) HideList(); };
        }

        public bool IsEnterShow { get; set; }
        public Hashtable ReturnObject { get; set; }
        public SelectSettingEntity Setting { get; set; }
        public event EventHandler OnValueChanged;

        public override string Text
        {
            get { return textBox.Text; }
            set
            {
                settingText = true;
                textBox.Text = value;
                settingText = false;
            }
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if (settingText)
                return;
            // Whitespace-only text counts as empty: the list is hidden and the selection cleared.
            if (textBox.Text.Trim().Length > 0)
            {
                ShowList();
                return;
            }
            HideList();
            // OnValueChanged fires only when there was a selection to clear, so clearing twice
            // raises it once.
            if (ReturnObject != null && ReturnObject.Count > 0)
            {
                ReturnObject.Clear();
                OnValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            bool shown = popup != null && popup.Visible && grid.Rows.Count > 0;
            if (e.KeyCode == Keys.Enter && shown && grid.CurrentRow != null)
                Pick(grid.CurrentRow.Index);
            else if (e.KeyCode == Keys.Enter && IsEnterShow)
                ShowList();
            else if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && shown)
            {
                // Example: on row 3, Down gives row 4. Up on row 0 gives -1 and Down on the last
                // row overshoots, and both are clamped back. With no current row, either key
                // selects row 0.
                int i = grid.CurrentRow == null ? 0 : grid.CurrentRow.Index + (e.KeyCode == Keys.Down ? 1 : -1);
                grid.CurrentCell = grid.Rows[Math.Max(0, Math.Min(grid.Rows.Count - 1, i))].Cells[0];
            }
            else if (e.KeyCode == Keys.Escape)
                HideList();
            else
                return;
            // Keys handled above are consumed so the text box does not also act on them; all other
            // keys returned earlier and behave normally.
            e.Handled = e.SuppressKeyPress = true;
        }

        /// <summary>按输入文字查询列表</summary>
        private DataTable Search(string text)
        {
            SelectSettingEntity s = Setting;
            columns = new List<string>();
            // IdField and NameField lead the list, then the FieldList names follow; blanks and
            // case-insensitive duplicates are dropped.
            foreach (string c in new[] { s.IdField, s.NameField }.Concat(s.FieldList.Select(f => f.FieldName)))
                if (!string.IsNullOrEmpty(c) && !columns.Contains(c, StringComparer.OrdinalIgnoreCase))
                    columns.Add(c);
            // WhereClause is wrapped in parentheses so an OR inside it cannot bind with the match
            // condition appended next.
            string sql = "select " + string.Join(",", columns) + " from " + s.TableName + " where " + (string.IsNullOrEmpty(s.WhereClause) ? "1=1" : "(" + s.WhereClause + ")");
            List<DbParameter> parms = new List<DbParameter>();
            // Empty text, as with Enter on an empty box when IsEnterShow is set, adds no match, so
            // every row allowed by WhereClause is listed.
            if (text.Length > 0 && s.SelectFieldList.Count > 0)
            {
                // Example: typing "ab" binds :TEXT as "ab%". StartWithChara compares upper(col)
                // with "AB%" and matches "Abc", while Left matches only values that start with
                // "ab" exactly. One parameter serves every searched column, and % or _ typed by
                // the user act as LIKE wildcards.
                string match = s.SelectMatch == SelectMatch.StartWithChara ? "upper({0}) like upper(:TEXT)" : "{0} like :TEXT";
                sql += " and (" + string.Join(" or ", s.SelectFieldList.Select(f => string.Format(match, f.FieldName))) + ")";
                parms.Add(new OracleParameter("TEXT", text + "%"));
            }
            if (!string.IsNullOrEmpty(s.OrderClause))
                sql += " order by " + s.OrderClause;
            int top;
            // Example: Top "50" wraps the ordered query as a subquery limited by rownum <= 50, so
            // the first 50 rows in sort order are kept. An empty, zero or non-numeric Top means no
            // limit.
            if (int.TryParse(s.Top, out top) && top > 0)
                sql = "select * from (" + sql + ") where rownum <= " + top;
            return OracleDataAccess.ExecuteDataSet(sql, parms.ToArray()).Tables[0];
        }

        /// <summary>在输入框下方弹出列表</summary>
        private void ShowList()
        {
            if (Setting == null || !Enabled)
                return;
            DataTable dt = Search(textBox.Text.Trim());
            if (popup == null)
            {
                grid = new DataGridView
                {
                    Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false,
                    RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, BackgroundColor = Color.White
                };
                foreach (FieldEntity f in Setting.FieldList)
                    grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = f.FieldName, HeaderText = f.DisplayName, Width = f.Width > 0 ? f.Width : 80 });
                grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Pick(e.RowIndex); };
                grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && grid.CurrentRow != null) { e.Handled = true; Pick(grid.CurrentRow.Index); } };
                popup = new PopupForm { Size = Setting.SelectorSize.IsEmpty ? new Size(420, 325) : Setting.SelectorSize };
                popup.Controls.Add(grid);
                // The popup hides when it loses activation, except when focus has returned to the
                // text box.
                popup.Deactivate += (s, e) => { if (!textBox.Focused) HideList(); };
            }
            grid.DataSource = dt;
            popup.Location = PointToScreen(new Point(0, Height));
            if (!popup.Visible)
                popup.Show();
            textBox.Focus();
        }

        private void HideList()
        {
            if (popup != null && popup.Visible)
                popup.Hide();
        }

        /// <summary>选中列表第 index 行</summary>
        private void Pick(int index)
        {
            DataRow row = ((DataTable)grid.DataSource).Rows[index];
            if (ReturnObject == null)
                ReturnObject = new Hashtable();
            ReturnObject.Clear();
            // Values are copied by position, which lines up with columns because the select list
            // was built from it.
            for (int i = 0; i < columns.Count; i++)
                ReturnObject[columns[i]] = row[i];
            // NameField must be set, since it is looked up case-insensitively among the columns.
            // Text is assigned through the guarded setter, so no new search starts.
            Text = Convert.ToString(ReturnObject[columns.First(c => string.Equals(c, Setting.NameField, StringComparison.OrdinalIgnoreCase))]);
            HideList();
            textBox.Focus();
            OnValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // 所在窗体关闭时一并释放列表窗
            if (popup != null)
            {
                // The popup is a separate top-level form not owned by this control, so it is
                // disposed here and rebuilt on the next ShowList.
                popup.Dispose();
                popup = null;
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>不抢焦点的无边框列表窗</summary>
        private class PopupForm : Form
        {
            public PopupForm()
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                TopMost = true;
            }

            /// <summary>
            /// Showing without activation keeps keyboard focus in the text box while the list is
            /// visible.
            /// </summary>
            protected override bool ShowWithoutActivation
            {
                get { return true; }
            }
        }
    }
}
