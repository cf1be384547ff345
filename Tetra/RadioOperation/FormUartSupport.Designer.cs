using System;
using System.Windows.Forms;
using System.ComponentModel;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.RadioOperation
{
    public class FormUartSupport : Form
    {
        private CultureSafeBackGroundWorker _findRadioWorker = null;
        private string _lastStartToDetectTimeStamp = String.Empty;
        private const string OPTIONS_RS232_SERVICE_SECTION = "OPTIONS_RS232_SERVICE_SECTION";
        private const string OPT_CURRENT_COM_PORT_NAME = "CURRENT_COM_PORT_NAME";

        public FormUartSupport()
        {
            this.InitializeComponent();
            InitializeGUIElementStr();
        }

        /// <summary>
        /// Init the GUI Str based on language file
        /// </summary>
        private void InitializeGUIElementStr()
        {            
            this.Text = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_Dlg_Title");
            this.labelPort.Text = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_Port_Label");
            this.textBoxPort.Text = Pritatro.Common.Communication.TetraUtility.OptionsDatabaseSingleton.Instance.GetValue(
                OPTIONS_RS232_SERVICE_SECTION, OPT_CURRENT_COM_PORT_NAME, "COM1") as string;
            this.labelResult.Text = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_Result_Lable");
            this.buttonFindRadio.Text = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_Button_Find");

            if (BELVEVEX.Base.TetraCPSRolesManagerSingleton.IsInRole("Customer"))
            {
                this.labelHint.Text = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_Customer_Hint_Text");
            }
            else if (BELVEVEX.Base.TetraCPSRolesManagerSingleton.IsInRole("Depot") || BELVEVEX.Base.TetraCPSRolesManagerSingleton.IsInRole("Lab"))
            {
                this.labelHint.Text = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_DepotLab_Hint_Text");
            }
        }

        private delegate void LogFxnDelegate(String buttonText, bool enableClick);
        private delegate void LogFxnDelegateV2(String resultText, String clickButtonText, 
            bool enableClick, bool enableFormControl, System.Drawing.Color backColor, System.Drawing.Color fontColor);

        /// <summary>
        /// Update GUI Delegate
        /// </summary>
        /// <param name="resultText">result text, if null, will not output</param>
        /// <param name="clickButtonText">button text, if null, will not update</param>
        /// <param name="enableClick">the ability to click button</param>
        /// <param name="enablePortTextBox">the ability to modify the port name</param>
        private void UpdateGUI(String resultText, String clickButtonText, bool enableClick, bool enablePortTextBox,
            System.Drawing.Color backColor, System.Drawing.Color fontColor)
        {
            if (!String.IsNullOrEmpty(resultText))
            {
                this.resultTextBox.AppendText(resultText + "\n");
                this.resultTextBox.ScrollToCaret();
                this.resultTextBox.Refresh();               
            }
            if (!String.IsNullOrEmpty(clickButtonText))
            {
                this.buttonFindRadio.Text = clickButtonText;
            }            
            this.resultTextBox.BackColor = backColor;          
            this.resultTextBox.ForeColor = fontColor;
            this.buttonFindRadio.Enabled = enableClick;
            this.textBoxPort.Enabled = enablePortTextBox;
        }

        private void CleanMessage()
        {
            this.resultTextBox.Clear();
        }

        private void buttonFindRadio_Click(object sender, EventArgs e)
        {
            CleanMessage();

            if (this.buttonFindRadio.Text.Equals(BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_Button_Find"),
                        StringComparison.InvariantCultureIgnoreCase))
            {
                //开始检测
                TryToDetectRS232Radio();
            }
            else if (this.buttonFindRadio.Text.Equals(BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_Button_Cancel"),
                   StringComparison.InvariantCultureIgnoreCase))
            {
                //取消检测操作
                AbortDetectRadio();
            }
        }

        /// <summary>
        /// 检测RS232 Radio
        /// </summary>
        private void TryToDetectRS232Radio()
        {
            //检查端口名称是否有效 
            if (!NewUtil.PortNameIsValid(textBoxPort.Text))
            {
                this.UpdateGUI(BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_Wrong_Format_COM_Port_Name"), null, true, true,
                    System.Drawing.Color.Red, System.Drawing.Color.White);
                return;
            }

            Pritatro.Common.Communication.TetraUtility.OptionsDatabaseSingleton.Instance.SetValue(
                OPTIONS_RS232_SERVICE_SECTION, OPT_CURRENT_COM_PORT_NAME, this.textBoxPort.Text);
            Pritatro.Common.Communication.TetraUtility.OptionsDatabaseSingleton.Instance.Save();

            //开始检测
            this.UpdateGUI(BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_Start_Find_Radio_String"), 
                null, false, false, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.ControlText);

            _lastStartToDetectTimeStamp = DateTime.Now.Ticks.ToString();
            UartOperationHelper helper = new UartOperationHelper();
            helper.DetectTimeStamp = _lastStartToDetectTimeStamp;
            helper.PortName = this.textBoxPort.Text;

            lock (Pritatro.Common.Communication.CommonUtil.RS232DevCreateUtility.Instance.RS232DevCreateStatusDic)
            {
                Pritatro.Common.Communication.CommonUtil.RS232DevCreateUtility.Instance.UpdateRS232DevCreateStatus(
                   helper.PortName + helper.DetectTimeStamp, Pritatro.Common.Communication.CommonUtil.RS232DeviceCreateStatus.Creating);
            }

            _findRadioWorker = new CultureSafeBackGroundWorker();
            _findRadioWorker.WorkerSupportsCancellation = true;            
            _findRadioWorker.DoWork += new DoWorkEventHandler(DetectUartRadio_DoWork);
            _findRadioWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DetectWorkerCompleted);

            _findRadioWorker.RunWorkerAsync(helper);
            string cancelBntOnString = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_Button_Cancel");
            this.UpdateGUI(null, cancelBntOnString, true, false, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.ControlText);
        }

        /// <summary>
        /// 取消操作
        /// </summary>
        private void AbortDetectRadio()
        {
            if (_findRadioWorker != null && _findRadioWorker.IsBusy)
            {
                _findRadioWorker.CancelAsync();
            }

            string operationCancelingStr = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_Abort_Operation_Statement");
            this.UpdateGUI(operationCancelingStr, null, false, false, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.ControlText);

            Pritatro.Common.Communication.CommonUtil.RS232DeviceCreateStatus devState = 
                Pritatro.Common.Communication.CommonUtil.RS232DeviceCreateStatus.None;
            string key = this.textBoxPort.Text + _lastStartToDetectTimeStamp;
            lock (Pritatro.Common.Communication.CommonUtil.RS232DevCreateUtility.Instance.RS232DevCreateStatusDic)
            {
                devState = Pritatro.Common.Communication.CommonUtil.RS232DevCreateUtility.Instance.GetRS232DevCreateStatus(key);
                if (devState == Pritatro.Common.Communication.CommonUtil.RS232DeviceCreateStatus.Creating)
                {
                    Pritatro.Common.Communication.CommonUtil.RS232DevCreateUtility.Instance.UpdateRS232DevCreateStatus(
                        key, Pritatro.Common.Communication.CommonUtil.RS232DeviceCreateStatus.Cancelling_Creating);
                }
            }

            if (devState == Pritatro.Common.Communication.CommonUtil.RS232DeviceCreateStatus.Creating)
            {
                //还在创建中：
                bool ret = Pritatro.Common.Communication.CommonUtil.RS232DevCreateUtility.Instance.CloseOpeningRS232Port(
                    this.textBoxPort.Text);
                Pritatro.Common.Communication.CommonUtil.RS232DevCreateUtility.Instance.RemoveOpeningRS232Port(this.textBoxPort.Text);

                if (!ret)
                {
                    string cancelFiledIngInfo = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_Abort_Operation_Failed_Comments");
                    this.UpdateGUI(cancelFiledIngInfo, null, false, false, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.ControlText);
                }
            }
            else if (devState == Pritatro.Common.Communication.CommonUtil.RS232DeviceCreateStatus.Create_Done)
            {
                string alreadyCreatedStr = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_Radio_Created_Before_Cancel");
                this.UpdateGUI(alreadyCreatedStr, null, false, false, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.ControlText);
            }

            string findBntOnString = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_Button_Find");
            string cancelOperationStatedStr = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_Abort_Operation_Completed");
            this.UpdateGUI(cancelOperationStatedStr, findBntOnString, true, true, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.ControlText);
        }

        /// <summary>
        /// Detect Radio DoWork
        /// </summary>
        private void DetectUartRadio_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            UartOperationHelper helper = e.Argument as UartOperationHelper;
            Exception exception = null;

            if (worker.CancellationPending)
            {
                e.Cancel = true;
                RemoveCreateStatusRecord(helper.PortName + helper.DetectTimeStamp);
                return;
            }

            e.Result = helper;
            try
            {
                helper.DetectRadioOK = BELVEVEX.Base.RadioUtilFactory.Instance.CreateUartRadio(helper.PortName, helper.DetectTimeStamp);                
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            finally
            {
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                }
                if ((e.Cancel == true) || (exception != null))
                {
                    RemoveCreateStatusRecord(helper.PortName + helper.DetectTimeStamp);
                }
            }
        }

        /// <summary>
        /// Detect Radio Work Completed
        /// </summary>
        private void DetectWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
                return;
            }

            string findBntOnString = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_Button_Find");

            if (e.Error != null)
            {
                this.UpdateGUI(e.Error.Message, null, false, false, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.ControlText);
                this.UpdateGUI(BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_Find_Radio_Bad_String"), findBntOnString, true, true,
                    System.Drawing.Color.Red, System.Drawing.Color.White);
            }
            else
            {
                UartOperationHelper helper = e.Result as UartOperationHelper;
                RemoveCreateStatusRecord(helper.PortName + helper.DetectTimeStamp);
                if (helper.DetectRadioOK)
                {
                    this.UpdateGUI(BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_Find_Radio_OK_String"), findBntOnString, true, true,
                        System.Drawing.Color.Green, System.Drawing.Color.White);
                }
                else
                {
                    this.UpdateGUI(BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_UartRadioSupport_Find_Radio_Bad_String"), findBntOnString, true, true,
                        System.Drawing.Color.Red, System.Drawing.Color.White);
                }
            }
        }

        /// <summary>
        /// 删除创建状态记录
        /// </summary>
        private void RemoveCreateStatusRecord(string key)
        {
            if (String.IsNullOrEmpty(key))
            {
                return;
            }

            lock (Pritatro.Common.Communication.CommonUtil.RS232DevCreateUtility.Instance.RS232DevCreateStatusDic)
            {
                Pritatro.Common.Communication.CommonUtil.RS232DevCreateUtility.Instance.RemoveRS232DevCreateStatus(key);
            }
        }

        private void FormUartSupport_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.AbortDetectRadio();
        }

        internal class UartOperationHelper
        {
            public bool   DetectRadioOK  { get; set; }
            public String DetectTimeStamp{ get; set; }
            public String PortName       { get; set; }           
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPort = new System.Windows.Forms.Label();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.buttonFindRadio = new System.Windows.Forms.Button();
            this.labelResult = new System.Windows.Forms.Label();
            this.resultTextBox = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelHint = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelPort
            // 
            this.labelPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(3, 8);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(58, 13);
            this.labelPort.TabIndex = 0;
            this.labelPort.Text = "Serial Port:";
            // 
            // textBoxPort
            // 
            this.textBoxPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxPort.Location = new System.Drawing.Point(123, 5);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(195, 20);
            this.textBoxPort.TabIndex = 1;
            this.textBoxPort.Text = "COM1";
            // 
            // buttonFindRadio
            // 
            this.buttonFindRadio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonFindRadio.AutoSize = true;
            this.buttonFindRadio.Location = new System.Drawing.Point(324, 3);
            this.buttonFindRadio.Name = "buttonFindRadio";
            this.buttonFindRadio.Size = new System.Drawing.Size(82, 23);
            this.buttonFindRadio.TabIndex = 5;
            this.buttonFindRadio.Text = "Detect";
            this.buttonFindRadio.UseVisualStyleBackColor = true;
            this.buttonFindRadio.Click += new System.EventHandler(this.buttonFindRadio_Click);
            // 
            // labelResult
            // 
            this.labelResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelResult.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelResult.Location = new System.Drawing.Point(3, 30);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(114, 234);
            this.labelResult.TabIndex = 7;
            this.labelResult.Text = "Detection Message:";
            // 
            // resultTextBox
            // 
            this.resultTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.resultTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultTextBox.Location = new System.Drawing.Point(123, 33);
            this.resultTextBox.Name = "resultTextBox";
            this.resultTextBox.ReadOnly = true;
            this.resultTextBox.Size = new System.Drawing.Size(195, 228);
            this.resultTextBox.TabIndex = 8;
            this.resultTextBox.Text = "";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.38318F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.61682F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tableLayoutPanel1.Controls.Add(this.labelPort, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonFindRadio, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.resultTextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPort, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelResult, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 66);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.63636F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 88.36364F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(445, 264);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.21922F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80.78078F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(451, 333);
            this.tableLayoutPanel3.TabIndex = 11;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.labelHint, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(445, 57);
            this.tableLayoutPanel2.TabIndex = 10;
            // 
            // labelHint
            // 
            this.labelHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHint.Location = new System.Drawing.Point(3, 0);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new System.Drawing.Size(439, 57);
            this.labelHint.TabIndex = 0;
            this.labelHint.Text = "Notice: The Detect RS-232 Radio function only support MTM800/MTP850/MTH800/MTM800E series radios.";
            // 
            // FormUartSupport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 333);
            this.Controls.Add(this.tableLayoutPanel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUartSupport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Detect RS-232 Radio";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUartSupport_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.Button buttonFindRadio;        
        private System.Windows.Forms.Label labelResult;
        private System.Windows.Forms.RichTextBox resultTextBox;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel2;
        private Label labelHint;
    }
}
