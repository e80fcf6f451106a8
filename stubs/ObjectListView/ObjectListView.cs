// Stand-in for the ObjectListView library: a Windows Forms ListView whose rows show objects,
// with only the members that the rank checker's dashboard uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate object ImageGetterDelegate(object rowObject);

    /// <summary>
    /// A column that shows, for each row object, the value of its property named AspectName.
    /// </summary>
    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }

        /// <summary>
        /// Gives the key of the image to show in this column for a row object.
        /// </summary>
        public ImageGetterDelegate ImageGetter { get; set; }

        public HorizontalAlignment HeaderTextAlign { get; set; }

        public string GetStringValue(object rowObject)
        {
            if (rowObject == null || string.IsNullOrEmpty(AspectName))
                return string.Empty;
            PropertyInfo property = rowObject.GetType().GetProperty(AspectName);
            object value = property == null ? null : property.GetValue(rowObject, null);
            return value == null ? string.Empty : value.ToString();
        }
    }

    /// <summary>
    /// A row of an ObjectListView: RowObject is the object it shows.
    /// </summary>
    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            RowObject = rowObject;
            // Lets each cell keep the colours that a FormatCell handler gives it.
            UseItemStyleForSubItems = false;
        }

        public object RowObject { get; private set; }
    }

    public class FormatCellEventArgs : EventArgs
    {
        public OLVColumn Column { get; internal set; }
        public OLVListItem Item { get; internal set; }
        public ListViewItem.ListViewSubItem SubItem { get; internal set; }
    }

    public class CellClickEventArgs : EventArgs
    {
        public int ClickCount { get; internal set; }
        public OLVColumn Column { get; internal set; }
        public OLVListItem Item { get; internal set; }
    }

    public class CellOverEventArgs : EventArgs
    {
        public OLVColumn Column { get; internal set; }
        public OLVListItem Item { get; internal set; }
    }

    public class ObjectListView : ListView, ISupportInitialize
    {
        private readonly List<OLVColumn> allColumns = new List<OLVColumn>();
        protected readonly List<object> roots = new List<object>();

        public List<OLVColumn> AllColumns
        {
            get { return allColumns; }
        }

        public bool UseCellFormatEvents { get; set; }

        public bool ShowImagesOnSubItems { get; set; }

        /// <summary>
        /// Kept but not handed to the ListView, which draws nothing when owner-drawn without
        /// drawing handlers.
        /// </summary>
        public new bool OwnerDraw { get; set; }

        /// <summary>
        /// Kept but not handed to the ListView, which refuses Items.Add in virtual mode.
        /// </summary>
        public new bool VirtualMode { get; set; }

        public event EventHandler<FormatCellEventArgs> FormatCell;
        public event EventHandler<CellClickEventArgs> CellClick;
        public event EventHandler<CellOverEventArgs> CellOver;

        /// <summary>
        /// The root objects, in the order they were added.
        /// </summary>
        public IEnumerable Objects
        {
            get { return roots.ToArray(); }
        }

        public void AddObject(object modelObject)
        {
            roots.Add(modelObject);
            Items.Add(MakeItem(modelObject));
        }

        public virtual void ClearObjects()
        {
            roots.Clear();
            Items.Clear();
        }

        public void CheckObject(object modelObject)
        {
            OLVListItem item = ItemFor(modelObject);
            if (item != null)
                item.Checked = true;
        }

        public void UncheckObject(object modelObject)
        {
            OLVListItem item = ItemFor(modelObject);
            if (item != null)
                item.Checked = false;
        }

        public void DeselectAll()
        {
            foreach (ListViewItem item in Items)
                item.Selected = false;
        }

        protected OLVListItem ItemFor(object modelObject)
        {
            foreach (ListViewItem item in Items)
            {
                OLVListItem olvItem = item as OLVListItem;
                if (olvItem != null && Equals(olvItem.RowObject, modelObject))
                    return olvItem;
            }
            return null;
        }

        /// <summary>
        /// Builds the row of an object: one cell a column, then a FormatCell event a cell.
        /// </summary>
        protected OLVListItem MakeItem(object modelObject)
        {
            OLVListItem item = new OLVListItem(modelObject);
            for (int i = 0; i < Columns.Count; i++)
            {
                OLVColumn column = Columns[i] as OLVColumn;
                string text = column == null ? string.Empty : column.GetStringValue(modelObject);
                if (i == 0)
                    item.Text = text;
                else
                    item.SubItems.Add(text);
            }
            if (UseCellFormatEvents && FormatCell != null)
            {
                for (int i = 0; i < Columns.Count; i++)
                {
                    FormatCellEventArgs args = new FormatCellEventArgs();
                    args.Column = Columns[i] as OLVColumn;
                    args.Item = item;
                    args.SubItem = item.SubItems[i];
                    FormatCell(this, args);
                }
            }
            return item;
        }

        /// <summary>
        /// The row and the column under a point of the list, from the columns' widths in their
        /// display order.
        /// </summary>
        protected bool CellAt(Point point, out OLVListItem item, out OLVColumn column)
        {
            item = GetItemAt(point.X, point.Y) as OLVListItem;
            column = null;
            if (item == null)
                return false;
            int left = item.Bounds.Left;
            ColumnHeader[] ordered = new ColumnHeader[Columns.Count];
            foreach (ColumnHeader header in Columns)
                ordered[header.DisplayIndex] = header;
            foreach (ColumnHeader header in ordered)
            {
                if (header != null && point.X >= left && point.X < left + header.Width)
                {
                    column = header as OLVColumn;
                    break;
                }
                if (header != null)
                    left += header.Width;
            }
            return column != null;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            RaiseCellClick(e, 1);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            RaiseCellClick(e, 2);
        }

        /// <summary>
        /// A left click on a cell; the right button opens the context menu.
        /// </summary>
        private void RaiseCellClick(MouseEventArgs e, int clickCount)
        {
            OLVListItem item;
            OLVColumn column;
            if (CellClick != null && e.Button == MouseButtons.Left && CellAt(e.Location, out item, out column))
            {
                CellClickEventArgs args = new CellClickEventArgs();
                args.ClickCount = clickCount;
                args.Column = column;
                args.Item = item;
                CellClick(this, args);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            OLVListItem item;
            OLVColumn column;
            if (CellOver != null && CellAt(e.Location, out item, out column))
            {
                CellOverEventArgs args = new CellOverEventArgs();
                args.Column = column;
                args.Item = item;
                CellOver(this, args);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// An ObjectListView whose rows can be expanded, by a double-click, to show the children
    /// that ChildrenGetter gives for them right under them.
    /// </summary>
    public class TreeListView : ObjectListView
    {
        public delegate bool CanExpandGetterDelegate(object model);
        public delegate IEnumerable ChildrenGetterDelegate(object model);

        /// <summary>
        /// Number of child rows shown under each expanded object.
        /// </summary>
        private readonly Dictionary<object, int> expanded = new Dictionary<object, int>();

        public CanExpandGetterDelegate CanExpandGetter { get; set; }

        public ChildrenGetterDelegate ChildrenGetter { get; set; }

        public IEnumerable GetChildren(object model)
        {
            return ChildrenGetter == null ? null : ChildrenGetter(model);
        }

        public override void ClearObjects()
        {
            expanded.Clear();
            base.ClearObjects();
        }

        public void ToggleExpansion(object model)
        {
            OLVListItem item = ItemFor(model);
            if (item == null)
                return;
            int count;
            if (expanded.TryGetValue(model, out count))
            {
                for (int i = 0; i < count; i++)
                    Items.RemoveAt(item.Index + 1);
                expanded.Remove(model);
            }
            else if (CanExpandGetter != null && CanExpandGetter(model))
            {
                count = 0;
                IEnumerable children = GetChildren(model);
                if (children != null)
                {
                    foreach (object child in children)
                    {
                        OLVListItem childItem = MakeItem(child);
                        childItem.IndentCount = 1;
                        Items.Insert(item.Index + 1 + count, childItem);
                        count++;
                    }
                }
                expanded[model] = count;
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            OLVListItem item = GetItemAt(e.X, e.Y) as OLVListItem;
            if (item != null)
                ToggleExpansion(item.RowObject);
        }
    }
}
