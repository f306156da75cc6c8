using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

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
        public List<FieldEntity> FieldList { get; } = new List<FieldEntity>();
        public List<SelectFieldEntity> SelectFieldList { get; } = new List<SelectFieldEntity>();
        public SelectMatch SelectMatch { get; set; }
        public Size SelectorSize { get; set; }
    }

    /// <summary>字典选择框：输入后弹出可检索的列表，选中行放入 ReturnObject</summary>
    public class SelectBox : UserControl
    {
        private readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill };

        public SelectBox()
        {
            Controls.Add(textBox);
        }

        public bool IsEnterShow { get; set; }
        public Hashtable ReturnObject { get; set; }
        public SelectSettingEntity Setting { get; set; }
        public event EventHandler OnValueChanged;

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }
    }
}
