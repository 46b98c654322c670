// Stand-in for ObjectListView (namespace BrightIdeasSoftware), which no package registry here serves.
// A small working replacement built on System.Windows.Forms.ListView that holds only the members
// ReAlchemy calls or its designers set. It is written from those callers, not from the library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public interface IModelFilter
    {
        bool Filter(object modelObject);
    }

    public interface IListFilter
    {
    }

    public interface IFilterableDataSource
    {
        void ApplyFilters(IModelFilter modelFilter, IListFilter listFilter);
    }

    public interface IVirtualListDataSource
    {
        void AddObjects(ICollection modelObjects);
        object GetNthObject(int n);
        int GetObjectCount();
        int GetObjectIndex(object model);
        void InsertObjects(int index, ICollection modelObjects);
        void PrepareCache(int first, int last);
        void RemoveObjects(ICollection modelObjects);
        int SearchText(string value, int first, int last, OLVColumn column);
        void SetObjects(IEnumerable collection);
        void Sort(OLVColumn column, SortOrder order);
        void UpdateObject(int index, object modelObject);
    }

    public delegate object AspectGetterDelegate(object rowObject);
    public delegate object ImageGetterDelegate(object rowObject);

    public class OLVColumn : ColumnHeader
    {
        public enum ButtonSizingMode { FixedBounds }

        public string AspectName { get; set; }
        public AspectGetterDelegate AspectGetter { get; set; }
        /// <summary>Returns the row's image index in the list's SmallImageList, or null for none.</summary>
        public ImageGetterDelegate ImageGetter { get; set; }
        public string AspectToStringFormat { get; set; }
        /// <summary>
        /// Here IsButton only decides whether a click also raises ButtonClick; no button is drawn
        /// in the cell, unlike ObjectListView, which draws button cells as buttons.
        /// </summary>
        public bool IsButton { get; set; }
        public ButtonSizingMode ButtonSizing { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool Sortable { get; set; } = true;
        /// <summary>
        /// This stub has no cell editing at all, so IsEditable has no effect; ObjectListView can
        /// let the user edit such cells.
        /// </summary>
        public bool IsEditable { get; set; }
        /// <summary>
        /// FillsFreeSpace, WordWrap, HeaderFont, ImageAspectName, UseFiltering and ToolTipText are
        /// only stored and nothing here reads them, unlike ObjectListView, which acts on each when
        /// drawing or filtering.
        /// </summary>
        public bool FillsFreeSpace { get; set; }
        public bool WordWrap { get; set; }
        public Font HeaderFont { get; set; }
        public string ImageAspectName { get; set; }
        public bool UseFiltering { get; set; }
        public string ToolTipText { get; set; }

        /// <summary>
        /// The AspectGetter's value, else AspectName followed as a dotted path of public properties
        /// and fields; a null on the way gives null.
        /// </summary>
        public object GetValue(object model)
        {
            if (AspectGetter != null)
                return AspectGetter(model);
            if (string.IsNullOrEmpty(AspectName))
                return null;
            object value = model;
            // Only public properties and fields are looked up; ObjectListView's aspect names may
            // also name a parameterless method.
            foreach (string name in AspectName.Split('.'))
            {
                if (value == null)
                    return null;
                PropertyInfo property = value.GetType().GetProperty(name);
                FieldInfo field = value.GetType().GetField(name);
                value = property != null ? property.GetValue(value, null) : field?.GetValue(value);
            }
            return value;
        }

        public string GetStringValue(object model)
        {
            object value = GetValue(model);
            if (value == null)
                return "";
            return string.IsNullOrEmpty(AspectToStringFormat) ? value.ToString() : string.Format(AspectToStringFormat, value);
        }
    }

    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object model)
        {
            RowObject = model;
        }

        public object RowObject { get; private set; }
    }

    public class FormatRowEventArgs : EventArgs
    {
        public FormatRowEventArgs(object model, OLVListItem item)
        {
            Model = model;
            Item = item;
        }

        public object Model { get; private set; }
        public OLVListItem Item { get; private set; }
    }

    public class FormatCellEventArgs : FormatRowEventArgs
    {
        public FormatCellEventArgs(object model, OLVListItem item, int columnIndex) : base(model, item)
        {
            ColumnIndex = columnIndex;
        }

        public int ColumnIndex { get; private set; }
    }

    public class CellClickEventArgs : EventArgs
    {
        public CellClickEventArgs(object model, OLVColumn column, int columnIndex)
        {
            Model = model;
            Column = column;
            ColumnIndex = columnIndex;
        }

        public object Model { get; private set; }
        public OLVColumn Column { get; private set; }
        public int ColumnIndex { get; private set; }
    }

    public class CellRightClickEventArgs : EventArgs
    {
        public CellRightClickEventArgs(object model, OLVColumn column)
        {
            Model = model;
            Column = column;
        }

        public object Model { get; private set; }
        public OLVColumn Column { get; private set; }
        /// <summary>The menu to show; none is shown when the handlers leave it null.</summary>
        public ContextMenuStrip MenuStrip { get; set; }
    }

    public class BeforeSortingEventArgs : EventArgs
    {
        public BeforeSortingEventArgs(OLVColumn column, SortOrder order)
        {
            ColumnToSort = column;
            SortOrder = order;
        }

        public OLVColumn ColumnToSort { get; private set; }
        public SortOrder SortOrder { get; set; }
    }

    public class AfterSortingEventArgs : EventArgs
    {
        public AfterSortingEventArgs(OLVColumn column)
        {
            ColumnToSort = column;
        }

        public OLVColumn ColumnToSort { get; private set; }
    }

    public class ModelDropEventArgs : EventArgs
    {
        public ModelDropEventArgs(object targetModel)
        {
            TargetModel = targetModel;
            Effect = DragDropEffects.Move;
        }

        public object TargetModel { get; private set; }
        /// <summary>A handler that sets None cancels the move.</summary>
        public DragDropEffects Effect { get; set; }
    }

    /// <summary>Lets the rows of the list be dragged.</summary>
    public class SimpleDragSource
    {
    }

    /// <summary>Lets rows dragged from the same list be dropped between its rows.</summary>
    public class RearrangingDropSink
    {
        public RearrangingDropSink(bool acceptExternal)
        {
            AcceptExternal = acceptExternal;
        }

        /// <summary>
        /// Stored only: drops are accepted just from a drag started in the same list, whatever the
        /// value, unlike ObjectListView, where true also takes rows dragged from elsewhere.
        /// </summary>
        public bool AcceptExternal { get; private set; }
    }

    /// <summary>
    /// A details list with one model object a row; each column's text comes from its aspect.
    /// </summary>
    public class ObjectListView : ListView, ISupportInitialize
    {
        private IEnumerable objects;
        private List<object> shown = new List<object>();
        private List<object> selection = new List<object>();
        private RearrangingDropSink dropSink;
        private IModelFilter modelFilter;
        private bool useFiltering;
        private Point? pressed;
        private List<object> dragged;

        public event EventHandler<FormatRowEventArgs> FormatRow;
        /// <summary>Declared only: cell formatting events are never switched on here.</summary>
        public event EventHandler<FormatCellEventArgs> FormatCell;
        public event EventHandler<CellClickEventArgs> CellClick;
        public event EventHandler<CellClickEventArgs> ButtonClick;
        public event EventHandler<CellRightClickEventArgs> CellRightClick;
        public event EventHandler<BeforeSortingEventArgs> BeforeSorting;
        public event EventHandler<AfterSortingEventArgs> AfterSorting;
        public event EventHandler<ModelDropEventArgs> ModelDropped;

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        /// <summary>
        /// CellEditUseWholeCell, HasCollapsibleGroups, RowHeight, both right-click menu switches
        /// and the three colours are stored but never read, so they change nothing here, whereas
        /// ObjectListView acts on them.
        /// </summary>
        public bool CellEditUseWholeCell { get; set; }
        public bool HasCollapsibleGroups { get; set; }
        public int RowHeight { get; set; }
        public bool ShowCommandMenuOnRightClick { get; set; }
        public bool ShowFilterMenuOnRightClick { get; set; }
        public Color UnfocusedSelectedBackColor { get; set; }
        public Color UnfocusedSelectedForeColor { get; set; }
        public Color AlternateRowBackColor { get; set; }
        /// <summary>Kept apart from ListView.Sorting, which would sort the items by their text.</summary>
        public new SortOrder Sorting { get; set; }
        public OLVColumn PrimarySortColumn { get; private set; }
        protected SortOrder PrimarySortOrder { get; private set; }
        /// <summary>
        /// Any non-null value lets OnMouseMove drag the selected rows; SimpleDragSource is empty
        /// here, unlike the library's class, which builds the drag data itself.
        /// </summary>
        public SimpleDragSource DragSource { get; set; }

        public RearrangingDropSink DropSink
        {
            get { return dropSink; }
            set
            {
                dropSink = value;
                AllowDrop = value != null;
            }
        }

        /// <summary>The rows' models; BuildList reads the collection again.</summary>
        public IEnumerable Objects
        {
            get { return objects; }
            set
            {
                objects = value;
                BuildList();
            }
        }

        public IModelFilter ModelFilter
        {
            get { return modelFilter; }
            set
            {
                modelFilter = value;
                ApplyFiltering();
            }
        }

        public bool UseFiltering
        {
            get { return useFiltering; }
            set
            {
                useFiltering = value;
                ApplyFiltering();
            }
        }

        public object SelectedObject
        {
            get { return SelectedIndices.Count > 0 ? ModelAt(SelectedIndices[0]) : null; }
            set { SelectModels(value == null ? new List<object>() : new List<object> { value }); }
        }

        public IList SelectedObjects
        {
            get { return SelectedIndices.Cast<int>().Select(ModelAt).ToList(); }
        }

        public OLVListItem SelectedItem
        {
            get { return SelectedIndices.Count > 0 ? Items[SelectedIndices[0]] as OLVListItem : null; }
        }

        /// <summary>Rebuilds the rows from the models, keeping the sort and the selected models.</summary>
        public virtual void BuildList()
        {
            List<object> keep = selection;
            shown = objects == null ? new List<object>() : objects.Cast<object>().ToList();
            if (PrimarySortColumn != null)
                SortRows(PrimarySortColumn, PrimarySortOrder);
            FillItems(keep);
        }

        public OLVColumn GetColumn(int index)
        {
            return Columns[index] as OLVColumn;
        }

        public OLVColumn GetColumn(string name)
        {
            return Columns.OfType<OLVColumn>().FirstOrDefault(column => column.Text == name);
        }

        /// <summary>Shows the columns of AllColumns whose IsVisible is true.</summary>
        public void RebuildColumns()
        {
            BeginUpdate();
            Columns.Clear();
            Columns.AddRange(AllColumns.Where(column => column.IsVisible).ToArray());
            BuildList();
            EndUpdate();
        }

        public void UpdateObject(object model)
        {
            RefreshObject(model);
        }

        public virtual void RefreshObject(object model)
        {
            int index = IndexOf(model);
            if (index < 0)
                return;
            bool selected = Items[index].Selected;
            Items[index] = MakeItem(model);
            Items[index].Selected = selected;
        }

        public void EnsureModelVisible(object model)
        {
            int index = model == null ? -1 : IndexOf(model);
            if (index >= 0)
                EnsureVisible(index);
        }

        /// <summary>The row after item, the first row for null, and null after the last.</summary>
        public OLVListItem GetNextItem(OLVListItem item)
        {
            int next = item == null ? 0 : item.Index + 1;
            return next < Items.Count ? Items[next] as OLVListItem : null;
        }

        /// <summary>Sorts by the column; BeforeSorting handlers may change the order.</summary>
        public void Sort(OLVColumn column, SortOrder order)
        {
            BeforeSortingEventArgs args = new BeforeSortingEventArgs(column, order);
            BeforeSorting?.Invoke(this, args);
            PrimarySortColumn = column;
            PrimarySortOrder = args.SortOrder;
            BuildList();
            AfterSorting?.Invoke(this, new AfterSortingEventArgs(column));
        }

        public void Unsort()
        {
            PrimarySortColumn = null;
            BuildList();
        }

        protected virtual void SortRows(OLVColumn column, SortOrder order)
        {
            Func<object, object> key = model => column.GetValue(model);
            shown = (order == SortOrder.Descending ? shown.OrderByDescending(key, Comparer<object>.Default) : shown.OrderBy(key, Comparer<object>.Default)).ToList();
        }

        protected virtual void ApplyFiltering()
        {
            BuildList();
        }

        protected virtual object ModelAt(int index)
        {
            return index >= 0 && index < shown.Count ? shown[index] : null;
        }

        protected virtual int IndexOf(object model)
        {
            return shown.IndexOf(model);
        }

        /// <summary>The selected models, as last selected by the user or the program.</summary>
        protected List<object> Selection
        {
            get { return selection; }
        }

        protected void SelectModels(List<object> models)
        {
            SelectedIndices.Clear();
            foreach (int index in models.Select(IndexOf).Where(index => index >= 0))
                SelectedIndices.Add(index);
            selection = models;
        }

        private void FillItems(List<object> keep)
        {
            BeginUpdate();
            Items.Clear();
            Items.AddRange(shown.Select(MakeItem).ToArray());
            SelectModels(keep);
            EndUpdate();
        }

        /// <summary>A row for the model with one cell a shown column; FormatRow may then restyle it.</summary>
        protected OLVListItem MakeItem(object model)
        {
            OLVListItem item = new OLVListItem(model);
            for (int i = 0; i < Columns.Count; i++)
            {
                string text = model == null ? "" : ((OLVColumn)Columns[i]).GetStringValue(model);
                if (i == 0)
                    item.Text = text;
                else
                    item.SubItems.Add(text);
            }
            if (model == null)
                return item;
            ImageGetterDelegate imageGetter = Columns.Count > 0 ? ((OLVColumn)Columns[0]).ImageGetter : null;
            // Only an int index from the first shown column's ImageGetter is used; ObjectListView
            // also accepts an image key string or an Image.
            if (imageGetter != null && imageGetter(model) is int image)
                item.ImageIndex = image;
            FormatRow?.Invoke(this, new FormatRowEventArgs(model, item));
            return item;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            selection = SelectedObjects.Cast<object>().ToList();
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            OLVColumn column = GetColumn(e.Column);
            if (column == null || !column.Sortable)
                return;
            bool flip = column == PrimarySortColumn && PrimarySortOrder == SortOrder.Ascending;
            Sort(column, flip ? SortOrder.Descending : SortOrder.Ascending);
        }

        /// <summary>The row's model and the column under a point of the list.</summary>
        private void HitCell(Point point, out object model, out OLVColumn column, out int columnIndex, out string text)
        {
            ListViewHitTestInfo hit = HitTest(point);
            OLVListItem item = hit.Item as OLVListItem;
            model = item?.RowObject;
            columnIndex = item == null || hit.SubItem == null ? -1 : item.SubItems.IndexOf(hit.SubItem);
            column = columnIndex >= 0 ? GetColumn(columnIndex) : null;
            text = hit.SubItem?.Text ?? "";
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_CONTEXTMENU = 0x007B;
            if (m.Msg != WM_CONTEXTMENU)
            {
                base.WndProc(ref m);
                return;
            }
            // Only the menu that the CellRightClick handlers leave is shown, never ContextMenuStrip.
            Point point = PointToClient(Cursor.Position);
            HitCell(point, out object model, out OLVColumn column, out int columnIndex, out string text);
            CellRightClickEventArgs args = new CellRightClickEventArgs(model, column);
            CellRightClick?.Invoke(this, args);
            args.MenuStrip?.Show(this, point);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            pressed = e.Button == MouseButtons.Left ? e.Location : (Point?)null;
        }

        /// <summary>
        /// A left press and release on one cell raise CellClick, and ButtonClick too on a button cell
        /// with text. Mono raises no MouseClick on a list without FullRowSelect.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left || pressed == null)
                return;
            HitCell(pressed.Value, out object pressedModel, out _, out int pressedIndex, out _);
            pressed = null;
            HitCell(e.Location, out object model, out OLVColumn column, out int columnIndex, out string text);
            if (model != pressedModel || columnIndex != pressedIndex)
                return;
            CellClick?.Invoke(this, new CellClickEventArgs(model, column, columnIndex));
            if (column != null && column.IsButton && text != "")
                ButtonClick?.Invoke(this, new CellClickEventArgs(model, column, columnIndex));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (DragSource == null || pressed == null || e.Button != MouseButtons.Left)
                return;
            Size slack = SystemInformation.DragSize;
            if (Math.Abs(e.X - pressed.Value.X) <= slack.Width / 2 && Math.Abs(e.Y - pressed.Value.Y) <= slack.Height / 2)
                return;
            pressed = null;
            dragged = SelectedObjects.Cast<object>().ToList();
            if (dragged.Count > 0)
                DoDragDrop(new DataObject(dragged), DragDropEffects.Move);
            dragged = null;
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            e.Effect = DropSink != null && dragged != null ? DragDropEffects.Move : DragDropEffects.None;
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            e.Effect = DropSink != null && dragged != null ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>
        /// Moves the dragged rows before the row under the point, or after it from its lower half;
        /// the new order replaces any sort.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            if (DropSink == null || dragged == null)
                return;
            Point point = PointToClient(new Point(e.X, e.Y));
            OLVListItem target = GetItemAt(point.X, point.Y) as OLVListItem;
            ModelDropEventArgs args = new ModelDropEventArgs(target?.RowObject);
            ModelDropped?.Invoke(this, args);
            if (args.Effect == DragDropEffects.None)
                return;
            int index = target == null ? shown.Count : target.Index + (point.Y > target.Bounds.Top + target.Bounds.Height / 2 ? 1 : 0);
            List<object> moved = dragged;
            index -= shown.Take(index).Count(moved.Contains);
            shown.RemoveAll(moved.Contains);
            shown.InsertRange(index, moved);
            PrimarySortColumn = null;
            FillItems(moved);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>
    /// A list whose rows come from a data source, asked for each row as the list draws it.
    /// </summary>
    public class VirtualObjectListView : ObjectListView
    {
        private IVirtualListDataSource dataSource;

        public IVirtualListDataSource VirtualListDataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                BuildList();
            }
        }

        /// <summary>Takes the row count from the data source, sorted again by the current sort.</summary>
        public override void BuildList()
        {
            List<object> keep = Selection;
            if (PrimarySortColumn != null && dataSource != null)
                SortRows(PrimarySortColumn, PrimarySortOrder);
            // Cleared before the row count changes, so no selected index is left past the last row.
            SelectedIndices.Clear();
            VirtualListSize = dataSource == null ? 0 : dataSource.GetObjectCount();
            SelectModels(keep);
            Invalidate();
        }

        public override void RefreshObject(object model)
        {
            // Repaints the whole list rather than only the model's row as ObjectListView does;
            // each visible row is rebuilt from the data source when it is drawn again.
            Invalidate();
        }

        protected override void SortRows(OLVColumn column, SortOrder order)
        {
            dataSource.Sort(column, order);
        }

        protected override void ApplyFiltering()
        {
            (dataSource as IFilterableDataSource)?.ApplyFilters(UseFiltering ? ModelFilter : null, null);
            BuildList();
        }

        protected override object ModelAt(int index)
        {
            return dataSource == null ? null : dataSource.GetNthObject(index);
        }

        protected override int IndexOf(object model)
        {
            return dataSource == null ? -1 : dataSource.GetObjectIndex(model);
        }

        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            e.Item = MakeItem(ModelAt(e.ItemIndex));
        }
    }
}
