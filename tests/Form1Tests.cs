/*
 * Drives Form1 with xUnit. Each test gets a fresh, shown window; the test reaches the window's
 * private controls and fields by reflection and invokes protected On* methods to act as mouse, key
 * and header events. A cell click is sent as a mouse-down followed by a click, matching
 * ListViewEx's hit test on the recorded point. Port tests open a fixed device path, send a command
 * through the row's 发送 cell and pump messages until a reply text appears. File tests answer the
 * modal file dialog from a timer, because the button click blocks until the dialog closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ObbeTix.Tests
{
    // Form1 as Program.Main shows it; private controls are reached by name.
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test starts from a newly
        /// constructed form.
        /// </summary>
        private readonly Form1 form = new Form1();

        public Form1Tests()
        {
            // Showing the form and pumping once creates the handles, so that cell Bounds and hit
            // tests give real positions.
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Close();
        }

        private T Get<T>(string name)
        {
            // A misspelled field name makes GetField return null, and the call then throws instead
            // of returning a default.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private ListViewEx List { get { return Get<ListViewEx>("listViewEx1"); } }
        private TextBox Editor { get { return Get<TextBox>("textBoxComment"); } }
        private TextBox Output { get { return Get<TextBox>("textBox_OutPutData"); } }
        /// <summary>
        /// com_port is a static field, so it is read with a null target and is shared by every
        /// Form1 instance.
        /// </summary>
        private static System.IO.Ports.SerialPort Port { get { return (System.IO.Ports.SerialPort)typeof(Form1).GetField("com_port", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); } }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // Invokes a protected one-argument handler by name, so the control reacts as if
            // Windows had sent the event.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        // a click on a cell as the list gets it: the mouse goes down there, then Click
        private void ClickCell(int row, int column, string click = "OnClick")
        {
            // Aiming 2 pixels inside the cell's top-left corner keeps the hit test off the cell's
            // border.
            Rectangle cell = List.Items[row].SubItems[column].Bounds;
            Raise(List, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0));
            Raise(List, click, EventArgs.Empty);
        }

        private void Key(Keys key)
        {
            Raise(Editor, "OnKeyDown", new KeyEventArgs(key));
        }

        private void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        private string LastStatus
        {
            get { ListBox status = Get<ListBox>("listBox_Status"); return (string)status.Items[status.Items.Count - 1]; }
        }

        // the device stand-in's port (stubs/device.sh)
        private void OpenPort()
        {
            Get<ComboBox>("comboBox_Port").SelectedItem = "/dev/ttyS9";
            Click("button_OpenClosePort");
        }

        // a click on the row's 发送 cell (then, if asked, the row is deselected); returns the reply shown in 输出数据
        private string Send(int row, string command, bool deselect = false)
        {
            // Column 2 holds the command, column 5 the reply cell and column 4 the 发送 cell. The
            // reply cell and the output box are emptied first, so any text that appears is a new
            // reply.
            List.Items[row].SubItems[2].Text = command;
            List.Items[row].SubItems[5].Text = Output.Text = "";
            List.Items[row].Selected = true;
            ClickCell(row, 4);
            // Deselecting after the click lets a test check a reply that arrives while no row is
            // selected.
            List.Items[row].Selected = !deselect;
            // Polls at most 100 times 20 ms, about two seconds, and pumps messages so that UI
            // updates can land. It returns "" when no reply shows up.
            for (int i = 0; i < 100 && Output.Text == ""; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return Output.Text;
        }

        // answers the next file dialog (Mono's own form): the file name, then its accept button
        private void Answer(string path)
        {
            // A WinForms timer ticks inside the modal dialog's own message loop, which is the only
            // way to reach the dialog while PerformClick waits on it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    if (dialog == form)
                        continue;
                    // Stops at the first form other than the test window, so each Answer handles
                    // exactly one dialog.
                    timer.Stop();
                    // Only a drop-down style combo box is taken as the file-name field; the
                    // dialog's other controls are left alone.
                    foreach (Control c in dialog.Controls)
                        if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                            c.Text = path;
                    ((Button)dialog.AcceptButton).PerformClick();
                    break;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Example: SetCells(0, 1, "a", "b") writes "a" to column 1 and "b" to column 2 of row 0.
        /// </summary>
        private void SetCells(int row, int column, params string[] texts)
        {
            for (int i = 0; i < texts.Length; i++)
                List.Items[row].SubItems[column + i].Text = texts[i];
        }

        private System.Collections.Generic.IEnumerable<string> Names()
        {
            // Column 1 holds each step's name.
            return List.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text);
        }

        private static string TempFile()
        {
            // A new GUID per call keeps the files of different tests apart.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
        }

        [Fact]
        public void StartShowsStepsAndPortSettings()
        {
            Assert.Equal("示例公司　调试助手V1.0", form.Text);
            // 300 steps in 7 columns, the 4th of which shows the 发送 text in every row up to the
            // last.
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
            // Column 2 opens the editor; Enter writes the text back and hides the editor.
            ClickCell(4, 2);
            Assert.True(Editor.Visible);
            Editor.Text = "01 02 03";
            Key(Keys.Enter);
            Assert.False(Editor.Visible);
            Assert.Equal("01 02 03", List.Items[4].SubItems[2].Text);

            // Reopening shows the stored text; Escape then discards the typed text.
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
            // Tab stores 读卡 in column 1 and reopens the editor on column 2, so the editor stays
            // visible.
            Key(Keys.Tab);
            Assert.Equal("读卡", List.Items[0].SubItems[1].Text);
            Assert.True(Editor.Visible);
            Editor.Text = "AA";
            // a click on the scroll bar's down arrow
            ScrollBar bar = (ScrollBar)typeof(ListView).GetProperty("UIAVScrollBar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(List);
            MouseEventArgs arrow = new MouseEventArgs(MouseButtons.Left, 1, bar.Width / 2, bar.Height - 2, 0);
            Raise(bar, "OnMouseDown", arrow);
            Raise(bar, "OnMouseUp", arrow);
            // The scroll accepted the open edit, so AA landed in row 0's command cell.
            Assert.Equal("AA", List.Items[0].SubItems[2].Text);
        }

        [Fact]
        public void DoubleClickActivationNeedsADoubleClick()
        {
            List.DoubleClickActivation = true;
            // With DoubleClickActivation set, a single click opens nothing.
            ClickCell(1, 1);
            Assert.False(Editor.Visible);
            ClickCell(1, 1, "OnDoubleClick");
            Assert.True(Editor.Visible);
        }

        [Fact]
        public void HeaderClickSortsAndSecondClickReverses()
        {
            // All other names are empty and sort first, so ascending order puts a, b, c in the
            // last three of 300 rows and descending order puts c, b, a first.
            SetCells(7, 1, "b");
            SetCells(3, 1, "a");
            SetCells(5, 1, "c");
            Raise(List, "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "a", "b", "c" }, Names().Skip(297));
            Raise(List, "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "c", "b", "a" }, Names().Take(3));
        }

        [Fact]
        public void OpenAndCloseThePort()
        {
            // Stop-bit entry 3 is expected to map to StopBits.Two; the baud rate is typed rather
            // than picked.
            Get<ComboBox>("comboBox_StopBit").SelectedIndex = 3;
            Get<ComboBox>("comboBox_Baud").Text = "230400";
            OpenPort();
            Assert.Equal("状态：打开串口/dev/ttyS9成功！", LastStatus);
            Assert.Equal(System.IO.Ports.StopBits.Two, Port.StopBits);
            Assert.Equal(230400, Port.BaudRate);
            Assert.Equal("打开", Get<Label>("label_PortStatus").Text);
            Assert.Equal("关闭串口", Get<Button>("button_OpenClosePort").Text);
            Assert.False(Get<ComboBox>("comboBox_Baud").Enabled);
            // The reader thread is captured while the port is open, so the test can wait on it
            // after closing; Join(1000) requires it to end within a second.
            Thread reader = Get<Thread>("_readThread");
            Click("button_OpenClosePort");
            Assert.Equal("状态：关闭串口/dev/ttyS9成功！", LastStatus);
            Assert.Equal("关闭", Get<Label>("label_PortStatus").Text);
            Assert.True(Get<ComboBox>("comboBox_Baud").Enabled);
            Assert.True(reader.Join(1000));
        }

        [Fact]
        public void PortErrors()
        {
            ComboBox port = Get<ComboBox>("comboBox_Port");
            // An empty port list gives the "no port" message; a path with no device behind it
            // gives the "in use" message, and the label stays 关闭.
            port.Items.Clear();
            Click("button_OpenClosePort");
            Assert.Equal("状态：没有可用的串口！", LastStatus);
            port.SelectedIndex = port.Items.Add("/dev/obbetix-none");
            Click("button_OpenClosePort");
            Assert.Equal("状态：串口/dev/obbetix-none可能被其它程序占用！", LastStatus);
            Assert.Equal("关闭", Get<Label>("label_PortStatus").Text);
        }

        [Fact]
        public void SendWritesCommandAndCheckByteAndShowsTheReply()
        {
            OpenPort();
            // The expected reply is 55, the command bytes, then the check byte, which is also
            // shown in column 3. Moving the check start to entry 1 changes that byte from 00 to 01
            // for the same command.
            Assert.Equal("5501020300", Send(0, "01 02 03"));
            Assert.Equal("00", List.Items[0].SubItems[3].Text);
            Assert.Equal("5501020300", List.Items[0].SubItems[5].Text);
            Assert.EndsWith("ms", List.Items[0].SubItems[6].Text);
            Get<ComboBox>("comboBox_CheckBeginBit").SelectedIndex = 1;
            Assert.Equal("5501020301", Send(0, "010203"));
            Assert.Equal("01", List.Items[0].SubItems[3].Text);
            Assert.Equal("552B4142C3C0", Send(0, "2B 41 42 C3"));
            // A 100-byte command of 01 checks that long commands arrive whole.
            string bytes = string.Concat(Enumerable.Repeat("01", 100));
            Assert.Equal("55" + bytes + "01", Send(0, bytes));
            // a reply that comes while no row is selected shows in 输出数据 alone
            Assert.Equal("550404", Send(0, "04", true));
            Assert.Equal("", List.Items[0].SubItems[5].Text);
        }

        [Fact]
        public void ACommandWithoutAWholeByteIsNotSent()
        {
            OpenPort();
            // A single hex digit and a non-hex digit are both refused: nothing is sent, and the
            // check cell stays empty.
            Assert.Equal("", Send(0, "0"));
            Assert.Equal("状态：请输入有效命令！", LastStatus);
            Assert.Equal("", List.Items[0].SubItems[3].Text);
            Get<ListBox>("listBox_Status").Items.Clear();
            Assert.Equal("", Send(0, "0G"));
            Assert.Equal("状态：请输入有效命令！", LastStatus);
            // a click on 发送 with no row selected
            List.Items[0].Selected = false;
            ClickCell(0, 4);
            // Only the one message from the "0G" attempt is present, so a click with no selected
            // row adds no status line.
            Assert.Single(Get<ListBox>("listBox_Status").Items);
        }

        [Fact]
        public void ClosingTheWindowClosesThePortAndEndsTheReader()
        {
            OpenPort();
            Thread reader = Get<Thread>("_readThread");
            // Closing the window directly must close the port and let the reader thread end.
            form.Close();
            Assert.True(reader.Join(1000));
            Assert.False(Port.IsOpen);
        }

        [Fact]
        public void CommandFileIsSavedAndOpenedBack()
        {
            // Row 0 gets name, command and check, and row 299 only a command.
            SetCells(0, 1, "读卡", "01 02 03", "00");
            SetCells(299, 2, "AA");
            string path = TempFile();
            Answer(path);
            Click("button_SaveCMDFile");
            // GB2312, as the file that 打开命令文件 reads
            string[] lines = System.Text.Encoding.GetEncoding("GB2312").GetString(File.ReadAllBytes(path)).Split(new[] { "\r\n" }, StringSplitOptions.None);
            // 300 rows times 3 quoted lines gives 900, with no line break after the last line.
            Assert.Equal(900, lines.Length);
            // Row 0's three fields come first, then row 1's empty name as "".
            Assert.Equal(new[] { "\"读卡\"", "\"01 02 03\"", "\"00\"", "\"\"" }, lines.Take(4));

            Click("button_EmptyCMD");
            Assert.Equal("状态：清空命令成功！", LastStatus);
            // 清空命令 empties the name, command and check columns.
            Assert.Equal("", List.Items[0].SubItems[1].Text + List.Items[0].SubItems[2].Text + List.Items[0].SubItems[3].Text);
            Answer(path);
            Click("button_OpenCMDFile");
            Assert.Equal("状态：打开命令文件" + path + "成功！", LastStatus);
            Assert.Equal("读卡", List.Items[0].SubItems[1].Text);
            Assert.Equal("01 02 03", List.Items[0].SubItems[2].Text);
            Assert.Equal("00", List.Items[0].SubItems[3].Text);
            Assert.Equal("AA", List.Items[299].SubItems[2].Text);

            // blank lines between the quoted lines do not shift the steps
            File.WriteAllText(path, "\"写卡\"\r\n\r\n\"0A\"\r\n\"0A\"\r\n\r\n\"x\"", System.Text.Encoding.GetEncoding("GB2312"));
            Answer(path);
            Click("button_OpenCMDFile");
            // The six lines 写卡, blank, 0A, 0A, blank, x become row 0's name, command and check,
            // then row 1's name x.
            Assert.Equal("写卡", List.Items[0].SubItems[1].Text);
            Assert.Equal("0A", List.Items[0].SubItems[3].Text);
            Assert.Equal("x", List.Items[1].SubItems[1].Text);
        }

        [Fact]
        public void ResultsFileHasSixLinesAStep()
        {
            SetCells(1, 1, "读卡", "01 02 03", "00", "发送", "5501020300", "12ms");
            string path = TempFile();
            Answer(path);
            Click("button_SaveOutputFile");
            string[] lines = File.ReadAllLines(path);
            Assert.Equal(1800, lines.Length);
            Assert.Equal(new[] { "\"命令名称：读卡\"", "\"命令（没有校验位）：01 02 03\"", "\"校验位：00\"", "\"输出：5501020300\"", "\"总耗时：12ms\"", "\"---------------------------------------------------\"" }, lines.Skip(6).Take(6));
        }

        [Fact]
        public void ClearRepliesAndStatus()
        {
            SetCells(2, 2, "01");
            SetCells(2, 5, "5501", "3ms");
            Get<TextBox>("textBox_OutPutData").Text = "5501";
            Click("button_EmptyOutputData");
            Assert.Equal("状态：清空输出成功！", LastStatus);
            // 清空输出 empties the reply column, the time column and the output box, but keeps the
            // command in column 2.
            Assert.Equal("", List.Items[2].SubItems[5].Text + List.Items[2].SubItems[6].Text + Get<TextBox>("textBox_OutPutData").Text);
            Assert.Equal("01", List.Items[2].SubItems[2].Text);
            Click("button_EmptyStatus");
            Assert.Empty(Get<ListBox>("listBox_Status").Items);
        }
    }
}
