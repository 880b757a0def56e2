// Stand-in for the ObjectListView library (namespace Paravit): a details ListView with one row per object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Paravit
{
    public delegate object ImageGetterDelegate(object rowObject);

    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
        public ImageGetterDelegate ImageGetter { get; set; }
        public int ButtonMaxWidth { get; set; }
        public bool Groupable { get; set; } = true;
        public bool HeaderCheckBoxUpdatesRowCheckBoxes { get; set; } = true;
        public Color HeaderForeColor { get; set; }
        public bool FillsFreeSpace { get; set; }

        public string GetStringValue(object row)
        {
            object value = ObjectListView.GetAspect(row, AspectName);
            return value == null ? "" : value.ToString();
        }

        public object GetImage(object row)
        {
            return ImageGetter != null ? ImageGetter(row) : (string.IsNullOrEmpty(ImageKey) ? null : ImageKey);
        }
    }

    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject) { RowObject = rowObject; }
        public object RowObject { get; set; }
    }

    public class ObjectListView : ListView, ISupportInitialize
    {
        public ObjectListView()
        {
            View = View.Details;
            OwnerDraw = true;
        }

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public string CheckedAspectName { get; set; }
        public bool CellEditUseWholeCell { get; set; }
        public bool HeaderUsesThemes { get; set; }
        public bool HeaderWordWrap { get; set; }
        public Color HighlightBackgroundColor { get; set; }
        public Color HighlightForegroundColor { get; set; }
        public bool IncludeColumnHeadersInCopy { get; set; }
        public bool ShowImagesOnSubItems { get; set; }
        public bool UseSubItemCheckBoxes { get; set; }
        // Rows are real items here; the virtual mode flag is kept but not passed on.
        public new bool VirtualMode { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Reads one public property by its exact name through reflection and gives null when the
        /// property is missing. ObjectListView resolves aspect names through its Munger, which also
        /// follows dotted paths to a property of a property; a dotted name gives null here.
        /// </summary>
        internal static object GetAspect(object row, string name)
        {
            if (row == null || string.IsNullOrEmpty(name)) return null;
            PropertyInfo p = row.GetType().GetProperty(name);
            return p == null ? null : p.GetValue(row, null);
        }

        public IEnumerable Objects
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (OLVListItem item in Items) list.Add(item.RowObject);
                return list;
            }
            set { SetObjects(value); }
        }

        public void SetObjects(IEnumerable objects)
        {
            BeginUpdate();
            Items.Clear();
            AddObjects(objects);
            EndUpdate();
        }

        public void AddObjects(IEnumerable objects)
        {
            if (objects == null) return;
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (object row in objects) items.Add(MakeItem(row));
            Items.AddRange(items.ToArray());
        }

        public void ClearObjects()
        {
            Items.Clear();
        }

        private OLVListItem MakeItem(object row)
        {
            OLVListItem item = new OLVListItem(row);
            for (int i = 0; i < Columns.Count; i++)
            {
                OLVColumn col = Columns[i] as OLVColumn;
                string text = col == null ? "" : col.GetStringValue(row);
                object image = col == null ? null : col.GetImage(row);
                if (i == 0)
                {
                    item.Text = text;
                    if (image is string) item.ImageKey = (string)image;
                    else if (image is int) item.ImageIndex = (int)image;
                }
                else
                {
                    item.SubItems.Add(text).Tag = image;
                }
            }
            object check = GetAspect(row, CheckedAspectName);
            if (check is bool) item.Checked = (bool)check;
            return item;
        }

        public OLVListItem ModelToItem(object row)
        {
            foreach (OLVListItem item in Items)
                if (Equals(item.RowObject, row)) return item;
            return null;
        }

        public OLVListItem SelectedItem
        {
            get { return SelectedItems.Count > 0 ? SelectedItems[0] as OLVListItem : null; }
            set
            {
                foreach (ListViewItem item in Items)
                    if (item.Selected != (item == value)) item.Selected = item == value;
                if (value != null) { value.Focused = true; value.EnsureVisible(); }
            }
        }

        public int SelectedIndex
        {
            get { return SelectedIndices.Count > 0 ? SelectedIndices[0] : -1; }
            set { SelectedItem = value >= 0 && value < Items.Count ? (OLVListItem)Items[value] : null; }
        }

        public object SelectedObject
        {
            get { OLVListItem item = SelectedItem; return item == null ? null : item.RowObject; }
            set { SelectedItem = ModelToItem(value); }
        }

        public IList SelectedObjects
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (OLVListItem item in SelectedItems) list.Add(item.RowObject);
                return list;
            }
        }

        public IList CheckedObjects
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (OLVListItem item in CheckedItems) list.Add(item.RowObject);
                return list;
            }
        }

        public void UncheckObjects(IEnumerable objects)
        {
            foreach (object row in objects)
            {
                OLVListItem item = ModelToItem(row);
                if (item != null && item.Checked) item.Checked = false;
            }
        }

        protected override void OnItemChecked(ItemCheckedEventArgs e)
        {
            OLVListItem item = e.Item as OLVListItem;
            PropertyInfo p = item == null || item.RowObject == null || string.IsNullOrEmpty(CheckedAspectName) ? null : item.RowObject.GetType().GetProperty(CheckedAspectName);
            if (p != null && p.PropertyType == typeof(bool) && p.CanWrite) p.SetValue(item.RowObject, item.Checked, null);
            base.OnItemChecked(e);
        }

        public static ArrayList EnumerableToArray(IEnumerable collection, bool alwaysCreate)
        {
            ArrayList list = collection as ArrayList;
            if (list != null && !alwaysCreate) return list;
            list = new ArrayList();
            if (collection != null) foreach (object o in collection) list.Add(o);
            return list;
        }

        // Cells of later columns may carry an image, which a plain ListView cannot show: draw those.
        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e) { e.DrawDefault = true; }
        protected override void OnDrawItem(DrawListViewItemEventArgs e) { e.DrawDefault = View != View.Details; }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            Image image = e.ColumnIndex == 0 ? null : FindImage(e.SubItem.Tag);
            if (image == null) { e.DrawDefault = true; return; }
            bool selected = e.Item.Selected && (Focused || !HideSelection);
            using (Brush back = new SolidBrush(selected ? SystemColors.Highlight : e.Item.BackColor)) e.Graphics.FillRectangle(back, e.Bounds);
            e.Graphics.DrawImage(image, e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - image.Height) / 2, image.Width, image.Height);
            Rectangle r = new Rectangle(e.Bounds.X + image.Width + 4, e.Bounds.Y, Math.Max(0, e.Bounds.Width - image.Width - 4), e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, Font, r, selected ? SystemColors.HighlightText : e.Item.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        private Image FindImage(object key)
        {
            ImageList images = SmallImageList;
            if (images == null) return null;
            if (key is string && images.Images.ContainsKey((string)key)) return images.Images[(string)key];
            if (key is int && (int)key >= 0 && (int)key < images.Images.Count) return images.Images[(int)key];
            return null;
        }
    }

    /// <summary>
    /// Adds nothing to its base here, so rows are ordinary ListView items. In ObjectListView this
    /// class is a virtual list backed by its own data source.
    /// </summary>
    public class FastObjectListView : ObjectListView
    {
    }
}
