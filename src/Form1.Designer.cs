namespace WindowsFormsApplication3
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ComboBox1 = new System.Windows.Forms.ComboBox();
            this.Button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.ComboBox2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ComboBox3 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ComboBox4 = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ChkOtherModel = new System.Windows.Forms.RadioButton();
            this.ChkFMP = new System.Windows.Forms.RadioButton();
            this.NewFMP = new System.Windows.Forms.RadioButton();
            this.ChkPMU = new System.Windows.Forms.RadioButton();
            this.Chk62H = new System.Windows.Forms.RadioButton();
            this.Chk638W = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ComboBox7 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ComboBox8 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ComboBox9 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ComboBox10 = new System.Windows.Forms.ComboBox();
            this.Button17 = new System.Windows.Forms.Button();
            this.Button9 = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ComboBox11 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.ComboBox12 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.NumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.NumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.Button7 = new System.Windows.Forms.Button();
            this.Button8 = new System.Windows.Forms.Button();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.button2 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.TextBox2 = new System.Windows.Forms.TextBox();
            this.Button3 = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.button31 = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.button25 = new System.Windows.Forms.Button();
            this.textBox38 = new System.Windows.Forms.TextBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.TextBox4 = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.button10 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.button33 = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.RadioButton6 = new System.Windows.Forms.RadioButton();
            this.button34 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.button35 = new System.Windows.Forms.Button();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.button36 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button37 = new System.Windows.Forms.Button();
            this.button24 = new System.Windows.Forms.Button();
            this.button41 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.comboBox13 = new System.Windows.Forms.ComboBox();
            this.button26 = new System.Windows.Forms.Button();
            this.button27 = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.comboBox22 = new System.Windows.Forms.ComboBox();
            this.button14 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.comboBox24 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.numericUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.button21 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.comboBox23 = new System.Windows.Forms.ComboBox();
            this.button16 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.numericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.button19 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.comboBox14 = new System.Windows.Forms.ComboBox();
            this.button29 = new System.Windows.Forms.Button();
            this.button32 = new System.Windows.Forms.Button();
            this.textBox36 = new System.Windows.Forms.TextBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.numericUpDown7 = new System.Windows.Forms.NumericUpDown();
            this.button23 = new System.Windows.Forms.Button();
            this.button22 = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.comboBox25 = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.comboBox26 = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.comboBox27 = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.comboBox28 = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.comboBox29 = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.comboBox30 = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.comboBox31 = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.comboBox32 = new System.Windows.Forms.ComboBox();
            this.textBox37 = new System.Windows.Forms.TextBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.numericUpDown9 = new System.Windows.Forms.NumericUpDown();
            this.button44 = new System.Windows.Forms.Button();
            this.button45 = new System.Windows.Forms.Button();
            this.numericUpDown13 = new System.Windows.Forms.NumericUpDown();
            this.button50 = new System.Windows.Forms.Button();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.button49 = new System.Windows.Forms.Button();
            this.button52 = new System.Windows.Forms.Button();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.button48 = new System.Windows.Forms.Button();
            this.button53 = new System.Windows.Forms.Button();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.comboBox19 = new System.Windows.Forms.ComboBox();
            this.comboBox20 = new System.Windows.Forms.ComboBox();
            this.button46 = new System.Windows.Forms.Button();
            this.button51 = new System.Windows.Forms.Button();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.comboBox21 = new System.Windows.Forms.ComboBox();
            this.button47 = new System.Windows.Forms.Button();
            this.button54 = new System.Windows.Forms.Button();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.numericUpDown14 = new System.Windows.Forms.NumericUpDown();
            this.button55 = new System.Windows.Forms.Button();
            this.button56 = new System.Windows.Forms.Button();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.comboBox16 = new System.Windows.Forms.ComboBox();
            this.button57 = new System.Windows.Forms.Button();
            this.button58 = new System.Windows.Forms.Button();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.comboBox17 = new System.Windows.Forms.ComboBox();
            this.button59 = new System.Windows.Forms.Button();
            this.button60 = new System.Windows.Forms.Button();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.comboBox15 = new System.Windows.Forms.ComboBox();
            this.button61 = new System.Windows.Forms.Button();
            this.button62 = new System.Windows.Forms.Button();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.comboBox18 = new System.Windows.Forms.ComboBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.button40 = new System.Windows.Forms.Button();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.textBox27 = new System.Windows.Forms.TextBox();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.textBox35 = new System.Windows.Forms.TextBox();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.textBox33 = new System.Windows.Forms.TextBox();
            this.textBox29 = new System.Windows.Forms.TextBox();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.textBox28 = new System.Windows.Forms.TextBox();
            this.textBox34 = new System.Windows.Forms.TextBox();
            this.textBox31 = new System.Windows.Forms.TextBox();
            this.textBox32 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox30 = new System.Windows.Forms.TextBox();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.button39 = new System.Windows.Forms.Button();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.button38 = new System.Windows.Forms.Button();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.DC_VIEW = new System.Windows.Forms.PictureBox();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.Font_0816 = new System.Windows.Forms.RadioButton();
            this.Font_1616 = new System.Windows.Forms.RadioButton();
            this.Font_1224 = new System.Windows.Forms.RadioButton();
            this.Font_2424 = new System.Windows.Forms.RadioButton();
            this.Clear_button = new System.Windows.Forms.Button();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.Font_file = new System.Windows.Forms.TextBox();
            this.Write_button = new System.Windows.Forms.Button();
            this.Read_button = new System.Windows.Forms.Button();
            this.groupBox31 = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.DC_Code = new System.Windows.Forms.NumericUpDown();
            this.area_rom = new System.Windows.Forms.RadioButton();
            this.area_ram = new System.Windows.Forms.RadioButton();
            this.Registration_button = new System.Windows.Forms.Button();
            this.Print_button = new System.Windows.Forms.Button();
            this.Erase_button = new System.Windows.Forms.Button();
            this.DC_Text = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.groupBox31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DC_VIEW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DC_Code)).BeginInit();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Size = new System.Drawing.Size(880, 590);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Size = new System.Drawing.Size(872, 564);
            this.tabPage1.Text = "Connection";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ComboBox1);
            this.groupBox1.Controls.Add(this.Button1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.ComboBox2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.ComboBox3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.ComboBox4);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Size = new System.Drawing.Size(420, 110);
            this.groupBox1.Text = "Port";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Text = "Port";
            this.label1.AutoSize = true;
            // 
            // ComboBox1
            // 
            this.ComboBox1.Location = new System.Drawing.Point(80, 22);
            this.ComboBox1.Size = new System.Drawing.Size(220, 21);
            this.ComboBox1.FormattingEnabled = true;
            // 
            // Button1
            // 
            this.Button1.Location = new System.Drawing.Point(310, 20);
            this.Button1.Size = new System.Drawing.Size(90, 23);
            this.Button1.Text = "Open";
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 52);
            this.label2.Text = "Baud rate";
            this.label2.AutoSize = true;
            // 
            // ComboBox2
            // 
            this.ComboBox2.Items.AddRange(new object[] {"2400", "9600", "19200", "38400", "115200"});
            this.ComboBox2.Location = new System.Drawing.Point(80, 49);
            this.ComboBox2.Size = new System.Drawing.Size(100, 21);
            this.ComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox2.FormattingEnabled = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(190, 52);
            this.label3.Text = "Parity";
            this.label3.AutoSize = true;
            // 
            // ComboBox3
            // 
            this.ComboBox3.Items.AddRange(new object[] {"None", "Odd", "Even"});
            this.ComboBox3.Location = new System.Drawing.Point(240, 49);
            this.ComboBox3.Size = new System.Drawing.Size(100, 21);
            this.ComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox3.FormattingEnabled = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 79);
            this.label4.Text = "Handshake";
            this.label4.AutoSize = true;
            // 
            // ComboBox4
            // 
            this.ComboBox4.Items.AddRange(new object[] {"None", "XOnXOff", "RequestToSend", "RequestToSendXOnXOff"});
            this.ComboBox4.Location = new System.Drawing.Point(80, 76);
            this.ComboBox4.Size = new System.Drawing.Size(160, 21);
            this.ComboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox4.FormattingEnabled = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ChkOtherModel);
            this.groupBox2.Controls.Add(this.ChkFMP);
            this.groupBox2.Controls.Add(this.NewFMP);
            this.groupBox2.Controls.Add(this.ChkPMU);
            this.groupBox2.Controls.Add(this.Chk62H);
            this.groupBox2.Controls.Add(this.Chk638W);
            this.groupBox2.Location = new System.Drawing.Point(432, 6);
            this.groupBox2.Size = new System.Drawing.Size(420, 110);
            this.groupBox2.Text = "Model";
            // 
            // ChkOtherModel
            // 
            this.ChkOtherModel.Location = new System.Drawing.Point(10, 22);
            this.ChkOtherModel.Text = "Other model";
            this.ChkOtherModel.AutoSize = true;
            this.ChkOtherModel.Checked = true;
            this.ChkOtherModel.TabStop = true;
            this.ChkOtherModel.CheckedChanged += new System.EventHandler(this.ChkOtherModel_CheckedChanged);
            // 
            // ChkFMP
            // 
            this.ChkFMP.Location = new System.Drawing.Point(10, 47);
            this.ChkFMP.Text = "FMP";
            this.ChkFMP.AutoSize = true;
            this.ChkFMP.CheckedChanged += new System.EventHandler(this.ChkFMP_CheckedChanged);
            // 
            // NewFMP
            // 
            this.NewFMP.Location = new System.Drawing.Point(10, 72);
            this.NewFMP.Text = "FMP (new)";
            this.NewFMP.AutoSize = true;
            this.NewFMP.CheckedChanged += new System.EventHandler(this.NewFMP_CheckedChanged);
            // 
            // ChkPMU
            // 
            this.ChkPMU.Location = new System.Drawing.Point(150, 22);
            this.ChkPMU.Text = "PMU";
            this.ChkPMU.AutoSize = true;
            this.ChkPMU.CheckedChanged += new System.EventHandler(this.ChkPMU_CheckedChanged);
            // 
            // Chk62H
            // 
            this.Chk62H.Location = new System.Drawing.Point(150, 47);
            this.Chk62H.Text = "WSL62H";
            this.Chk62H.AutoSize = true;
            this.Chk62H.CheckedChanged += new System.EventHandler(this.Chk62H_CheckedChanged);
            // 
            // Chk638W
            // 
            this.Chk638W.Location = new System.Drawing.Point(150, 72);
            this.Chk638W.Text = "WSL638";
            this.Chk638W.AutoSize = true;
            this.Chk638W.CheckedChanged += new System.EventHandler(this.Chk638W_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 125);
            this.label5.Text = "Log";
            this.label5.AutoSize = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(6, 142);
            this.textBox1.Size = new System.Drawing.Size(846, 400);
            this.textBox1.Multiline = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.ReadOnly = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.textBox3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Size = new System.Drawing.Size(872, 564);
            this.tabPage2.Text = "Interface settings";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.ComboBox7);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.ComboBox8);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.ComboBox9);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.ComboBox10);
            this.groupBox3.Controls.Add(this.Button17);
            this.groupBox3.Controls.Add(this.Button9);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Size = new System.Drawing.Size(420, 160);
            this.groupBox3.Text = "RS-232C setting";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 25);
            this.label6.Text = "d1";
            this.label6.AutoSize = true;
            // 
            // ComboBox7
            // 
            this.ComboBox7.Items.AddRange(new object[] {"0", "1"});
            this.ComboBox7.Location = new System.Drawing.Point(100, 22);
            this.ComboBox7.Size = new System.Drawing.Size(140, 21);
            this.ComboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox7.FormattingEnabled = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 52);
            this.label7.Text = "Baud rate";
            this.label7.AutoSize = true;
            // 
            // ComboBox8
            // 
            this.ComboBox8.Items.AddRange(new object[] {"2400 bps", "9600 bps", "19200 bps", "38400 bps", "115200 bps"});
            this.ComboBox8.Location = new System.Drawing.Point(100, 49);
            this.ComboBox8.Size = new System.Drawing.Size(140, 21);
            this.ComboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox8.FormattingEnabled = true;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 79);
            this.label8.Text = "Parity";
            this.label8.AutoSize = true;
            // 
            // ComboBox9
            // 
            this.ComboBox9.Items.AddRange(new object[] {"NONE", "ODD", "EVEN"});
            this.ComboBox9.Location = new System.Drawing.Point(100, 76);
            this.ComboBox9.Size = new System.Drawing.Size(140, 21);
            this.ComboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox9.FormattingEnabled = true;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 106);
            this.label9.Text = "Flow control";
            this.label9.AutoSize = true;
            // 
            // ComboBox10
            // 
            this.ComboBox10.Items.AddRange(new object[] {"NONE", "DTR/DSR", "XON/XOFF"});
            this.ComboBox10.Location = new System.Drawing.Point(100, 103);
            this.ComboBox10.Size = new System.Drawing.Size(140, 21);
            this.ComboBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox10.FormattingEnabled = true;
            // 
            // Button17
            // 
            this.Button17.Location = new System.Drawing.Point(310, 20);
            this.Button17.Size = new System.Drawing.Size(90, 23);
            this.Button17.Text = "Write";
            this.Button17.Click += new System.EventHandler(this.Button17_Click);
            // 
            // Button9
            // 
            this.Button9.Location = new System.Drawing.Point(310, 49);
            this.Button9.Size = new System.Drawing.Size(90, 23);
            this.Button9.Text = "Read";
            this.Button9.Click += new System.EventHandler(this.Button9_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.ComboBox11);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.ComboBox12);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.NumericUpDown1);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.NumericUpDown2);
            this.groupBox4.Controls.Add(this.Button7);
            this.groupBox4.Controls.Add(this.Button8);
            this.groupBox4.Location = new System.Drawing.Point(432, 6);
            this.groupBox4.Size = new System.Drawing.Size(420, 160);
            this.groupBox4.Text = "USB setting";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 25);
            this.label10.Text = "d1";
            this.label10.AutoSize = true;
            // 
            // ComboBox11
            // 
            this.ComboBox11.Items.AddRange(new object[] {"0", "1"});
            this.ComboBox11.Location = new System.Drawing.Point(100, 22);
            this.ComboBox11.Size = new System.Drawing.Size(140, 21);
            this.ComboBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox11.FormattingEnabled = true;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 52);
            this.label11.Text = "USB mode";
            this.label11.AutoSize = true;
            // 
            // ComboBox12
            // 
            this.ComboBox12.Items.AddRange(new object[] {"0", "1"});
            this.ComboBox12.Location = new System.Drawing.Point(100, 49);
            this.ComboBox12.Size = new System.Drawing.Size(140, 21);
            this.ComboBox12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox12.FormattingEnabled = true;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 79);
            this.label12.Text = "d3";
            this.label12.AutoSize = true;
            // 
            // NumericUpDown1
            // 
            this.NumericUpDown1.Location = new System.Drawing.Point(100, 77);
            this.NumericUpDown1.Size = new System.Drawing.Size(60, 20);
            this.NumericUpDown1.Maximum = new decimal(new int[] {255, 0, 0, 0});
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 106);
            this.label13.Text = "d4";
            this.label13.AutoSize = true;
            // 
            // NumericUpDown2
            // 
            this.NumericUpDown2.Location = new System.Drawing.Point(100, 104);
            this.NumericUpDown2.Size = new System.Drawing.Size(60, 20);
            this.NumericUpDown2.Maximum = new decimal(new int[] {255, 0, 0, 0});
            // 
            // Button7
            // 
            this.Button7.Location = new System.Drawing.Point(310, 20);
            this.Button7.Size = new System.Drawing.Size(90, 23);
            this.Button7.Text = "Write";
            this.Button7.Click += new System.EventHandler(this.Button7_Click);
            // 
            // Button8
            // 
            this.Button8.Location = new System.Drawing.Point(310, 49);
            this.Button8.Size = new System.Drawing.Size(90, 23);
            this.Button8.Text = "Read";
            this.Button8.Click += new System.EventHandler(this.Button8_Click);
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(6, 175);
            this.textBox3.Size = new System.Drawing.Size(846, 360);
            this.textBox3.Multiline = true;
            this.textBox3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox5);
            this.tabPage3.Controls.Add(this.groupBox6);
            this.tabPage3.Controls.Add(this.groupBox7);
            this.tabPage3.Controls.Add(this.groupBox8);
            this.tabPage3.Controls.Add(this.groupBox9);
            this.tabPage3.Controls.Add(this.groupBox10);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Size = new System.Drawing.Size(872, 564);
            this.tabPage3.Text = "Printing";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.numericUpDown3);
            this.groupBox5.Controls.Add(this.button2);
            this.groupBox5.Controls.Add(this.button11);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Size = new System.Drawing.Size(280, 80);
            this.groupBox5.Text = "Paper feed / PRN command";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 24);
            this.label14.Text = "n";
            this.label14.AutoSize = true;
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Location = new System.Drawing.Point(30, 22);
            this.numericUpDown3.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown3.Maximum = new decimal(new int[] {255, 0, 0, 0});
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(100, 20);
            this.button2.Size = new System.Drawing.Size(80, 23);
            this.button2.Text = "Paper feed";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(190, 20);
            this.button11.Size = new System.Drawing.Size(80, 23);
            this.button11.Text = "PRN command";
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.TextBox2);
            this.groupBox6.Controls.Add(this.Button3);
            this.groupBox6.Location = new System.Drawing.Point(292, 6);
            this.groupBox6.Size = new System.Drawing.Size(180, 80);
            this.groupBox6.Text = "Test print";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(10, 24);
            this.label15.Text = "Width [dot]";
            this.label15.AutoSize = true;
            // 
            // TextBox2
            // 
            this.TextBox2.Location = new System.Drawing.Point(80, 21);
            this.TextBox2.Size = new System.Drawing.Size(60, 20);
            this.TextBox2.Text = "384";
            // 
            // Button3
            // 
            this.Button3.Location = new System.Drawing.Point(10, 48);
            this.Button3.Size = new System.Drawing.Size(90, 23);
            this.Button3.Text = "Test print";
            this.Button3.Click += new System.EventHandler(this.Button3_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.radioButton1);
            this.groupBox7.Controls.Add(this.radioButton2);
            this.groupBox7.Controls.Add(this.button31);
            this.groupBox7.Location = new System.Drawing.Point(478, 6);
            this.groupBox7.Size = new System.Drawing.Size(180, 80);
            this.groupBox7.Text = "Sample receipt";
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(10, 20);
            this.radioButton1.Text = "Flush left";
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.TabStop = true;
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(10, 45);
            this.radioButton2.Text = "Tab indented";
            this.radioButton2.AutoSize = true;
            // 
            // button31
            // 
            this.button31.Location = new System.Drawing.Point(100, 20);
            this.button31.Size = new System.Drawing.Size(70, 23);
            this.button31.Text = "Print";
            this.button31.Click += new System.EventHandler(this.button31_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.button25);
            this.groupBox8.Controls.Add(this.textBox38);
            this.groupBox8.Location = new System.Drawing.Point(664, 6);
            this.groupBox8.Size = new System.Drawing.Size(190, 80);
            this.groupBox8.Text = "Free font memory";
            // 
            // button25
            // 
            this.button25.Location = new System.Drawing.Point(10, 20);
            this.button25.Size = new System.Drawing.Size(70, 23);
            this.button25.Text = "Read";
            this.button25.Click += new System.EventHandler(this.button25_Click);
            // 
            // textBox38
            // 
            this.textBox38.Location = new System.Drawing.Point(90, 21);
            this.textBox38.Size = new System.Drawing.Size(90, 20);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.TextBox4);
            this.groupBox9.Controls.Add(this.button5);
            this.groupBox9.Controls.Add(this.label16);
            this.groupBox9.Controls.Add(this.textBox5);
            this.groupBox9.Controls.Add(this.label18);
            this.groupBox9.Controls.Add(this.textBox6);
            this.groupBox9.Controls.Add(this.button10);
            this.groupBox9.Controls.Add(this.panel1);
            this.groupBox9.Location = new System.Drawing.Point(6, 92);
            this.groupBox9.Size = new System.Drawing.Size(420, 460);
            this.groupBox9.Text = "Image print";
            // 
            // TextBox4
            // 
            this.TextBox4.Location = new System.Drawing.Point(10, 22);
            this.TextBox4.Size = new System.Drawing.Size(300, 20);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(316, 20);
            this.button5.Size = new System.Drawing.Size(90, 23);
            this.button5.Text = "Open";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 51);
            this.label16.Text = "Width";
            this.label16.AutoSize = true;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(60, 48);
            this.textBox5.Size = new System.Drawing.Size(60, 20);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(130, 51);
            this.label18.Text = "Height";
            this.label18.AutoSize = true;
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(180, 48);
            this.textBox6.Size = new System.Drawing.Size(60, 20);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(316, 46);
            this.button10.Size = new System.Drawing.Size(90, 23);
            this.button10.Text = "Print";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.PictureBox1);
            this.panel1.Location = new System.Drawing.Point(10, 76);
            this.panel1.Size = new System.Drawing.Size(400, 374);
            this.panel1.AutoScroll = true;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Location = new System.Drawing.Point(0, 0);
            this.PictureBox1.Size = new System.Drawing.Size(100, 50);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.textBox15);
            this.groupBox10.Controls.Add(this.button33);
            this.groupBox10.Controls.Add(this.label19);
            this.groupBox10.Controls.Add(this.textBox16);
            this.groupBox10.Controls.Add(this.radioButton7);
            this.groupBox10.Controls.Add(this.RadioButton6);
            this.groupBox10.Controls.Add(this.button34);
            this.groupBox10.Controls.Add(this.panel2);
            this.groupBox10.Location = new System.Drawing.Point(432, 92);
            this.groupBox10.Size = new System.Drawing.Size(420, 460);
            this.groupBox10.Text = "Image into NV / flash memory";
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(10, 22);
            this.textBox15.Size = new System.Drawing.Size(300, 20);
            // 
            // button33
            // 
            this.button33.Location = new System.Drawing.Point(316, 20);
            this.button33.Size = new System.Drawing.Size(90, 23);
            this.button33.Text = "Open";
            this.button33.Click += new System.EventHandler(this.button33_Click);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(10, 51);
            this.label19.Text = "Width";
            this.label19.AutoSize = true;
            // 
            // textBox16
            // 
            this.textBox16.Location = new System.Drawing.Point(60, 48);
            this.textBox16.Size = new System.Drawing.Size(60, 20);
            this.textBox16.Text = "384";
            // 
            // radioButton7
            // 
            this.radioButton7.Location = new System.Drawing.Point(130, 49);
            this.radioButton7.Text = "NV memory";
            this.radioButton7.AutoSize = true;
            this.radioButton7.Checked = true;
            this.radioButton7.TabStop = true;
            // 
            // RadioButton6
            // 
            this.RadioButton6.Location = new System.Drawing.Point(130, 74);
            this.RadioButton6.Text = "Flash memory";
            this.RadioButton6.AutoSize = true;
            // 
            // button34
            // 
            this.button34.Location = new System.Drawing.Point(316, 46);
            this.button34.Size = new System.Drawing.Size(90, 23);
            this.button34.Text = "Store";
            this.button34.Click += new System.EventHandler(this.button34_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Location = new System.Drawing.Point(10, 100);
            this.panel2.Size = new System.Drawing.Size(400, 350);
            this.panel2.AutoScroll = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Size = new System.Drawing.Size(100, 50);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.button35);
            this.tabPage4.Controls.Add(this.textBox18);
            this.tabPage4.Controls.Add(this.button36);
            this.tabPage4.Controls.Add(this.checkBox1);
            this.tabPage4.Controls.Add(this.button37);
            this.tabPage4.Controls.Add(this.button24);
            this.tabPage4.Controls.Add(this.button41);
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Controls.Add(this.textBox7);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Size = new System.Drawing.Size(872, 564);
            this.tabPage4.Text = "Firmware";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            // 
            // button35
            // 
            this.button35.Location = new System.Drawing.Point(6, 6);
            this.button35.Size = new System.Drawing.Size(90, 23);
            this.button35.Text = "Version";
            this.button35.Click += new System.EventHandler(this.button35_Click);
            // 
            // textBox18
            // 
            this.textBox18.Location = new System.Drawing.Point(6, 38);
            this.textBox18.Size = new System.Drawing.Size(600, 20);
            // 
            // button36
            // 
            this.button36.Location = new System.Drawing.Point(612, 36);
            this.button36.Size = new System.Drawing.Size(90, 23);
            this.button36.Text = "File...";
            this.button36.Click += new System.EventHandler(this.button36_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(6, 68);
            this.checkBox1.Text = "Model check";
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            // 
            // button37
            // 
            this.button37.Location = new System.Drawing.Point(120, 64);
            this.button37.Size = new System.Drawing.Size(90, 23);
            this.button37.Text = "Download";
            this.button37.Click += new System.EventHandler(this.button37_Click);
            // 
            // button24
            // 
            this.button24.Location = new System.Drawing.Point(216, 64);
            this.button24.Size = new System.Drawing.Size(130, 23);
            this.button24.Text = "Update (new model)";
            this.button24.Click += new System.EventHandler(this.button24_Click);
            // 
            // button41
            // 
            this.button41.Location = new System.Drawing.Point(352, 64);
            this.button41.Size = new System.Drawing.Size(90, 23);
            this.button41.Text = "Cancel";
            this.button41.Click += new System.EventHandler(this.button41_Click);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(612, 101);
            this.label17.Text = "0%";
            this.label17.AutoSize = true;
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(6, 128);
            this.textBox7.Size = new System.Drawing.Size(846, 400);
            this.textBox7.Multiline = true;
            this.textBox7.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox11);
            this.tabPage5.Controls.Add(this.groupBox12);
            this.tabPage5.Controls.Add(this.groupBox13);
            this.tabPage5.Controls.Add(this.textBox13);
            this.tabPage5.Controls.Add(this.groupBox14);
            this.tabPage5.Controls.Add(this.groupBox15);
            this.tabPage5.Controls.Add(this.groupBox16);
            this.tabPage5.Controls.Add(this.textBox36);
            this.tabPage5.Controls.Add(this.groupBox17);
            this.tabPage5.Controls.Add(this.textBox37);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Size = new System.Drawing.Size(872, 564);
            this.tabPage5.Text = "Memory switches";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.comboBox13);
            this.groupBox11.Controls.Add(this.button26);
            this.groupBox11.Controls.Add(this.button27);
            this.groupBox11.Location = new System.Drawing.Point(6, 6);
            this.groupBox11.Size = new System.Drawing.Size(280, 55);
            this.groupBox11.Text = "Presenter (memory switch 2)";
            // 
            // comboBox13
            // 
            this.comboBox13.Items.AddRange(new object[] {"0", "1", "2 : not change"});
            this.comboBox13.Location = new System.Drawing.Point(10, 22);
            this.comboBox13.Size = new System.Drawing.Size(100, 21);
            this.comboBox13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox13.FormattingEnabled = true;
            // 
            // button26
            // 
            this.button26.Location = new System.Drawing.Point(116, 20);
            this.button26.Size = new System.Drawing.Size(75, 23);
            this.button26.Text = "Write";
            this.button26.Click += new System.EventHandler(this.button26_Click);
            // 
            // button27
            // 
            this.button27.Location = new System.Drawing.Point(196, 20);
            this.button27.Size = new System.Drawing.Size(75, 23);
            this.button27.Text = "Read";
            this.button27.Click += new System.EventHandler(this.button27_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.comboBox22);
            this.groupBox12.Controls.Add(this.button14);
            this.groupBox12.Controls.Add(this.button12);
            this.groupBox12.Location = new System.Drawing.Point(6, 65);
            this.groupBox12.Size = new System.Drawing.Size(280, 55);
            this.groupBox12.Text = "Bezel (memory switch 3)";
            // 
            // comboBox22
            // 
            this.comboBox22.Items.AddRange(new object[] {"0", "1", "2 : not change"});
            this.comboBox22.Location = new System.Drawing.Point(10, 22);
            this.comboBox22.Size = new System.Drawing.Size(100, 21);
            this.comboBox22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox22.FormattingEnabled = true;
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(116, 20);
            this.button14.Size = new System.Drawing.Size(75, 23);
            this.button14.Text = "Write";
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(196, 20);
            this.button12.Size = new System.Drawing.Size(75, 23);
            this.button12.Text = "Read";
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label20);
            this.groupBox13.Controls.Add(this.comboBox24);
            this.groupBox13.Controls.Add(this.label21);
            this.groupBox13.Controls.Add(this.numericUpDown6);
            this.groupBox13.Controls.Add(this.button21);
            this.groupBox13.Controls.Add(this.button20);
            this.groupBox13.Location = new System.Drawing.Point(6, 124);
            this.groupBox13.Size = new System.Drawing.Size(280, 80);
            this.groupBox13.Text = "Bezel LED";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(10, 25);
            this.label20.Text = "Pattern";
            this.label20.AutoSize = true;
            // 
            // comboBox24
            // 
            this.comboBox24.Items.AddRange(new object[] {"0", "1", "2", "3"});
            this.comboBox24.Location = new System.Drawing.Point(60, 22);
            this.comboBox24.Size = new System.Drawing.Size(50, 21);
            this.comboBox24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox24.FormattingEnabled = true;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(10, 52);
            this.label21.Text = "Time";
            this.label21.AutoSize = true;
            // 
            // numericUpDown6
            // 
            this.numericUpDown6.Location = new System.Drawing.Point(60, 50);
            this.numericUpDown6.Size = new System.Drawing.Size(50, 20);
            this.numericUpDown6.Maximum = new decimal(new int[] {255, 0, 0, 0});
            // 
            // button21
            // 
            this.button21.Location = new System.Drawing.Point(116, 20);
            this.button21.Size = new System.Drawing.Size(75, 23);
            this.button21.Text = "Write";
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // button20
            // 
            this.button20.Location = new System.Drawing.Point(196, 20);
            this.button20.Size = new System.Drawing.Size(75, 23);
            this.button20.Text = "Read";
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(6, 210);
            this.textBox13.Size = new System.Drawing.Size(280, 100);
            this.textBox13.Multiline = true;
            this.textBox13.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.comboBox23);
            this.groupBox14.Controls.Add(this.button16);
            this.groupBox14.Controls.Add(this.button15);
            this.groupBox14.Location = new System.Drawing.Point(292, 6);
            this.groupBox14.Size = new System.Drawing.Size(280, 55);
            this.groupBox14.Text = "ESC/POS compatible mode";
            // 
            // comboBox23
            // 
            this.comboBox23.Items.AddRange(new object[] {"0", "1", "2 : not change"});
            this.comboBox23.Location = new System.Drawing.Point(10, 22);
            this.comboBox23.Size = new System.Drawing.Size(100, 21);
            this.comboBox23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox23.FormattingEnabled = true;
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(116, 20);
            this.button16.Size = new System.Drawing.Size(75, 23);
            this.button16.Text = "Write";
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(196, 20);
            this.button15.Size = new System.Drawing.Size(75, 23);
            this.button15.Text = "Read";
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.numericUpDown5);
            this.groupBox15.Controls.Add(this.button19);
            this.groupBox15.Controls.Add(this.button18);
            this.groupBox15.Location = new System.Drawing.Point(292, 65);
            this.groupBox15.Size = new System.Drawing.Size(280, 55);
            this.groupBox15.Text = "Black mark width";
            // 
            // numericUpDown5
            // 
            this.numericUpDown5.Location = new System.Drawing.Point(10, 23);
            this.numericUpDown5.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown5.Maximum = new decimal(new int[] {255, 0, 0, 0});
            // 
            // button19
            // 
            this.button19.Location = new System.Drawing.Point(116, 20);
            this.button19.Size = new System.Drawing.Size(75, 23);
            this.button19.Text = "Write";
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(196, 20);
            this.button18.Size = new System.Drawing.Size(75, 23);
            this.button18.Text = "Read";
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.comboBox14);
            this.groupBox16.Controls.Add(this.button29);
            this.groupBox16.Controls.Add(this.button32);
            this.groupBox16.Location = new System.Drawing.Point(292, 124);
            this.groupBox16.Size = new System.Drawing.Size(280, 80);
            this.groupBox16.Text = "Other";
            // 
            // comboBox14
            // 
            this.comboBox14.Items.AddRange(new object[] {"0", "1", "2"});
            this.comboBox14.Location = new System.Drawing.Point(10, 22);
            this.comboBox14.Size = new System.Drawing.Size(100, 21);
            this.comboBox14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox14.FormattingEnabled = true;
            // 
            // button29
            // 
            this.button29.Location = new System.Drawing.Point(116, 20);
            this.button29.Size = new System.Drawing.Size(75, 23);
            this.button29.Text = "ESC DEL";
            this.button29.Click += new System.EventHandler(this.button29_Click);
            // 
            // button32
            // 
            this.button32.Location = new System.Drawing.Point(116, 49);
            this.button32.Size = new System.Drawing.Size(75, 23);
            this.button32.Text = "GS ( A 'A'";
            this.button32.Click += new System.EventHandler(this.button32_Click);
            // 
            // textBox36
            // 
            this.textBox36.Location = new System.Drawing.Point(292, 210);
            this.textBox36.Size = new System.Drawing.Size(280, 100);
            this.textBox36.Multiline = true;
            this.textBox36.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.label22);
            this.groupBox17.Controls.Add(this.numericUpDown7);
            this.groupBox17.Controls.Add(this.button23);
            this.groupBox17.Controls.Add(this.button22);
            this.groupBox17.Controls.Add(this.label27);
            this.groupBox17.Controls.Add(this.comboBox25);
            this.groupBox17.Controls.Add(this.label28);
            this.groupBox17.Controls.Add(this.comboBox26);
            this.groupBox17.Controls.Add(this.label29);
            this.groupBox17.Controls.Add(this.comboBox27);
            this.groupBox17.Controls.Add(this.label32);
            this.groupBox17.Controls.Add(this.comboBox28);
            this.groupBox17.Controls.Add(this.label33);
            this.groupBox17.Controls.Add(this.comboBox29);
            this.groupBox17.Controls.Add(this.label34);
            this.groupBox17.Controls.Add(this.comboBox30);
            this.groupBox17.Controls.Add(this.label35);
            this.groupBox17.Controls.Add(this.comboBox31);
            this.groupBox17.Controls.Add(this.label36);
            this.groupBox17.Controls.Add(this.comboBox32);
            this.groupBox17.Location = new System.Drawing.Point(578, 6);
            this.groupBox17.Size = new System.Drawing.Size(280, 300);
            this.groupBox17.Text = "Memory switch";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(10, 24);
            this.label22.Text = "Switch";
            this.label22.AutoSize = true;
            // 
            // numericUpDown7
            // 
            this.numericUpDown7.Location = new System.Drawing.Point(60, 22);
            this.numericUpDown7.Size = new System.Drawing.Size(50, 20);
            this.numericUpDown7.Maximum = new decimal(new int[] {8, 0, 0, 0});
            this.numericUpDown7.ValueChanged += new System.EventHandler(this.numericUpDown7_ValueChanged);
            // 
            // button23
            // 
            this.button23.Location = new System.Drawing.Point(116, 20);
            this.button23.Size = new System.Drawing.Size(75, 23);
            this.button23.Text = "Write";
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // 
            // button22
            // 
            this.button22.Location = new System.Drawing.Point(196, 20);
            this.button22.Size = new System.Drawing.Size(75, 23);
            this.button22.Text = "Read";
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(10, 58);
            this.label27.Text = "d1 : ";
            this.label27.AutoSize = true;
            // 
            // comboBox25
            // 
            this.comboBox25.Items.AddRange(new object[] {"48 : Disable", "49 : Enable", "50 : not change"});
            this.comboBox25.Location = new System.Drawing.Point(150, 55);
            this.comboBox25.Size = new System.Drawing.Size(120, 21);
            this.comboBox25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox25.FormattingEnabled = true;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(10, 88);
            this.label28.Text = "d2 : ";
            this.label28.AutoSize = true;
            // 
            // comboBox26
            // 
            this.comboBox26.Items.AddRange(new object[] {"48 : Disable", "49 : Enable", "50 : not change"});
            this.comboBox26.Location = new System.Drawing.Point(150, 85);
            this.comboBox26.Size = new System.Drawing.Size(120, 21);
            this.comboBox26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox26.FormattingEnabled = true;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(10, 118);
            this.label29.Text = "d3 : ";
            this.label29.AutoSize = true;
            // 
            // comboBox27
            // 
            this.comboBox27.Items.AddRange(new object[] {"48 : Disable", "49 : Enable", "50 : not change"});
            this.comboBox27.Location = new System.Drawing.Point(150, 115);
            this.comboBox27.Size = new System.Drawing.Size(120, 21);
            this.comboBox27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox27.FormattingEnabled = true;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(10, 148);
            this.label32.Text = "d4 : ";
            this.label32.AutoSize = true;
            // 
            // comboBox28
            // 
            this.comboBox28.Items.AddRange(new object[] {"48 : Disable", "49 : Enable", "50 : not change"});
            this.comboBox28.Location = new System.Drawing.Point(150, 145);
            this.comboBox28.Size = new System.Drawing.Size(120, 21);
            this.comboBox28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox28.FormattingEnabled = true;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(10, 178);
            this.label33.Text = "d5 : ";
            this.label33.AutoSize = true;
            // 
            // comboBox29
            // 
            this.comboBox29.Items.AddRange(new object[] {"48 : Disable", "49 : Enable", "50 : not change"});
            this.comboBox29.Location = new System.Drawing.Point(150, 175);
            this.comboBox29.Size = new System.Drawing.Size(120, 21);
            this.comboBox29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox29.FormattingEnabled = true;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(10, 208);
            this.label34.Text = "d6 : ";
            this.label34.AutoSize = true;
            // 
            // comboBox30
            // 
            this.comboBox30.Items.AddRange(new object[] {"48 : Disable", "49 : Enable", "50 : not change"});
            this.comboBox30.Location = new System.Drawing.Point(150, 205);
            this.comboBox30.Size = new System.Drawing.Size(120, 21);
            this.comboBox30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox30.FormattingEnabled = true;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(10, 238);
            this.label35.Text = "d7 : ";
            this.label35.AutoSize = true;
            // 
            // comboBox31
            // 
            this.comboBox31.Items.AddRange(new object[] {"48 : Disable", "49 : Enable", "50 : not change"});
            this.comboBox31.Location = new System.Drawing.Point(150, 235);
            this.comboBox31.Size = new System.Drawing.Size(120, 21);
            this.comboBox31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox31.FormattingEnabled = true;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(10, 268);
            this.label36.Text = "d8 : ";
            this.label36.AutoSize = true;
            // 
            // comboBox32
            // 
            this.comboBox32.Items.AddRange(new object[] {"48 : Disable", "49 : Enable", "50 : not change"});
            this.comboBox32.Location = new System.Drawing.Point(150, 265);
            this.comboBox32.Size = new System.Drawing.Size(120, 21);
            this.comboBox32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox32.FormattingEnabled = true;
            // 
            // textBox37
            // 
            this.textBox37.Location = new System.Drawing.Point(578, 310);
            this.textBox37.Size = new System.Drawing.Size(280, 225);
            this.textBox37.Multiline = true;
            this.textBox37.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox18);
            this.tabPage6.Controls.Add(this.groupBox19);
            this.tabPage6.Controls.Add(this.groupBox20);
            this.tabPage6.Controls.Add(this.groupBox21);
            this.tabPage6.Controls.Add(this.groupBox22);
            this.tabPage6.Controls.Add(this.groupBox23);
            this.tabPage6.Controls.Add(this.groupBox24);
            this.tabPage6.Controls.Add(this.groupBox25);
            this.tabPage6.Controls.Add(this.groupBox26);
            this.tabPage6.Controls.Add(this.textBox17);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Size = new System.Drawing.Size(872, 564);
            this.tabPage6.Text = "Mobile models";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.numericUpDown9);
            this.groupBox18.Controls.Add(this.button44);
            this.groupBox18.Controls.Add(this.button45);
            this.groupBox18.Controls.Add(this.numericUpDown13);
            this.groupBox18.Controls.Add(this.button50);
            this.groupBox18.Location = new System.Drawing.Point(6, 6);
            this.groupBox18.Size = new System.Drawing.Size(280, 105);
            this.groupBox18.Text = "Bank / position adjustment";
            // 
            // numericUpDown9
            // 
            this.numericUpDown9.Location = new System.Drawing.Point(10, 23);
            this.numericUpDown9.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown9.Maximum = new decimal(new int[] {255, 0, 0, 0});
            // 
            // button44
            // 
            this.button44.Location = new System.Drawing.Point(116, 20);
            this.button44.Size = new System.Drawing.Size(90, 23);
            this.button44.Text = "Bank change";
            this.button44.Click += new System.EventHandler(this.button44_Click);
            // 
            // button45
            // 
            this.button45.Location = new System.Drawing.Point(116, 47);
            this.button45.Size = new System.Drawing.Size(90, 23);
            this.button45.Text = "Bank check";
            this.button45.Click += new System.EventHandler(this.button45_Click);
            // 
            // numericUpDown13
            // 
            this.numericUpDown13.Location = new System.Drawing.Point(10, 77);
            this.numericUpDown13.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown13.Maximum = new decimal(new int[] {255, 0, 0, 0});
            // 
            // button50
            // 
            this.button50.Location = new System.Drawing.Point(116, 74);
            this.button50.Size = new System.Drawing.Size(90, 23);
            this.button50.Text = "Adjust position";
            this.button50.Click += new System.EventHandler(this.button50_Click);
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.textBox20);
            this.groupBox19.Controls.Add(this.button49);
            this.groupBox19.Controls.Add(this.button52);
            this.groupBox19.Controls.Add(this.textBox14);
            this.groupBox19.Controls.Add(this.button48);
            this.groupBox19.Controls.Add(this.button53);
            this.groupBox19.Location = new System.Drawing.Point(6, 115);
            this.groupBox19.Size = new System.Drawing.Size(280, 80);
            this.groupBox19.Text = "Product name / device name";
            // 
            // textBox20
            // 
            this.textBox20.Location = new System.Drawing.Point(10, 21);
            this.textBox20.Size = new System.Drawing.Size(100, 20);
            // 
            // button49
            // 
            this.button49.Location = new System.Drawing.Point(116, 20);
            this.button49.Size = new System.Drawing.Size(75, 23);
            this.button49.Text = "Write";
            this.button49.Click += new System.EventHandler(this.button49_Click);
            // 
            // button52
            // 
            this.button52.Location = new System.Drawing.Point(196, 20);
            this.button52.Size = new System.Drawing.Size(75, 23);
            this.button52.Text = "Read";
            this.button52.Click += new System.EventHandler(this.button52_Click);
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(10, 50);
            this.textBox14.Size = new System.Drawing.Size(100, 20);
            // 
            // button48
            // 
            this.button48.Location = new System.Drawing.Point(116, 49);
            this.button48.Size = new System.Drawing.Size(75, 23);
            this.button48.Text = "Write";
            this.button48.Click += new System.EventHandler(this.button48_Click);
            // 
            // button53
            // 
            this.button53.Location = new System.Drawing.Point(196, 49);
            this.button53.Size = new System.Drawing.Size(75, 23);
            this.button53.Text = "Read";
            this.button53.Click += new System.EventHandler(this.button53_Click);
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.comboBox19);
            this.groupBox20.Controls.Add(this.comboBox20);
            this.groupBox20.Controls.Add(this.button46);
            this.groupBox20.Controls.Add(this.button51);
            this.groupBox20.Location = new System.Drawing.Point(6, 199);
            this.groupBox20.Size = new System.Drawing.Size(280, 80);
            this.groupBox20.Text = "Print option / security mode";
            // 
            // comboBox19
            // 
            this.comboBox19.Items.AddRange(new object[] {"0", "1", "2", "3"});
            this.comboBox19.Location = new System.Drawing.Point(10, 22);
            this.comboBox19.Size = new System.Drawing.Size(50, 21);
            this.comboBox19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox19.FormattingEnabled = true;
            // 
            // comboBox20
            // 
            this.comboBox20.Items.AddRange(new object[] {"0", "1"});
            this.comboBox20.Location = new System.Drawing.Point(66, 22);
            this.comboBox20.Size = new System.Drawing.Size(44, 21);
            this.comboBox20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox20.FormattingEnabled = true;
            // 
            // button46
            // 
            this.button46.Location = new System.Drawing.Point(116, 20);
            this.button46.Size = new System.Drawing.Size(75, 23);
            this.button46.Text = "Write";
            this.button46.Click += new System.EventHandler(this.button46_Click);
            // 
            // button51
            // 
            this.button51.Location = new System.Drawing.Point(116, 49);
            this.button51.Size = new System.Drawing.Size(155, 23);
            this.button51.Text = "Security mode";
            this.button51.Click += new System.EventHandler(this.button51_Click);
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.comboBox21);
            this.groupBox21.Controls.Add(this.button47);
            this.groupBox21.Controls.Add(this.button54);
            this.groupBox21.Location = new System.Drawing.Point(6, 283);
            this.groupBox21.Size = new System.Drawing.Size(280, 55);
            this.groupBox21.Text = "Bluetooth mode";
            // 
            // comboBox21
            // 
            this.comboBox21.Items.AddRange(new object[] {"0", "1"});
            this.comboBox21.Location = new System.Drawing.Point(10, 22);
            this.comboBox21.Size = new System.Drawing.Size(100, 21);
            this.comboBox21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox21.FormattingEnabled = true;
            // 
            // button47
            // 
            this.button47.Location = new System.Drawing.Point(116, 20);
            this.button47.Size = new System.Drawing.Size(75, 23);
            this.button47.Text = "Write";
            this.button47.Click += new System.EventHandler(this.button47_Click);
            // 
            // button54
            // 
            this.button54.Location = new System.Drawing.Point(196, 20);
            this.button54.Size = new System.Drawing.Size(75, 23);
            this.button54.Text = "Read";
            this.button54.Click += new System.EventHandler(this.button54_Click);
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.numericUpDown14);
            this.groupBox22.Controls.Add(this.button55);
            this.groupBox22.Controls.Add(this.button56);
            this.groupBox22.Location = new System.Drawing.Point(292, 6);
            this.groupBox22.Size = new System.Drawing.Size(280, 55);
            this.groupBox22.Text = "Print position";
            // 
            // numericUpDown14
            // 
            this.numericUpDown14.Location = new System.Drawing.Point(10, 23);
            this.numericUpDown14.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown14.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            // 
            // button55
            // 
            this.button55.Location = new System.Drawing.Point(116, 20);
            this.button55.Size = new System.Drawing.Size(75, 23);
            this.button55.Text = "Write";
            this.button55.Click += new System.EventHandler(this.button55_Click);
            // 
            // button56
            // 
            this.button56.Location = new System.Drawing.Point(196, 20);
            this.button56.Size = new System.Drawing.Size(75, 23);
            this.button56.Text = "Read";
            this.button56.Click += new System.EventHandler(this.button56_Click);
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.comboBox16);
            this.groupBox23.Controls.Add(this.button57);
            this.groupBox23.Controls.Add(this.button58);
            this.groupBox23.Location = new System.Drawing.Point(292, 65);
            this.groupBox23.Size = new System.Drawing.Size(280, 55);
            this.groupBox23.Text = "Paper mode";
            // 
            // comboBox16
            // 
            this.comboBox16.Items.AddRange(new object[] {"0", "1"});
            this.comboBox16.Location = new System.Drawing.Point(10, 22);
            this.comboBox16.Size = new System.Drawing.Size(100, 21);
            this.comboBox16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox16.FormattingEnabled = true;
            // 
            // button57
            // 
            this.button57.Location = new System.Drawing.Point(116, 20);
            this.button57.Size = new System.Drawing.Size(75, 23);
            this.button57.Text = "Write";
            this.button57.Click += new System.EventHandler(this.button57_Click);
            // 
            // button58
            // 
            this.button58.Location = new System.Drawing.Point(196, 20);
            this.button58.Size = new System.Drawing.Size(75, 23);
            this.button58.Text = "Read";
            this.button58.Click += new System.EventHandler(this.button58_Click);
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.comboBox17);
            this.groupBox24.Controls.Add(this.button59);
            this.groupBox24.Controls.Add(this.button60);
            this.groupBox24.Location = new System.Drawing.Point(292, 124);
            this.groupBox24.Size = new System.Drawing.Size(280, 55);
            this.groupBox24.Text = "Paper type";
            // 
            // comboBox17
            // 
            this.comboBox17.Items.AddRange(new object[] {"0", "1"});
            this.comboBox17.Location = new System.Drawing.Point(10, 22);
            this.comboBox17.Size = new System.Drawing.Size(100, 21);
            this.comboBox17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox17.FormattingEnabled = true;
            // 
            // button59
            // 
            this.button59.Location = new System.Drawing.Point(116, 20);
            this.button59.Size = new System.Drawing.Size(75, 23);
            this.button59.Text = "Write";
            this.button59.Click += new System.EventHandler(this.button59_Click);
            // 
            // button60
            // 
            this.button60.Location = new System.Drawing.Point(196, 20);
            this.button60.Size = new System.Drawing.Size(75, 23);
            this.button60.Text = "Read";
            this.button60.Click += new System.EventHandler(this.button60_Click);
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.comboBox15);
            this.groupBox25.Controls.Add(this.button61);
            this.groupBox25.Controls.Add(this.button62);
            this.groupBox25.Location = new System.Drawing.Point(292, 183);
            this.groupBox25.Size = new System.Drawing.Size(280, 55);
            this.groupBox25.Text = "Charge while power on";
            // 
            // comboBox15
            // 
            this.comboBox15.Items.AddRange(new object[] {"Disable", "Enable"});
            this.comboBox15.Location = new System.Drawing.Point(10, 22);
            this.comboBox15.Size = new System.Drawing.Size(100, 21);
            this.comboBox15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox15.FormattingEnabled = true;
            // 
            // button61
            // 
            this.button61.Location = new System.Drawing.Point(116, 20);
            this.button61.Size = new System.Drawing.Size(75, 23);
            this.button61.Text = "Write";
            this.button61.Click += new System.EventHandler(this.button61_Click);
            // 
            // button62
            // 
            this.button62.Location = new System.Drawing.Point(196, 20);
            this.button62.Size = new System.Drawing.Size(75, 23);
            this.button62.Text = "Read";
            this.button62.Click += new System.EventHandler(this.button62_Click);
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.comboBox18);
            this.groupBox26.Controls.Add(this.button4);
            this.groupBox26.Controls.Add(this.button13);
            this.groupBox26.Location = new System.Drawing.Point(292, 242);
            this.groupBox26.Size = new System.Drawing.Size(280, 55);
            this.groupBox26.Text = "Counters";
            // 
            // comboBox18
            // 
            this.comboBox18.Items.AddRange(new object[] {"Paper feed", "Head energizing", "Paper feed total", "Head energizing total"});
            this.comboBox18.Location = new System.Drawing.Point(10, 22);
            this.comboBox18.Size = new System.Drawing.Size(100, 21);
            this.comboBox18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox18.FormattingEnabled = true;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(116, 20);
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.Text = "Read";
            this.button4.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(196, 20);
            this.button13.Size = new System.Drawing.Size(75, 23);
            this.button13.Text = "Reset";
            this.button13.Click += new System.EventHandler(this.button13_Click_1);
            // 
            // textBox17
            // 
            this.textBox17.Location = new System.Drawing.Point(578, 6);
            this.textBox17.Size = new System.Drawing.Size(280, 530);
            this.textBox17.Multiline = true;
            this.textBox17.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.button40);
            this.tabPage7.Controls.Add(this.textBox19);
            this.tabPage7.Controls.Add(this.textBox21);
            this.tabPage7.Controls.Add(this.textBox27);
            this.tabPage7.Controls.Add(this.textBox22);
            this.tabPage7.Controls.Add(this.textBox23);
            this.tabPage7.Controls.Add(this.textBox35);
            this.tabPage7.Controls.Add(this.textBox25);
            this.tabPage7.Controls.Add(this.textBox26);
            this.tabPage7.Controls.Add(this.textBox33);
            this.tabPage7.Controls.Add(this.textBox29);
            this.tabPage7.Controls.Add(this.textBox24);
            this.tabPage7.Controls.Add(this.textBox28);
            this.tabPage7.Controls.Add(this.textBox34);
            this.tabPage7.Controls.Add(this.textBox31);
            this.tabPage7.Controls.Add(this.textBox32);
            this.tabPage7.Controls.Add(this.label23);
            this.tabPage7.Controls.Add(this.textBox30);
            this.tabPage7.Controls.Add(this.groupBox27);
            this.tabPage7.Controls.Add(this.groupBox28);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Size = new System.Drawing.Size(872, 564);
            this.tabPage7.Text = "Status";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            // 
            // button40
            // 
            this.button40.Location = new System.Drawing.Point(6, 6);
            this.button40.Size = new System.Drawing.Size(90, 23);
            this.button40.Text = "Status";
            this.button40.Click += new System.EventHandler(this.button40_Click);
            // 
            // textBox19
            // 
            this.textBox19.Location = new System.Drawing.Point(6, 40);
            this.textBox19.Size = new System.Drawing.Size(100, 20);
            this.textBox19.Text = "b0 0x08";
            this.textBox19.ReadOnly = true;
            // 
            // textBox21
            // 
            this.textBox21.Location = new System.Drawing.Point(116, 40);
            this.textBox21.Size = new System.Drawing.Size(100, 20);
            this.textBox21.Text = "b0 0x40";
            this.textBox21.ReadOnly = true;
            // 
            // textBox27
            // 
            this.textBox27.Location = new System.Drawing.Point(226, 40);
            this.textBox27.Size = new System.Drawing.Size(100, 20);
            this.textBox27.Text = "b1 0x01";
            this.textBox27.ReadOnly = true;
            // 
            // textBox22
            // 
            this.textBox22.Location = new System.Drawing.Point(336, 40);
            this.textBox22.Size = new System.Drawing.Size(100, 20);
            this.textBox22.Text = "b1 0x02";
            this.textBox22.ReadOnly = true;
            // 
            // textBox23
            // 
            this.textBox23.Location = new System.Drawing.Point(446, 40);
            this.textBox23.Size = new System.Drawing.Size(100, 20);
            this.textBox23.Text = "b1 0x04";
            this.textBox23.ReadOnly = true;
            // 
            // textBox35
            // 
            this.textBox35.Location = new System.Drawing.Point(6, 70);
            this.textBox35.Size = new System.Drawing.Size(100, 20);
            this.textBox35.Text = "b1 0x08";
            this.textBox35.ReadOnly = true;
            // 
            // textBox25
            // 
            this.textBox25.Location = new System.Drawing.Point(116, 70);
            this.textBox25.Size = new System.Drawing.Size(100, 20);
            this.textBox25.Text = "b1 0x20";
            this.textBox25.ReadOnly = true;
            // 
            // textBox26
            // 
            this.textBox26.Location = new System.Drawing.Point(226, 70);
            this.textBox26.Size = new System.Drawing.Size(100, 20);
            this.textBox26.Text = "b1 0x40";
            this.textBox26.ReadOnly = true;
            // 
            // textBox33
            // 
            this.textBox33.Location = new System.Drawing.Point(336, 70);
            this.textBox33.Size = new System.Drawing.Size(100, 20);
            this.textBox33.Text = "b1 0x01 (WSL)";
            this.textBox33.ReadOnly = true;
            // 
            // textBox29
            // 
            this.textBox29.Location = new System.Drawing.Point(446, 70);
            this.textBox29.Size = new System.Drawing.Size(100, 20);
            this.textBox29.Text = "b2 0x01";
            this.textBox29.ReadOnly = true;
            // 
            // textBox24
            // 
            this.textBox24.Location = new System.Drawing.Point(6, 100);
            this.textBox24.Size = new System.Drawing.Size(100, 20);
            this.textBox24.Text = "b2 0x02";
            this.textBox24.ReadOnly = true;
            // 
            // textBox28
            // 
            this.textBox28.Location = new System.Drawing.Point(116, 100);
            this.textBox28.Size = new System.Drawing.Size(100, 20);
            this.textBox28.Text = "b2 0x04";
            this.textBox28.ReadOnly = true;
            // 
            // textBox34
            // 
            this.textBox34.Location = new System.Drawing.Point(226, 100);
            this.textBox34.Size = new System.Drawing.Size(100, 20);
            this.textBox34.Text = "b2 0x08";
            this.textBox34.ReadOnly = true;
            // 
            // textBox31
            // 
            this.textBox31.Location = new System.Drawing.Point(336, 100);
            this.textBox31.Size = new System.Drawing.Size(100, 20);
            this.textBox31.Text = "b2 0x20";
            this.textBox31.ReadOnly = true;
            // 
            // textBox32
            // 
            this.textBox32.Location = new System.Drawing.Point(446, 100);
            this.textBox32.Size = new System.Drawing.Size(100, 20);
            this.textBox32.Text = "b2 0x40";
            this.textBox32.ReadOnly = true;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(6, 133);
            this.label23.Text = "b3";
            this.label23.AutoSize = true;
            // 
            // textBox30
            // 
            this.textBox30.Location = new System.Drawing.Point(40, 130);
            this.textBox30.Size = new System.Drawing.Size(66, 20);
            this.textBox30.ReadOnly = true;
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.checkBox2);
            this.groupBox27.Controls.Add(this.checkBox3);
            this.groupBox27.Controls.Add(this.button39);
            this.groupBox27.Location = new System.Drawing.Point(6, 165);
            this.groupBox27.Size = new System.Drawing.Size(300, 80);
            this.groupBox27.Text = "Automatic status";
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(10, 22);
            this.checkBox2.Text = "0x02";
            this.checkBox2.AutoSize = true;
            // 
            // checkBox3
            // 
            this.checkBox3.Location = new System.Drawing.Point(10, 47);
            this.checkBox3.Text = "0x04";
            this.checkBox3.AutoSize = true;
            // 
            // button39
            // 
            this.button39.Location = new System.Drawing.Point(116, 20);
            this.button39.Size = new System.Drawing.Size(90, 23);
            this.button39.Text = "Send";
            this.button39.Click += new System.EventHandler(this.button39_Click);
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.numericUpDown4);
            this.groupBox28.Controls.Add(this.button38);
            this.groupBox28.Location = new System.Drawing.Point(312, 165);
            this.groupBox28.Size = new System.Drawing.Size(300, 80);
            this.groupBox28.Text = "FS r";
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.Location = new System.Drawing.Point(10, 23);
            this.numericUpDown4.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown4.Maximum = new decimal(new int[] {255, 0, 0, 0});
            // 
            // button38
            // 
            this.button38.Location = new System.Drawing.Point(116, 20);
            this.button38.Size = new System.Drawing.Size(90, 23);
            this.button38.Text = "Send";
            this.button38.Click += new System.EventHandler(this.button38_Click);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.DC_VIEW);
            this.tabPage8.Controls.Add(this.groupBox29);
            this.tabPage8.Controls.Add(this.Clear_button);
            this.tabPage8.Controls.Add(this.groupBox30);
            this.tabPage8.Controls.Add(this.groupBox31);
            this.tabPage8.Controls.Add(this.DC_Text);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Size = new System.Drawing.Size(872, 564);
            this.tabPage8.Text = "Download character";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            // 
            // DC_VIEW
            // 
            this.DC_VIEW.Location = new System.Drawing.Point(6, 6);
            this.DC_VIEW.Size = new System.Drawing.Size(241, 241);
            this.DC_VIEW.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DC_VIEW_MClick);
            // 
            // groupBox29
            // 
            this.groupBox29.Controls.Add(this.Font_0816);
            this.groupBox29.Controls.Add(this.Font_1616);
            this.groupBox29.Controls.Add(this.Font_1224);
            this.groupBox29.Controls.Add(this.Font_2424);
            this.groupBox29.Location = new System.Drawing.Point(260, 6);
            this.groupBox29.Size = new System.Drawing.Size(200, 130);
            this.groupBox29.Text = "Font size";
            // 
            // Font_0816
            // 
            this.Font_0816.Location = new System.Drawing.Point(10, 20);
            this.Font_0816.Text = "8 x 16";
            this.Font_0816.AutoSize = true;
            this.Font_0816.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // Font_1616
            // 
            this.Font_1616.Location = new System.Drawing.Point(10, 45);
            this.Font_1616.Text = "16 x 16";
            this.Font_1616.AutoSize = true;
            this.Font_1616.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // Font_1224
            // 
            this.Font_1224.Location = new System.Drawing.Point(10, 70);
            this.Font_1224.Text = "12 x 24";
            this.Font_1224.AutoSize = true;
            this.Font_1224.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // Font_2424
            // 
            this.Font_2424.Location = new System.Drawing.Point(10, 95);
            this.Font_2424.Text = "24 x 24";
            this.Font_2424.AutoSize = true;
            this.Font_2424.Checked = true;
            this.Font_2424.TabStop = true;
            this.Font_2424.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // Clear_button
            // 
            this.Clear_button.Location = new System.Drawing.Point(470, 12);
            this.Clear_button.Size = new System.Drawing.Size(90, 23);
            this.Clear_button.Text = "Clear";
            this.Clear_button.Click += new System.EventHandler(this.Clear_button_Click);
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.Font_file);
            this.groupBox30.Controls.Add(this.Write_button);
            this.groupBox30.Controls.Add(this.Read_button);
            this.groupBox30.Location = new System.Drawing.Point(260, 142);
            this.groupBox30.Size = new System.Drawing.Size(400, 55);
            this.groupBox30.Text = "Glyph file";
            // 
            // Font_file
            // 
            this.Font_file.Location = new System.Drawing.Point(10, 21);
            this.Font_file.Size = new System.Drawing.Size(200, 20);
            // 
            // Write_button
            // 
            this.Write_button.Location = new System.Drawing.Point(216, 20);
            this.Write_button.Size = new System.Drawing.Size(80, 23);
            this.Write_button.Text = "Save";
            this.Write_button.Click += new System.EventHandler(this.Write_button_Click);
            // 
            // Read_button
            // 
            this.Read_button.Location = new System.Drawing.Point(302, 20);
            this.Read_button.Size = new System.Drawing.Size(80, 23);
            this.Read_button.Text = "Load";
            this.Read_button.Click += new System.EventHandler(this.Read_button_Click);
            // 
            // groupBox31
            // 
            this.groupBox31.Controls.Add(this.label24);
            this.groupBox31.Controls.Add(this.DC_Code);
            this.groupBox31.Controls.Add(this.area_rom);
            this.groupBox31.Controls.Add(this.area_ram);
            this.groupBox31.Controls.Add(this.Registration_button);
            this.groupBox31.Controls.Add(this.Print_button);
            this.groupBox31.Controls.Add(this.Erase_button);
            this.groupBox31.Location = new System.Drawing.Point(260, 203);
            this.groupBox31.Size = new System.Drawing.Size(400, 80);
            this.groupBox31.Text = "Printer";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(10, 24);
            this.label24.Text = "Code";
            this.label24.AutoSize = true;
            // 
            // DC_Code
            // 
            this.DC_Code.Location = new System.Drawing.Point(50, 22);
            this.DC_Code.Size = new System.Drawing.Size(60, 20);
            this.DC_Code.Minimum = new decimal(new int[] {32, 0, 0, 0});
            this.DC_Code.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.DC_Code.Value = new decimal(new int[] {65, 0, 0, 0});
            // 
            // area_rom
            // 
            this.area_rom.Location = new System.Drawing.Point(10, 50);
            this.area_rom.Text = "ROM";
            this.area_rom.AutoSize = true;
            // 
            // area_ram
            // 
            this.area_ram.Location = new System.Drawing.Point(130, 50);
            this.area_ram.Text = "RAM";
            this.area_ram.AutoSize = true;
            this.area_ram.Checked = true;
            this.area_ram.TabStop = true;
            // 
            // Registration_button
            // 
            this.Registration_button.Location = new System.Drawing.Point(130, 20);
            this.Registration_button.Size = new System.Drawing.Size(80, 23);
            this.Registration_button.Text = "Register";
            this.Registration_button.Click += new System.EventHandler(this.Registration_button_Click);
            // 
            // Print_button
            // 
            this.Print_button.Location = new System.Drawing.Point(216, 20);
            this.Print_button.Size = new System.Drawing.Size(80, 23);
            this.Print_button.Text = "Print";
            this.Print_button.Click += new System.EventHandler(this.Print_button_Click);
            // 
            // Erase_button
            // 
            this.Erase_button.Location = new System.Drawing.Point(302, 20);
            this.Erase_button.Size = new System.Drawing.Size(80, 23);
            this.Erase_button.Text = "Erase";
            this.Erase_button.Click += new System.EventHandler(this.Erase_button_Click);
            // 
            // DC_Text
            // 
            this.DC_Text.Location = new System.Drawing.Point(6, 290);
            this.DC_Text.Size = new System.Drawing.Size(500, 245);
            this.DC_Text.Multiline = true;
            this.DC_Text.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DC_Text.Font = new System.Drawing.Font("Courier New", 9F);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // serialPort1
            // 
            this.serialPort1.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(this.serialPort1_ErrorReceived);
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.intRcvData);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 614);
            this.Controls.Add(this.tabControl1);
            this.Text = "Printer setting and test";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DC_VIEW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DC_Code)).EndInit();
            this.groupBox31.ResumeLayout(false);
            this.groupBox31.PerformLayout();
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();
            this.groupBox29.ResumeLayout(false);
            this.groupBox29.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.groupBox28.ResumeLayout(false);
            this.groupBox28.PerformLayout();
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ComboBox1;
        private System.Windows.Forms.Button Button1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox ComboBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox ComboBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox ComboBox4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton ChkOtherModel;
        private System.Windows.Forms.RadioButton ChkFMP;
        private System.Windows.Forms.RadioButton NewFMP;
        private System.Windows.Forms.RadioButton ChkPMU;
        private System.Windows.Forms.RadioButton Chk62H;
        private System.Windows.Forms.RadioButton Chk638W;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox ComboBox7;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox ComboBox8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox ComboBox9;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox ComboBox10;
        private System.Windows.Forms.Button Button17;
        private System.Windows.Forms.Button Button9;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox ComboBox11;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox ComboBox12;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown NumericUpDown1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown NumericUpDown2;
        private System.Windows.Forms.Button Button7;
        private System.Windows.Forms.Button Button8;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox TextBox2;
        private System.Windows.Forms.Button Button3;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Button button31;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button button25;
        private System.Windows.Forms.TextBox textBox38;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TextBox TextBox4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox PictureBox1;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.Button button33;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton RadioButton6;
        private System.Windows.Forms.Button button34;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button button35;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.Button button36;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button37;
        private System.Windows.Forms.Button button24;
        private System.Windows.Forms.Button button41;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.ComboBox comboBox13;
        private System.Windows.Forms.Button button26;
        private System.Windows.Forms.Button button27;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.ComboBox comboBox22;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox comboBox24;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown numericUpDown6;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.ComboBox comboBox23;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.ComboBox comboBox14;
        private System.Windows.Forms.Button button29;
        private System.Windows.Forms.Button button32;
        private System.Windows.Forms.TextBox textBox36;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown numericUpDown7;
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox comboBox25;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox comboBox26;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox comboBox27;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox comboBox28;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox comboBox29;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox comboBox30;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox comboBox31;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox comboBox32;
        private System.Windows.Forms.TextBox textBox37;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.NumericUpDown numericUpDown9;
        private System.Windows.Forms.Button button44;
        private System.Windows.Forms.Button button45;
        private System.Windows.Forms.NumericUpDown numericUpDown13;
        private System.Windows.Forms.Button button50;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.Button button49;
        private System.Windows.Forms.Button button52;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.Button button48;
        private System.Windows.Forms.Button button53;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.ComboBox comboBox19;
        private System.Windows.Forms.ComboBox comboBox20;
        private System.Windows.Forms.Button button46;
        private System.Windows.Forms.Button button51;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.ComboBox comboBox21;
        private System.Windows.Forms.Button button47;
        private System.Windows.Forms.Button button54;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.NumericUpDown numericUpDown14;
        private System.Windows.Forms.Button button55;
        private System.Windows.Forms.Button button56;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.ComboBox comboBox16;
        private System.Windows.Forms.Button button57;
        private System.Windows.Forms.Button button58;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.ComboBox comboBox17;
        private System.Windows.Forms.Button button59;
        private System.Windows.Forms.Button button60;
        private System.Windows.Forms.GroupBox groupBox25;
        private System.Windows.Forms.ComboBox comboBox15;
        private System.Windows.Forms.Button button61;
        private System.Windows.Forms.Button button62;
        private System.Windows.Forms.GroupBox groupBox26;
        private System.Windows.Forms.ComboBox comboBox18;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Button button40;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.TextBox textBox21;
        private System.Windows.Forms.TextBox textBox27;
        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.TextBox textBox35;
        private System.Windows.Forms.TextBox textBox25;
        private System.Windows.Forms.TextBox textBox26;
        private System.Windows.Forms.TextBox textBox33;
        private System.Windows.Forms.TextBox textBox29;
        private System.Windows.Forms.TextBox textBox24;
        private System.Windows.Forms.TextBox textBox28;
        private System.Windows.Forms.TextBox textBox34;
        private System.Windows.Forms.TextBox textBox31;
        private System.Windows.Forms.TextBox textBox32;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textBox30;
        private System.Windows.Forms.GroupBox groupBox27;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.Button button39;
        private System.Windows.Forms.GroupBox groupBox28;
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.Button button38;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.PictureBox DC_VIEW;
        private System.Windows.Forms.GroupBox groupBox29;
        private System.Windows.Forms.RadioButton Font_0816;
        private System.Windows.Forms.RadioButton Font_1616;
        private System.Windows.Forms.RadioButton Font_1224;
        private System.Windows.Forms.RadioButton Font_2424;
        private System.Windows.Forms.Button Clear_button;
        private System.Windows.Forms.GroupBox groupBox30;
        private System.Windows.Forms.TextBox Font_file;
        private System.Windows.Forms.Button Write_button;
        private System.Windows.Forms.Button Read_button;
        private System.Windows.Forms.GroupBox groupBox31;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown DC_Code;
        private System.Windows.Forms.RadioButton area_rom;
        private System.Windows.Forms.RadioButton area_ram;
        private System.Windows.Forms.Button Registration_button;
        private System.Windows.Forms.Button Print_button;
        private System.Windows.Forms.Button Erase_button;
        private System.Windows.Forms.TextBox DC_Text;
        private System.Windows.Forms.Timer timer1;
        private System.IO.Ports.SerialPort serialPort1;
    }
}
