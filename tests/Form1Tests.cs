using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ObbeTix.Tests
{
    // Form1 as Program.Main shows it; private controls are reached by name.
    public class Form1Tests : IDisposable
    {
        private readonly Form1 form = new Form1();

        public Form1Tests()
        {
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Close();
        }

        private T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private ListViewEx List { get { return Get<ListViewEx>("listViewEx1"); } }
        private TextBox Editor { get { return Get<TextBox>("textBoxComment"); } }

        private static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        // a click on a cell as the list gets it: the mouse goes down there, then Click
        private void ClickCell(int row, int column, string click = "OnClick")
        {
            Rectangle cell = List.Items[row].SubItems[column].Bounds;
            Raise(List, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0));
            Raise(List, click, EventArgs.Empty);
        }

        private void Key(Keys key)
        {
            Raise(Editor, "OnKeyDown", new KeyEventArgs(key));
        }

        [Fact]
        public void StartShowsStepsAndPortSettings()
        {
            Assert.Equal("示例公司　调试助手V1.0", form.Text);
            Assert.Equal(300, List.Items.Count);
            Assert.Equal(7, List.Columns.Count);
            Assert.Equal("发送", List.Items[299].SubItems[4].Text);
            Assert.Equal("9600", Get<ComboBox>("comboBox_Baud").Text);
            Assert.Equal("NONE", Get<ComboBox>("comboBox_Check").Text);
            Assert.Equal(3, Get<ComboBox>("comboBox_Data").Items.Count);
            Assert.Equal(6, Get<ComboBox>("comboBox_CheckBeginBit").Items.Count);
        }

        [Fact]
        public void ClickOnCommandCellEditsItInPlace()
        {
            ClickCell(4, 2);
            Assert.True(Editor.Visible);
            Editor.Text = "01 02 03";
            Key(Keys.Enter);
            Assert.False(Editor.Visible);
            Assert.Equal("01 02 03", List.Items[4].SubItems[2].Text);

            ClickCell(4, 2);
            Assert.Equal("01 02 03", Editor.Text);
            Editor.Text = "dropped";
            Key(Keys.Escape);
            Assert.Equal("01 02 03", List.Items[4].SubItems[2].Text);

            // only columns 1 and 2 are edited; 3 is not
            ClickCell(4, 3);
            Assert.False(Editor.Visible);
        }

        [Fact]
        public void TabKeepsTextAndGoesOnAndScrollEndsTheEdit()
        {
            ClickCell(0, 1);
            Editor.Text = "读卡";
            Key(Keys.Tab);
            Assert.Equal("读卡", List.Items[0].SubItems[1].Text);
            Assert.True(Editor.Visible);
            Editor.Text = "AA";
            // a click on the scroll bar's down arrow
            ScrollBar bar = (ScrollBar)typeof(ListView).GetProperty("UIAVScrollBar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(List);
            MouseEventArgs arrow = new MouseEventArgs(MouseButtons.Left, 1, bar.Width / 2, bar.Height - 2, 0);
            Raise(bar, "OnMouseDown", arrow);
            Raise(bar, "OnMouseUp", arrow);
            Assert.Equal("AA", List.Items[0].SubItems[2].Text);
        }

        [Fact]
        public void DoubleClickActivationNeedsADoubleClick()
        {
            List.DoubleClickActivation = true;
            ClickCell(1, 1);
            Assert.False(Editor.Visible);
            ClickCell(1, 1, "OnDoubleClick");
            Assert.True(Editor.Visible);
        }

        [Fact]
        public void HeaderClickSortsAndSecondClickReverses()
        {
            List.Items[7].SubItems[1].Text = "b";
            List.Items[3].SubItems[1].Text = "a";
            List.Items[5].SubItems[1].Text = "c";
            Raise(List, "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "a", "b", "c" }, new[] { List.Items[297].SubItems[1].Text, List.Items[298].SubItems[1].Text, List.Items[299].SubItems[1].Text });
            Raise(List, "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "c", "b", "a" }, new[] { List.Items[0].SubItems[1].Text, List.Items[1].SubItems[1].Text, List.Items[2].SubItems[1].Text });
        }
    }
}
