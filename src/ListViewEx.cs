/*
 * Extends the WinForms ListView so that a caller-supplied control can be laid over a cell to edit
 * its text, and so that clicking a column header sorts the rows by that column's text. A
 * mouse-down records the point. A click, or a double click when DoubleClickActivation is set,
 * hit-tests that point and raises SubItemClicked with the row and column index; the handler
 * decides whether to call StartEditing with an editor control. EndEditing unhooks the editor,
 * raises SubItemEndEditing so the new text can be changed or refused, then writes it to the cell.
 * The nested message watcher raises Scroll after scroll-bar and wheel messages once it is attached
 * to a handle.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ObbeTix
{
    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);
    public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);

    /// <summary>
    /// 单元格事件参数：行和列
    /// </summary>
    public class SubItemEventArgs : EventArgs
    {
        /// <summary>
        /// SubItem is an index into item.SubItems, where index 0 is the item's own text.
        /// </summary>
        public SubItemEventArgs(ListViewItem item, int subItem)
        {
            Item = item;
            SubItem = subItem;
        }
        public ListViewItem Item { get; private set; }
        public int SubItem { get; private set; }
    }

    /// <summary>
    /// 结束编辑事件参数：新文本，Cancel为true时不写入单元格
    /// </summary>
    public class SubItemEndEditingEventArgs : SubItemEventArgs
    {
        /// <summary>
        /// DisplayText starts as the editor's text. A handler may replace it or set Cancel, and
        /// EndEditing writes DisplayText to the cell only while Cancel stays false.
        /// </summary>
        public SubItemEndEditingEventArgs(ListViewItem item, int subItem, string displayText)
            : base(item, subItem)
        {
            DisplayText = displayText;
        }
        public string DisplayText { get; set; }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// 可在单元格中编辑、点击列头排序的ListView
    /// </summary>
    public partial class ListViewEx : ListView
    {
        /// <summary>
        /// Created in the constructor; it watches this control's window messages to raise Scroll.
        /// </summary>
        private SubclassHandler subclassHandler;
        private ToolTip headerToolTip = new ToolTip();
        /// <summary>
        /// Click and DoubleClick carry no coordinates, so the point from the latest mouse-down is
        /// what ClickSubItem hit-tests.
        /// </summary>
        private Point _clickPoint;//最后一次点击的位置
        /// <summary>
        /// Non-null only while an edit is open. EndEditing clears it before anything else, so a
        /// second call returns at once.
        /// </summary>
        private Control _editor;//正在编辑的控件
        /// <summary>
        /// Cell of the open edit; these two fields are not cleared when the edit ends.
        /// </summary>
        private ListViewItem _editItem;
        private int _editSubItem;
        /// <summary>
        /// -1 matches no column, so the first header click on any column sorts ascending.
        /// </summary>
        private int _sortColumn = -1;
        private bool _sortDescending;

        /// <summary>
        /// Raised by SubclassHandler with EndScroll and value 0 for every scroll or wheel message,
        /// so handlers learn only that scrolling happened.
        /// </summary>
        public event ScrollEventHandler Scroll;
        public event SubItemEventHandler SubItemClicked;
        public event SubItemEndEditingEventHandler SubItemEndEditing;

        public ListViewEx()
        {
            subclassHandler = new SubclassHandler(this);
            InitializeComponent();
        }

        /// <summary>
        /// 为true时双击单元格激活编辑，否则单击
        /// </summary>
        public bool DoubleClickActivation { get; set; }

        //***********************************************************//
        // Name:       StartEditing(Control editor, ListViewItem item, int subItem)
        // Purpose:    把编辑控件放到单元格上，开始编辑
        //***********************************************************//
        public void StartEditing(Control editor, ListViewItem item, int subItem)
        {
            // Accepts and closes any open edit first, so only one editor has its handlers attached
            // at a time.
            EndEditing(true);
            // Cell bounds are in this list's client coordinates. Going through screen coordinates
            // lets the editor live in any parent, so editor.Parent must not be null.
            Rectangle cell = RectangleToScreen(item.SubItems[subItem].Bounds);
            editor.Bounds = editor.Parent.RectangleToClient(cell);
            editor.Text = item.SubItems[subItem].Text;
            // Handlers are attached for each edit and removed in EndEditing, so a control reused
            // for many cells never receives them twice.
            editor.PreviewKeyDown += Editor_PreviewKeyDown;
            editor.KeyDown += Editor_KeyDown;
            editor.Leave += Editor_Leave;
            _editor = editor;
            _editItem = item;
            _editSubItem = subItem;
            editor.Visible = true;
            editor.BringToFront();
            // Focus routes keys to Editor_KeyDown, and moving focus away later raises Leave, which
            // accepts the edit.
            editor.Focus();
        }

        //***********************************************************//
        // Name:       EndEditing(bool acceptChanges)
        // Purpose:    结束编辑，acceptChanges为true时写入单元格
        //***********************************************************//
        public void EndEditing(bool acceptChanges)
        {
            // Nothing is open, which is the usual case for StartEditing's first call and for a
            // scroll with no edit.
            if (_editor == null)
                return;
            Control editor = _editor;
            // Cleared before the event is raised, so a handler that calls EndEditing or
            // StartEditing sees no open edit.
            _editor = null;
            editor.PreviewKeyDown -= Editor_PreviewKeyDown;
            editor.KeyDown -= Editor_KeyDown;
            editor.Leave -= Editor_Leave;
            if (acceptChanges)
            {
                // Example: editor text "01 02 03" gives DisplayText "01 02 03", which a handler
                // can rewrite before it is stored.
                SubItemEndEditingEventArgs e = new SubItemEndEditingEventArgs(_editItem, _editSubItem, editor.Text);
                if (SubItemEndEditing != null)
                    SubItemEndEditing(this, e);
                if (!e.Cancel)
                    _editItem.SubItems[_editSubItem].Text = e.DisplayText;
            }
            // The editor is hidden but not disposed; the caller keeps the control for later edits.
            editor.Visible = false;
        }

        /// <summary>
        /// Without this, Tab would move focus to the next control and never reach Editor_KeyDown.
        /// </summary>
        private void Editor_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
                e.IsInputKey = true;
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            // Copied before the switch so the Tab branch still knows the cell after EndEditing,
            // even if a SubItemClicked handler starts a new edit.
            ListViewItem item = _editItem;
            int subItem = _editSubItem;
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    EndEditing(true);
                    break;
                case Keys.Escape:
                    EndEditing(false);
                    break;
                case Keys.Tab://TAB键，编辑下一列
                    EndEditing(true);
                    // With 7 columns, Tab in column 5 offers column 6, while Tab in column 6 only
                    // ends the edit because 7 < 7 is false.
                    if (subItem + 1 < Columns.Count)
                        OnSubItemClicked(item, subItem + 1);
                    break;
                default:
                    // Other keys return before SuppressKeyPress, so ordinary typing still reaches
                    // the editor.
                    return;
            }
            //多行的编辑框不能写入回车
            e.SuppressKeyPress = true;
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            EndEditing(true);
        }

        private void OnSubItemClicked(ListViewItem item, int subItem)
        {
            if (SubItemClicked != null)
                SubItemClicked(this, new SubItemEventArgs(item, subItem));
        }

        //点击的单元格
        private void ClickSubItem()
        {
            // Clicks on blank space or outside any cell find no item and raise nothing. The column
            // is recovered with IndexOf on the hit subitem.
            ListViewHitTestInfo info = HitTest(_clickPoint);
            if (info.Item != null && info.SubItem != null)
                OnSubItemClicked(info.Item, info.Item.SubItems.IndexOf(info.SubItem));
        }

        //点击列头排序，再次点击反向排序
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            // Same column as last time flips the direction, while a different column starts
            // ascending. Example: column 1 gives ascending, column 1 again descending, then column
            // 2 ascending.
            _sortDescending = e.Column == _sortColumn && !_sortDescending;
            _sortColumn = e.Column;
            // Assigning a new sorter makes the ListView sort at once.
            ListViewItemSorter = new ColumnSorter(e.Column, _sortDescending);
            base.OnColumnClick(e);
        }

        private void ListViewEx_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void ListViewEx_MouseLeave(object sender, EventArgs e)
        {
        }

        private void ListViewEx_ItemDrag(object sender, ItemDragEventArgs e)
        {
        }

        private void ListViewEx_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ListViewEx_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void ListViewEx_Scroll(object sender, ScrollEventArgs e)
        {
            // The open edit is accepted on scroll so that the editor does not stay put while its
            // cell moves away.
            EndEditing(true);
        }

        private void ListViewEx_DoubleClick(object sender, EventArgs e)
        {
            // A double click only opens a cell when DoubleClickActivation is set; ListViewEx_Click
            // covers the other case, so a cell is opened by exactly one of the two.
            if (DoubleClickActivation)
                ClickSubItem();
        }

        private void ListViewEx_MouseDown(object sender, MouseEventArgs e)
        {
            _clickPoint = e.Location;
        }

        private void ListViewEx_Click(object sender, EventArgs e)
        {
            if (!DoubleClickActivation)
                ClickSubItem();
        }

        /// <summary>
        /// 按列文本比较两行
        /// </summary>
        private class ColumnSorter : IComparer
        {
            private int _column;
            private bool _descending;

            public ColumnSorter(int column, bool descending)
            {
                _column = column;
                _descending = descending;
            }

            public int Compare(object x, object y)
            {
                // string.Compare is culture-aware text order, so "10" sorts before "9". Both rows
                // need a subitem at _column.
                int n = string.Compare(((ListViewItem)x).SubItems[_column].Text, ((ListViewItem)y).SubItems[_column].Text);
                // Negating the result reverses the order without a second comparer.
                return _descending ? -n : n;
            }
        }

        /// <summary>
        /// 监视控件的窗口消息，列表滚动时引发ListViewEx的Scroll
        /// </summary>
        private class SubclassHandler : NativeWindow
        {
            private const int WM_HSCROLL = 0x114;
            private const int WM_VSCROLL = 0x115;
            private const int WM_MOUSEWHEEL = 0x20A;
            private ListViewEx _owner;

            public SubclassHandler(ListViewEx owner)
            {
                _owner = owner;
            }

            public Control Control
            {
                // Attaches on HandleCreated rather than immediately, so messages are seen even
                // when the handle is created later or created again.
                set { value.HandleCreated += delegate { AssignHandle(value.Handle); }; }
            }

            protected override void WndProc(ref Message m)
            {
                // The list handles the message first, so Scroll handlers see the list already
                // scrolled.
                base.WndProc(ref m);
                if ((m.Msg == WM_HSCROLL || m.Msg == WM_VSCROLL || m.Msg == WM_MOUSEWHEEL) && _owner.Scroll != null)
                    _owner.Scroll(_owner, new ScrollEventArgs(ScrollEventType.EndScroll, 0));
            }
        }
    }
}
