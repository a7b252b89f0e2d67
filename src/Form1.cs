/*
 * Drives a serial-port command tester: the user picks port settings, types hex commands into a
 * 300-row list view, and clicks a row's 发送 cell to send it. WritePort parses the selected row's
 * hex text, appends an XOR check byte that starts at the index chosen in comboBox_CheckBeginBit,
 * shows that byte in column 3 and writes everything to the shared static com_port. Opening the
 * port starts a ReadPort thread that collects replies as hex and stitches them into frames,
 * restarting on a chunk that is exactly 55. It hands each frame through SetText to the UI thread,
 * which fills the selected row's reply and elapsed-time columns. Command columns load from and
 * save to GB2312 files of three quoted lines per row, and results save six lines per row.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.IO;

namespace ObbeTix
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fixed number of list rows; Form1_Load creates this many, and the file, clear and save
        /// loops index rows 0 to nAllLine-1, so the list must hold at least this many items.
        /// </summary>
        private static int nAllLine = 300;
        /// <summary>
        /// Static, so every Form1 instance shares one port; the UI thread configures, writes to and
        /// closes it while the reader thread reads from it.
        /// </summary>
        protected static SerialPort com_port = new SerialPort();//实例化一个串口对象
        /// <summary>
        /// Created anew on each successful open to run ReadPort; it stops when _keepReading turns
        /// false or the port throws IOException or InvalidOperationException.
        /// </summary>
        private Thread _readThread = null;//读串口数据的线程
        /// <summary>
        /// Set true just before the reader thread starts; clearing it makes ReadPort's loop end
        /// once its current Read returns or times out.
        /// </summary>
        private bool _keepReading = false;//设定标志来控制是否继续读串口数据
        /// <summary>
        /// dBegTime is stamped right after a write and dEndTime when the reply is shown; SetText
        /// reports their difference.
        /// </summary>
        private DateTime dBegTime;
        private DateTime dEndTime;
        /// <summary>
        /// Hex text of the frame ReadPort is assembling; it carries across reads until the frame is
        /// shown and reset, or a lone 55 chunk restarts it.
        /// </summary>
        private string strReceive = string.Empty;
        private string[] strCMDLine = new string[nAllLine];
        /// <summary>
        /// Replaced by WritePort on each send with an array one longer than the command, the last
        /// slot holding the check byte.
        /// </summary>
        private byte[] byteCmd = new byte[100];

        /// <summary>
        /// Signature SetText uses to re-invoke itself on the UI thread.
        /// </summary>
        private delegate void SetTextCallback(string text);

        /// <summary>
        /// InitializeComponent must run first because InitializePortsItems fills combo boxes it
        /// creates; the list view events are hooked afterwards so sub-item clicks reach
        /// listViewEx1_SubItemClicked.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            InitializePortsItems();
            listViewEx1.SubItemClicked += new SubItemEventHandler(listViewEx1_SubItemClicked);
            listViewEx1.SubItemEndEditing += new SubItemEndEditingEventHandler(listViewEx1_SubItemEndEditing);
        }

        /// <summary>
        /// 双击ListView或在编辑器中TAB键，激活编辑
        /// </summary>
        private void checkBoxDoubleClickActivation_CheckedChanged(
            object sender, EventArgs e)
        {
            // Mirrors the checkbox into listViewEx1.DoubleClickActivation each time its checked
            // state changes.
            listViewEx1.DoubleClickActivation = checkBoxDoubleClickActivation.Checked;
        }

        /// <summary>
        /// Routes clicks by the column indexes set in Form1_Load: columns 1 (命令) and 2 (发送数据) open
        /// the editor at the same index in Editors, column 4 (发送按钮) sends, and other columns do
        /// nothing. The send uses the selected row, not e.Item.
        /// </summary>
        private void listViewEx1_SubItemClicked(
            object sender, SubItemEventArgs e)
        {
            string strSend;
            //必须，第1和2列可编辑
            if (e.SubItem == 1 || e.SubItem == 2)
                listViewEx1.StartEditing(Editors[e.SubItem], e.Item, e.SubItem);
            else if (e.SubItem == 4)
            {
                // A send is only attempted while the port is open and a row is selected. The command
                // text is read from column 2 of the selected row, and that row is also where the
                // check byte, reply and time are written later.
                if (com_port.IsOpen && listViewEx1.SelectedItems.Count > 0)//打开串口后才写数据
                {
                    strSend = listViewEx1.SelectedItems[0].SubItems[2].Text.Trim();
                    // A blank cell sends nothing and adds no status line.
                    if (strSend!=string.Empty)
                    {
                        WritePort(strSend);//写数据
                    }
                }
            }
        }
        //***********************************************************//
        // Name:       WritePort(string strSend)
        // Purpose:    写数据
        // Parameter:  写串口的数据
        // Remarks:    
        //***********************************************************//
        protected void WritePort(string strSend)
        {
            // i first counts the command bytes, then serves as the loop index, and ends as the
            // number of bytes to write, check byte included.
            int i;
            string stmp=string.Empty;
            byte bCheck=0;
            // Drops only space characters from the trimmed text; tabs or other separators stay and
            // make the hex parse fail. Example: "01 02 03" becomes "010203".
            for(int j=0;j<strSend.Trim().Length ;j++)
            {
                if (strSend.Trim()[j] != ' ')
                {
                    stmp += strSend.Trim()[j].ToString();
                }
            }
            // Counts whole hex pairs; an odd trailing digit is ignored, so "01020" gives 2 bytes.
            i = stmp.Length / 2;//0x01,0x02,0x03
            if (i <= 0)
            {
                listBox_Status.Items.Add("状态：请输入有效命令！");
            }
            else
            {
                String tmpStr ="";

                // byteCmd holds the command bytes and one more slot for the check byte. A pair that
                // is not hex ends the send with the same status as an empty command.
                byteCmd = new byte[i + 1];
                for (i = 0; i < stmp.Length / 2; i++)
                {
                    tmpStr = stmp.Substring(2 * i, 2);
                    // Each pair must be two hex digits; AllowHexSpecifier does not accept a "0x"
                    // prefix, so such a pair fails here and the method returns before anything is
                    // sent or column 3 changes.
                    if (!byte.TryParse(tmpStr, System.Globalization.NumberStyles.AllowHexSpecifier, null, out byteCmd[i]))//16进制转换
                    {
                        listBox_Status.Items.Add("状态：请输入有效命令！");
                        return;
                    }
                    // Every byte up to the start index overwrites bCheck and every later one is
                    // XORed in, so the check is the XOR of the bytes from that index onward.
                    // Example with 01 02 03: start 0 gives 01^02^03 = 00; start 1 gives 02^03 =
                    // 01. If the index is past the last byte, the check is just the last byte.
                    if (comboBox_CheckBeginBit.SelectedIndex >= i)
                    {
                        bCheck = byteCmd[i];
                    }
                    else
                    {
                        bCheck ^= byteCmd[i];
                    }
                }
                // After the loop i equals the byte count, so the check lands in the extra slot and
                // i++ makes i the total length to send.
                byteCmd[i] = bCheck;
                i++;
                // The check is shown in the selected row's 校验 column before the port state is
                // tested, so it updates even when the write does not happen.
                listViewEx1.SelectedItems[0].SubItems[3].Text = bCheck.ToString("X");

                // ToString("X") gives no leading zero; this pads one digit to two, so 0 shows as
                // "00" and 0x0A as "0A".
                if (listViewEx1.SelectedItems[0].SubItems[3].Text.Trim().Length == 1)
                {
                    if ("0" == listViewEx1.SelectedItems[0].SubItems[3].Text)
                    {
                        listViewEx1.SelectedItems[0].SubItems[3].Text = "00";
                    }
                    else
                    {
                        listViewEx1.SelectedItems[0].SubItems[3].Text = "0" + listViewEx1.SelectedItems[0].SubItems[3].Text.Trim();
                    }
                }
                    
                if (i > 0 && com_port.IsOpen)
                {
                    // Sends the command bytes followed by the check byte, i bytes in all.
                    com_port.Write(byteCmd, 0, i);
                    // Stamped after Write returns; SetText measures the reply time from here.
                    dBegTime = System.DateTime.Now;
                    listBox_Status.Items.Add("状态：写命令成功！");
                }
                else
                {
                    listBox_Status.Items.Add("状态：串口未打开或者已经关闭，写命令失败！");
                }
            }
        }

        /// <summary>
        /// Hooked in the constructor with an empty body, so ending an edit runs no extra code in
        /// this form.
        /// </summary>
        private void listViewEx1_SubItemEndEditing(
            object sender, SubItemEndEditingEventArgs e)
        {
        }
        public void AddData()
        {
        }
        //***********************************************************//
        // Name:       SetText(string text)
        // Purpose:    将返回的数据显示在指定区域
        // Parameter:  读串口的数据
        // Remarks:    
        //***********************************************************//
        // 下面的代码是显示读出的串口数据，因为DataReceived是一个单独的线程，
        // 而Textbox控件是创建在主线程里面的，所以直接读取会引起异常。
        private void SetText(string text)
        {
            //只有当调用线与创建线不在一个线程上时，才返回true；否则为false。
            //如果下面的代码为true，两个不能在同一条线操作，会出异常
            //比如Listview只能在创建线程处理，如果其他线程调用，系统会处理，不允许修改数据
            if (this.listViewEx1.InvokeRequired)
            {
                // ReadPort calls this from its own thread, so the call is re-posted on the UI
                // thread; Invoke blocks the reader until the UI has shown the text.
                SetTextCallback d = new SetTextCallback(SetText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                // The reply goes to whichever row is selected when it arrives, which need not be
                // the row that sent the command. With no row selected it shows in 输出数据 alone.
                if (listViewEx1.SelectedItems.Count == 0)
                {
                    textBox_OutPutData.Text = text;//返回数据
                    return;
                }
                // The chained assignment puts the same hex text in the output box and in column 5
                // (返回数据).
                textBox_OutPutData.Text = listViewEx1.SelectedItems[0].SubItems[5].Text = text;//返回数据 
                //time of exit
                dEndTime = System.DateTime.Now;
                TimeSpan ts = dEndTime - dBegTime;
                // The 50 ms subtracted matches the sleep ReadPort takes after each chunk. Example:
                // a reply shown 180 ms after the write reads "130ms"; TotalMilliseconds is a
                // double, so fractions can appear in the text.
                listViewEx1.SelectedItems[0].SubItems[6].Text =(ts.TotalMilliseconds-50).ToString()+"ms";//用时
                listBox_Status.Items.Add("状态：写命令成功！");
            }
        }
        // strEncode 字符串 
        // 把字符串转为16进制字串 
        // 每个字符 转为 两个字节 
        public static string Encode(string strEncode)
        {
            string strReturn = "";
            short je; //这个用来储存 每个十六进制字符的 acsii 
            char[] strArr; //用来储存字符串拆分后的单个字符 
            strArr = strEncode.ToCharArray();
            for (int i = 0; i < strArr.Length; i++)
            {
                // Each char becomes its code as at least two uppercase hex digits. ReadPort
                // decodes with ISO-8859-1, which maps each byte to a char of the same value 0 to
                // 255, so every byte yields exactly two digits: bytes 55 0A give "550A".
                je = (short)strArr[i];
                strReturn += je.ToString("X2");
            }
            // An empty input gives an empty string.
            return strReturn;
        }
        //***********************************************************//
        // Name:       ReadPort()
        // Purpose:    读数据
        // Parameter:  无
        // Remarks:    
        //***********************************************************//
        private void ReadPort()
        {
            string strTemp;
            // nPos counts non-empty reads within the current frame and strReceive holds the
            // frame's hex so far. A read whose whole hex is "55" starts a new frame, and a frame
            // is shown once its later chunks arrive, then cleared.
            int nPos = 0;
            strReceive = "";
            while (_keepReading)
            {
                if (com_port.IsOpen == true)
                {
                    // One Read returns whatever has arrived, up to ReadBufferSize bytes, so one
                    // reply can come in several chunks; the state machine below stitches them
                    // together.
                    byte[] buffer = new byte[com_port.ReadBufferSize + 1];//读一次数据
                    int nReadBufferSize = com_port.ReadBufferSize;
                    try
                    {
                        // Read waits at most ReadTimeout for data. The TimeoutException caught
                        // below goes round the loop, so the thread ends once _keepReading is false.
                        int bytesRead = com_port.Read(buffer, 0, nReadBufferSize);
                        // The bytes are decoded one char per byte and then re-encoded as hex by
                        // Encode, so the hex shows the raw bytes.
                        strTemp = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(buffer, 0, bytesRead);//编码
                        if (bytesRead != 0)
                        {
                            // Waits 50 ms after a chunk arrives; SetText subtracts this 50 from
                            // the reported time.
                            System.Threading.Thread.Sleep(50);//延时50ms
                            strTemp = Encode(strTemp);//转为16进制字符串    
                            nPos++;
                            // First chunk: a lone 55 becomes the start of the frame and nPos stays
                            // 1; any other chunk is kept and nPos jumps to 2, so the next chunk is
                            // handled as the third. Example: "AA01" then "02" shows "AA0102".
                            if (nPos == 1)//第一次接收
                            {
                                if (strTemp != "55")//没有接收到帧头
                                {
                                    strReceive += strTemp;
                                    nPos = 2;
                                }
                                else//接收到帧头
                                {
                                    strReceive = strTemp;
                                }
                            }
                            else if (nPos == 2)
                            {
                                // Reached only after a lone 55 chunk. Another chunk is appended
                                // and shown at once without resetting, and nPos stays 2 so the
                                // next chunk goes to the third-read case. Example: "55" then
                                // "0102" shows "550102".
                                if (strTemp != "55")//没有接收到帧头
                                {
                                    strReceive += strTemp;
                                    SetText(strReceive);
                                }
                                else//接收到帧头
                                {
                                    // A lone 55 at the second or third read drops the partial
                                    // frame and starts a new one.
                                    strReceive = strTemp;
                                    nPos = 1;
                                }
                            }
                            else if (nPos == 3)//接收到3次
                            {
                                // Third chunk: it is appended, the whole frame is shown, and the
                                // state resets for the next frame. Example: "55", "0102", "03"
                                // shows "550102" and then "55010203".
                                if (strTemp != "55")//没有接收到帧头
                                {
                                    strReceive += strTemp;
                                    SetText(strReceive);
                                    strReceive = "";
                                    nPos = 0;
                                }
                                else//接收到帧头
                                {
                                    strReceive = strTemp;
                                    nPos = 1;

                                }
                            }
                            else 
                            {
                                // Any other count clears the frame and its state.
                                nPos = 0;
                                strReceive = "";                            
                            } 
                        }
                    }
                    catch (IOException)//直接调用接口退出
                    {
                        // Returning ends the reader thread; the next successful open starts a new
                        // one.
                        return;
                    }
                    catch (InvalidOperationException)//串口或窗口已关闭，退出
                    {
                        return;
                    }
                    catch (TimeoutException)//超时，再读
                    {
                    }
                }
                else
                {
                    // While the port is closed but _keepReading stays true, the loop polls every 5
                    // ms instead of spinning.
                    TimeSpan waitTime = new TimeSpan(0, 0, 0, 0, 5);
                    Thread.Sleep(waitTime);
                }
            }
        }
        //***********************************************************//
        // Name:       button_OpenClosePort_Click(object sender, EventArgs e)
        // Purpose:    打开关闭串口函数
        // Parameter:  button_Open按钮的句柄
        // Remarks:    
        //***********************************************************//
        private void button_OpenClosePort_Click(object sender, EventArgs e)
        {
            // The button caption is the open or closed state: "打开串口" means the next click opens,
            // and it switches to "关闭串口" only after Open succeeds.
            if (button_OpenClosePort.Text == "打开串口")
            {
                // Closes a port left open before applying new settings, since SerialPort does not
                // allow changing PortName while it is open.
                if (com_port.IsOpen)
                {
                    com_port.Close();//关闭串口
                    label_PortStatus.Text = "关闭";
                }
                // GetPortNames found no port, or none is selected, so nothing is opened.
                if (comboBox_Port.SelectedItem == null)
                {
                    listBox_Status.Items.Add("状态：没有可用的串口！");
                    return;
                }
                com_port.BaudRate = GetBaudRate(comboBox_Baud.Text);//获取波特率
                com_port.PortName = comboBox_Port.SelectedItem.ToString();//获取端口
                com_port.DataBits = GetDataBits(comboBox_Data.Text);//获取数据位
                // Parity and stop bits are taken by SelectedIndex, so the combo item order must
                // match GetDataCheck and GetDataStop.
                com_port.Parity = GetDataCheck(comboBox_Check.SelectedIndex);//获取校验位
                com_port.StopBits = GetDataStop(comboBox_StopBit.SelectedIndex);//获取停止位
                // Read waits at most 100 ms, so ReadPort checks _keepReading at least that often;
                // the 200 ms wait on close depends on this.
                com_port.ReadTimeout = 100;//读超时100ms
                try
                {
                    com_port.Open();
                    if (com_port.IsOpen)
                    {
                        comboBox_Port.Enabled = false;
                        comboBox_Check.Enabled = false;
                        comboBox_Baud.Enabled = false;
                        comboBox_Data.Enabled = false;
                        comboBox_StopBit.Enabled = false;
                        button_OpenClosePort.Text = "关闭串口";
                        label_PortStatus.Text = "打开";
                        listBox_Status.Items.Add("状态：打开串口" + comboBox_Port.SelectedItem.ToString() + "成功！");
                        // The flag must be set before Start, or the new thread would leave its
                        // loop at once.
                        _keepReading = true;//标记已经启动
                        _readThread = new Thread(ReadPort);//开启监控端口线程
                        _readThread.Start();
                    }
                }
                catch
                {
                    // Any exception from Open, such as a busy or missing port, only adds a status
                    // line; the settings stay enabled and no reader starts.
                    listBox_Status.Items.Add("状态：串口" + comboBox_Port.SelectedItem.ToString() + "可能被其它程序占用！");
                }
            }
            else
            {
                // Clicking when the port is already closed changes nothing, the caption included.
                if (com_port.IsOpen)
                {
                    comboBox_Port.Enabled = true;
                    comboBox_Check.Enabled = true;
                    comboBox_Baud.Enabled = true;
                    comboBox_Data.Enabled = true;
                    comboBox_StopBit.Enabled = true;
                    button_OpenClosePort.Text = "打开串口";
                    label_PortStatus.Text = "关闭";
                    listBox_Status.Items.Add("状态：关闭串口" + comboBox_Port.SelectedItem.ToString() + "成功！");
                    // Clearing the flag first and waiting 200 ms, longer than ReadTimeout,
                    // lets the reader loop see it and end before Close.
                    _keepReading = false;
                    Thread.Sleep(200);
                    com_port.Close();//关闭串口
                }
            }
        }
        //***********************************************************//
        // Name:       void InitializePortsItems()
        // Purpose:    初始化所有控件
        // Parameter:  无
        // Remarks:    
        //***********************************************************//
        private void InitializePortsItems()         
        {
            // Fills every settings combo; the item order is an index contract with GetDataCheck,
            // GetDataStop and WritePort's check start.
            if (comboBox_Port.Items.Count > 0)
                comboBox_Port.Items.Clear();
            // With no ports found the combo stays empty with no selection, which the open handler
            // reports.
            String[] list = SerialPort.GetPortNames();
            foreach (object value in list)
            {
                comboBox_Port.Items.Add(value);
            }
            if (comboBox_Port.Items.Count > 0)
                comboBox_Port.SelectedIndex = 0;//0

            //初始化校验
            if (comboBox_Check.Items.Count > 0)
                comboBox_Check.Items.Clear();
            comboBox_Check.Items.Add("NONE");
            comboBox_Check.Items.Add("ODD");
            comboBox_Check.Items.Add("EVEN");
            comboBox_Check.SelectedIndex = 0;//NONE
            
            //波特率
            if (comboBox_Baud.Items.Count > 0)
                comboBox_Baud.Items.Clear();
            comboBox_Baud.Items.Add("300");
            comboBox_Baud.Items.Add("600");
            comboBox_Baud.Items.Add("1200");
            comboBox_Baud.Items.Add("2400");
            comboBox_Baud.Items.Add("4800");
            comboBox_Baud.Items.Add("9600");
            comboBox_Baud.Items.Add("19200");
            comboBox_Baud.Items.Add("38400");
            comboBox_Baud.Items.Add("43000");
            comboBox_Baud.Items.Add("57600");
            comboBox_Baud.Items.Add("115200");
            // Index 5 selects "9600".
            comboBox_Baud.SelectedIndex = 5;

            //数据位
            if (comboBox_Data.Items.Count > 0)
                comboBox_Data.Items.Clear();
            comboBox_Data.Items.Add("8");
            comboBox_Data.Items.Add("7");
            comboBox_Data.Items.Add("6");
            comboBox_Data.SelectedIndex=0;//"8"

            //停止位
            if (comboBox_StopBit.Items.Count > 0)
                comboBox_StopBit.Items.Clear();
            comboBox_StopBit.Items.Add("NONE");
            comboBox_StopBit.Items.Add("1");
            comboBox_StopBit.Items.Add("1.5");
            comboBox_StopBit.Items.Add("2");
            // Index 0 is "NONE", which GetDataStop turns into StopBits.One.
            comboBox_StopBit.SelectedIndex = 0;//"NONE"
            //校验起始位
            comboBox_CheckBeginBit.Items.Add("第0位");
            comboBox_CheckBeginBit.Items.Add("第1位");
            comboBox_CheckBeginBit.Items.Add("第2位");
            comboBox_CheckBeginBit.Items.Add("第3位");
            comboBox_CheckBeginBit.Items.Add("第4位");
            comboBox_CheckBeginBit.Items.Add("第5位");
            // The index chosen here, 0 to 5, is the first byte WritePort folds into the check.
            comboBox_CheckBeginBit.SelectedIndex = 0;//"第0位"
        }
        //***********************************************************//
        // Name:       int GetBaudRate(string strBaudRate)
        // Purpose:    获取波特率
        // Parameter:  无
        // Remarks:    
        //***********************************************************//
        protected int GetBaudRate(string strBaudRate)
        {
            // Convert.ToInt32 parses the combo text; the combo also accepts typed text, so a
            // non-numeric entry throws FormatException to the caller.
            return Convert.ToInt32(strBaudRate);
        }
        //***********************************************************//
        // Name:       int GetDataBits(string strDataBits)
        // Purpose:    获取数据位
        // Parameter:  无
        // Remarks:    
        //***********************************************************//
        protected int GetDataBits(string strDataBits)
        {
            // Parsed the same way; the list offers 8, 7 and 6.
            return Convert.ToInt32(strDataBits);
        }  
        //***********************************************************//
        // Name:       System.IO.Ports.StopBits GetDataStop(int nSelectedItem)
        // Purpose:    获取停止位
        // Parameter:  无
        // Remarks:    
        //***********************************************************//
        protected  System.IO.Ports.StopBits GetDataStop(int nSelectedItem)
        {
            // The cases follow the item order of comboBox_StopBit: NONE, 1, 1.5, 2. SerialPort
            // refuses StopBits.None, so NONE and any other index give One, the port's default.
            switch (nSelectedItem)
            {
                case 0:
                    return System.IO.Ports.StopBits.One;
                case 1:
                    return System.IO.Ports.StopBits.One;
                case 2:
                    return System.IO.Ports.StopBits.OnePointFive;
                case 3:
                    return System.IO.Ports.StopBits.Two;
                default:
                    return System.IO.Ports.StopBits.One;
            }
        }
		
        //***********************************************************//
        // Name:       System.IO.Ports.Parity GetDataCheck(int nSelectedItem)
        // Purpose:    获取校验位
        // Parameter:  无
        // Remarks:    
        //***********************************************************//
        protected System.IO.Ports.Parity GetDataCheck(int nSelectedItem)
        {
            // Index follows comboBox_Check: NONE, ODD, EVEN; any other index, including -1 for no
            // selection, gives None.
            switch (nSelectedItem)
            {
                case 0:
                    return System.IO.Ports.Parity.None;
                case 1:
                    return System.IO.Ports.Parity.Odd;
                case 2:
                    return System.IO.Ports.Parity.Even;
                default:
                    return System.IO.Ports.Parity.None;
            }
        }	
        //***********************************************************//
        // Name:       button_OpenCMDFile_Click(object sender, EventArgs e)
        // Purpose:    打开命令文件
        // Parameter:  无
        // Remarks:    
        //***********************************************************//
        private void button_OpenCMDFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = Application.StartupPath;
            // FilterIndex 1 below picks the first pair, which matches every file.
            openFileDialog1.Filter = "文本文件|*.*|C#文件|*.cs|所有文件|*.*";
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.FilterIndex = 1;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Read as GB2312, the encoding button_SaveCMDFile_Click writes with.
                StreamReader sr = new StreamReader(openFileDialog1.FileName, System.Text.Encoding.GetEncoding("GB2312"));
                string line = "";
                int nLineIndex = 0;
                int nRow = 0; 
                // Only non-empty lines are counted, three per row, so the limit of nAllLine*3
                // fills at most all 300 rows; a null from ReadLine ends the loop through this
                // condition.
                while (line != null && (nLineIndex < (nAllLine * 3)))
                {
                    line = sr.ReadLine();
                    if (line == null || line == string.Empty)
                    {
                        continue;
                    }
                    // Example: the 4th to 6th non-empty lines (indexes 3 to 5) go to row 1 as
                    // name, data and check.
                    nRow = nLineIndex / 3;
                    // A line of just two quotes becomes an empty cell.
                    if (line == "\"\"")
                    {
                        line = string.Empty;
                    }
                    if (nLineIndex % 3 == 0)
                    {
                        if (line.Length > 1)
                        {                             
                            int length = line.Length;
                            // The first and last characters are removed as the surrounding quotes.
                            // The line is assumed to be quoted, as written by
                            // button_SaveCMDFile_Click; a line of one character is kept as it is.
                            line = line.Substring(1, length - 2);
                        }
                        // Column 1 (命令); the next two lines of the group go to columns 2 and 3.
                        listViewEx1.Items[nRow].SubItems[1].Text = line;//strEncode
                    }
                    else if (nLineIndex % 3 == 1)
                    {
                        if (line.Length > 1)
                        {
                            int length = line.Length;
                            line = line.Substring(1, length - 2);                     
                        }
                        listViewEx1.Items[nRow].SubItems[2].Text = line;//strDec                  
                    }
                    else if (nLineIndex % 3 == 2)
                    {
                        if (line.Length > 1)
                        {
                            int length = line.Length;
                            line = line.Substring(1, length - 2);
                        }
                        listViewEx1.Items[nRow].SubItems[3].Text = line;//strDec 
                    }
                    nLineIndex++;
                }
                // Rows past the end of the file keep their previous text; only lines actually read
                // overwrite cells.
                sr.Close();
                listBox_Status.Items.Add("状态：打开命令文件" + openFileDialog1.FileName + "成功！");
            }
        }
        //***********************************************************//
        // Name:       button_SaveCMDFile_Click(object sender, EventArgs e)
        // Purpose:    保存命令文件
        // Parameter:  无
        // Remarks:    
        //***********************************************************//
        private void button_SaveCMDFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = "测试.ini";
            sfd.Filter = "所有文件|*.*|文本文件|*.txt";
            sfd.InitialDirectory = Application.StartupPath;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                int i;
                string tmp = string.Empty;
                // Writes three quoted lines per row for all rows, empty cells included as "", so
                // the open handler's count stays aligned with rows. Example: a row holding 读, 01
                // 02 and 03 gives "读", "01 02" and "03".
                for (i = 0; i < nAllLine; i++)
                {
                    tmp += "\"" + listViewEx1.Items[i].SubItems[1].Text.Trim() + "\"" + "\r\n";//strEncode
                    tmp += "\"" + listViewEx1.Items[i].SubItems[2].Text.Trim() + "\"" + "\r\n";//strShowText
                    tmp += "\"" + listViewEx1.Items[i].SubItems[3].Text.Trim() + "\"" + "\r\n";//strShowText
                }
                if (tmp != string.Empty)
                {
                    // Trim drops the final CRLF; GB2312 matches the reader.
                    System.IO.File.WriteAllText(sfd.FileName, tmp.Trim(), System.Text.Encoding.GetEncoding("GB2312"));
                    listBox_Status.Items.Add("状态：保存命令文件" + sfd.FileName + "成功！");
                }
            }
        }
        //***********************************************************//
        // Name:       button_SaveOutputFile_Click(object sender, EventArgs e)
        // Purpose:    保存输出文件
        // Parameter:  无
        // Remarks:    
        //***********************************************************//
        private void button_SaveOutputFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = "输出结果.ini";
            sfd.Filter = "文本文件|*.txt|所有文件|*.*";
            sfd.InitialDirectory = Application.StartupPath;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                int i;
                string tmp = string.Empty;
                // Six lines per row: name, command, check, reply, time and a dashed separator,
                // each quoted with a Chinese label, for all rows.
                for (i = 0; i < nAllLine; i++)
                {
                    tmp += "\"命令名称：" + listViewEx1.Items[i].SubItems[1].Text.Trim() + "\"" + "\r\n";//strEncode
                    tmp += "\"命令（没有校验位）：" + listViewEx1.Items[i].SubItems[2].Text.Trim() + "\"" + "\r\n";//strDec                  
                    tmp += "\"校验位：" + listViewEx1.Items[i].SubItems[3].Text.Trim() + "\"" + "\r\n";//strDec
                    tmp += "\"输出：" + listViewEx1.Items[i].SubItems[5].Text.Trim() + "\"" + "\r\n";//strShowText
                    tmp += "\"总耗时：" + listViewEx1.Items[i].SubItems[6].Text.Trim() + "\"" + "\r\n";//strShowText
                    tmp += "\"---------------------------------------------------\""+"\r\n";//end
                }
                if (tmp != string.Empty)
                {
                    // Written with Encoding.Default, not the GB2312 of the command files.
                    System.IO.File.WriteAllText(sfd.FileName, tmp.Trim(), System.Text.Encoding.Default);
                    listBox_Status.Items.Add("状态：保存输出文件" + sfd.FileName + "成功！");
                }
            }
        }
        //***********************************************************//
        // Name:       button_EmptyCMD_Click(object sender, EventArgs e)
        // Purpose:    清空命令
        // Parameter:  无
        // Remarks:    
        //***********************************************************//
        private void button_EmptyCMD_Click(object sender, EventArgs e)
        {
            int i;
            // Clears only the command columns 1 to 3; replies and times stay.
            for (i = 0; i < nAllLine; i++)
            {
                listViewEx1.Items[i].SubItems[1].Text = string.Empty;//strEncode
                listViewEx1.Items[i].SubItems[2].Text = string.Empty;//strShowText
                listViewEx1.Items[i].SubItems[3].Text = string.Empty;//strShowText
            }
            listBox_Status.Items.Add("状态：清空命令成功！");
        }
        //***********************************************************//
        // Name:       button_EmptyOutputData_Click(object sender, EventArgs e)
        // Purpose:    清空返回数据
        // Parameter:  无
        // Remarks:    
        //***********************************************************//
        private void button_EmptyOutputData_Click(object sender, EventArgs e)
        {
            int i;
            // Clears columns 5 and 6 of every row plus the output box; commands stay.
            for (i = 0; i < nAllLine; i++)
            {
                listViewEx1.Items[i].SubItems[5].Text = string.Empty;//strEncode
                listViewEx1.Items[i].SubItems[6].Text = string.Empty;//strEncode
            }
            textBox_OutPutData.Text = string.Empty;
            listBox_Status.Items.Add("状态：清空输出成功！");
        }
        //***********************************************************//
        // Name:       button_Exit_Click(object sender, EventArgs e)
        // Purpose:    退出程序
        // Parameter:  无
        // Remarks:    
        //***********************************************************//
        private void button_Exit_Click(object sender, EventArgs e)
        {
            // The flag is cleared before Close so the reader loop stops at its next check.
            if (com_port.IsOpen)//关闭串口
            {
                _keepReading = false;
                com_port.Close();
            }
            // Environment.Exit ends the process, reader thread included, with the current exit
            // code.
            Environment.Exit(Environment.ExitCode);//退出程序
            this.Dispose();
            this.Close();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The column indexes 0 to 6 set here are the ones the rest of the form uses: 1 name, 2
            // hex command, 3 check, 4 send cell, 5 reply, 6 time.
            listViewEx1.Columns.Add("步骤", 40, HorizontalAlignment.Left);
            listViewEx1.Columns.Add("命令", 100, HorizontalAlignment.Left);
            listViewEx1.Columns.Add("发送数据(未校验)", 300, HorizontalAlignment.Left);
            listViewEx1.Columns.Add("校验", 50, HorizontalAlignment.Left);
            listViewEx1.Columns.Add("发送按钮", 70, HorizontalAlignment.Center);
            listViewEx1.Columns.Add("返回数据", 260, HorizontalAlignment.Left);
            listViewEx1.Columns.Add("时间(ms)", 70, HorizontalAlignment.Left);
            // Add some rows
            for (int i = 1; i <= nAllLine; i++)
            {
                // Each row gets the step number plus six sub-items, so SubItems[0] to [6] exist;
                // column 4 shows the text 发送 that acts as the send button.
                ListViewItem item = new ListViewItem(i.ToString());
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("发送");
                item.SubItems.Add("");
                item.SubItems.Add("");
                listViewEx1.Items.Add(item);
            }
            // Editors is indexed by column number, so it needs one entry per column; columns 1 and
            // 2, the only ones SubItemClicked edits, use textBoxComment.
            Editors = new Control[] { textBoxComment, textBoxComment, textBoxComment,textBoxComment,button_send,textBoxComment,textBoxComment};
            listViewEx1.DoubleClickActivation = false;
        }

        private void control_SelectedValueChanged(object sender, EventArgs e)
        {
            // Ends the current sub-item edit on listViewEx1, passing true to EndEditing.
            listViewEx1.EndEditing(true);
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {

        }

        private void Text_Blur(object sender, EventArgs e)
        {
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs however the form closes, so the port and reader loop are released even without
            // the exit button.
            if (com_port.IsOpen)//关闭串口
            {
                _keepReading = false;
                com_port.Close();
            }
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        private void button_EmptyStatus_Click(object sender, EventArgs e)
        {
            // Only the status list is cleared; the list view and output box stay.
            listBox_Status.Items.Clear();//清楚数据
        }
    }
}
