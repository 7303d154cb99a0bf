namespace Statika
{
    partial class Statika
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Statika));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.new2DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dimensionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelSt2D = new System.Windows.Forms.Panel();
            this.gBKota = new System.Windows.Forms.GroupBox();
            this.gBLabel = new System.Windows.Forms.Label();
            this.gBTBDelka = new System.Windows.Forms.TextBox();
            this.gBBOK = new System.Windows.Forms.Button();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tSB1Bod = new System.Windows.Forms.ToolStripButton();
            this.tSB2Usecka = new System.Windows.Forms.ToolStripButton();
            this.tSSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSB4KotaXYZ = new System.Windows.Forms.ToolStripButton();
            this.tSB5KotaD = new System.Windows.Forms.ToolStripButton();
            this.tSSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tSDDBTvar = new System.Windows.Forms.ToolStripDropDownButton();
            this.tSMITvarKruh = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMITvarCtverec = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMITvarObdelnik = new System.Windows.Forms.ToolStripMenuItem();
            this.LP1 = new System.Windows.Forms.ToolStripLabel();
            this.TP1 = new System.Windows.Forms.ToolStripTextBox();
            this.tSDDBRovnost = new System.Windows.Forms.ToolStripDropDownButton();
            this.tSMIKonstantni = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMINekonstantni = new System.Windows.Forms.ToolStripMenuItem();
            this.LP2 = new System.Windows.Forms.ToolStripLabel();
            this.TP2 = new System.Windows.Forms.ToolStripTextBox();
            this.LP3 = new System.Windows.Forms.ToolStripLabel();
            this.TP3 = new System.Windows.Forms.ToolStripTextBox();
            this.LP4 = new System.Windows.Forms.ToolStripLabel();
            this.TP4 = new System.Windows.Forms.ToolStripTextBox();
            this.tSSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tSDDBVazby = new System.Windows.Forms.ToolStripDropDownButton();
            this.tSMIPodpora = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIRotacni = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIPosuvna = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIPosuvnaRotacni = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIVetknuti = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSDDBSily = new System.Windows.Forms.ToolStripDropDownButton();
            this.tSMIF = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIMo = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIMk = new System.Windows.Forms.ToolStripMenuItem();
            this.TSily = new System.Windows.Forms.ToolStripTextBox();
            this.LJednotky = new System.Windows.Forms.ToolStripLabel();
            this.tSDDBKolme = new System.Windows.Forms.ToolStripDropDownButton();
            this.tSMIKolme = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMINekolme = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tSBLupaPlus = new System.Windows.Forms.ToolStripButton();
            this.tSBLupaMinus = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelKrok = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelOrto = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSLDimenze = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSLRovinaXY = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSLRovinaXZ = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSLRovinaYZ = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelSt3D = new System.Windows.Forms.Panel();
            this.buttonGraf3D = new System.Windows.Forms.Button();
            this.buttonRozbor = new System.Windows.Forms.Button();
            this.panelStRozbor = new System.Windows.Forms.Panel();
            this.rTBRozbor = new System.Windows.Forms.RichTextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip.SuspendLayout();
            this.panelSt2D.SuspendLayout();
            this.gBKota.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1309, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.new2DToolStripMenuItem,
            this.newToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.loadToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // new2DToolStripMenuItem
            // 
            this.new2DToolStripMenuItem.Name = "new2DToolStripMenuItem";
            this.new2DToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.new2DToolStripMenuItem.Text = "New 2D";
            this.new2DToolStripMenuItem.Click += new System.EventHandler(this.new2DToolStripMenuItem_Click);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.newToolStripMenuItem.Text = "New 3D";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.loadToolStripMenuItem.Text = "Load";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.extitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dimensionToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // dimensionToolStripMenuItem
            // 
            this.dimensionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dToolStripMenuItem,
            this.dToolStripMenuItem1});
            this.dimensionToolStripMenuItem.Name = "dimensionToolStripMenuItem";
            this.dimensionToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.dimensionToolStripMenuItem.Text = "Dimension";
            this.dimensionToolStripMenuItem.Click += new System.EventHandler(this.dimensionToolStripMenuItem_Click);
            // 
            // dToolStripMenuItem
            // 
            this.dToolStripMenuItem.Checked = true;
            this.dToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dToolStripMenuItem.Name = "dToolStripMenuItem";
            this.dToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.dToolStripMenuItem.Text = "2D";
            this.dToolStripMenuItem.Click += new System.EventHandler(this.dToolStripMenuItem_Click);
            // 
            // dToolStripMenuItem1
            // 
            this.dToolStripMenuItem1.Name = "dToolStripMenuItem1";
            this.dToolStripMenuItem1.Size = new System.Drawing.Size(98, 22);
            this.dToolStripMenuItem1.Text = "3D";
            this.dToolStripMenuItem1.Click += new System.EventHandler(this.dToolStripMenuItem1_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // panelSt2D
            // 
            this.panelSt2D.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelSt2D.Controls.Add(this.gBKota);
            this.panelSt2D.Controls.Add(this.toolStrip);
            this.panelSt2D.Controls.Add(this.statusStrip);
            this.panelSt2D.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelSt2D.Location = new System.Drawing.Point(0, 27);
            this.panelSt2D.Name = "panelSt2D";
            this.panelSt2D.Size = new System.Drawing.Size(1200, 350);
            this.panelSt2D.TabIndex = 1;
            this.panelSt2D.Visible = false;
            this.panelSt2D.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSt2D_Paint);
            this.panelSt2D.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSt2D_MouseMove);
            this.panelSt2D.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSt2D_MouseDown);
            this.panelSt2D.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelSt2D_MouseUp);
            // 
            // gBKota
            // 
            this.gBKota.BackColor = System.Drawing.SystemColors.Control;
            this.gBKota.Controls.Add(this.gBLabel);
            this.gBKota.Controls.Add(this.gBTBDelka);
            this.gBKota.Controls.Add(this.gBBOK);
            this.gBKota.Location = new System.Drawing.Point(391, 91);
            this.gBKota.Name = "gBKota";
            this.gBKota.Size = new System.Drawing.Size(169, 99);
            this.gBKota.TabIndex = 6;
            this.gBKota.TabStop = false;
            this.gBKota.Text = "Kóta";
            this.gBKota.Visible = false;
            // 
            // gBLabel
            // 
            this.gBLabel.AutoSize = true;
            this.gBLabel.Location = new System.Drawing.Point(36, 16);
            this.gBLabel.Name = "gBLabel";
            this.gBLabel.Size = new System.Drawing.Size(58, 13);
            this.gBLabel.TabIndex = 2;
            this.gBLabel.Text = "Délka kóty";
            // 
            // gBTBDelka
            // 
            this.gBTBDelka.Location = new System.Drawing.Point(39, 32);
            this.gBTBDelka.Name = "gBTBDelka";
            this.gBTBDelka.Size = new System.Drawing.Size(100, 20);
            this.gBTBDelka.TabIndex = 1;
            this.gBTBDelka.Text = "50";
            // 
            // gBBOK
            // 
            this.gBBOK.Location = new System.Drawing.Point(39, 58);
            this.gBBOK.Name = "gBBOK";
            this.gBBOK.Size = new System.Drawing.Size(75, 23);
            this.gBBOK.TabIndex = 0;
            this.gBBOK.Text = "OK";
            this.gBBOK.UseVisualStyleBackColor = true;
            this.gBBOK.Click += new System.EventHandler(this.gBBOK_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSB1Bod,
            this.tSB2Usecka,
            this.tSSeparator1,
            this.tSB4KotaXYZ,
            this.tSB5KotaD,
            this.tSSeparator2,
            this.tSDDBTvar,
            this.LP1,
            this.TP1,
            this.tSDDBRovnost,
            this.LP2,
            this.TP2,
            this.LP3,
            this.TP3,
            this.LP4,
            this.TP4,
            this.tSSeparator3,
            this.tSDDBVazby,
            this.toolStripSeparator1,
            this.tSDDBSily,
            this.TSily,
            this.LJednotky,
            this.tSDDBKolme,
            this.toolStripSeparator2,
            this.tSBLupaPlus,
            this.tSBLupaMinus});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1200, 31);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            // 
            // tSB1Bod
            // 
            this.tSB1Bod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB1Bod.Image = ((System.Drawing.Image)(resources.GetObject("tSB1Bod.Image")));
            this.tSB1Bod.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB1Bod.Name = "tSB1Bod";
            this.tSB1Bod.Size = new System.Drawing.Size(28, 28);
            this.tSB1Bod.Click += new System.EventHandler(this.tSB1Bod_Click);
            // 
            // tSB2Usecka
            // 
            this.tSB2Usecka.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB2Usecka.Image = ((System.Drawing.Image)(resources.GetObject("tSB2Usecka.Image")));
            this.tSB2Usecka.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB2Usecka.Name = "tSB2Usecka";
            this.tSB2Usecka.Size = new System.Drawing.Size(28, 28);
            this.tSB2Usecka.Click += new System.EventHandler(this.tSB2Usecka_Click);
            // 
            // tSSeparator1
            // 
            this.tSSeparator1.Name = "tSSeparator1";
            this.tSSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // tSB4KotaXYZ
            // 
            this.tSB4KotaXYZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB4KotaXYZ.Image = ((System.Drawing.Image)(resources.GetObject("tSB4KotaXYZ.Image")));
            this.tSB4KotaXYZ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB4KotaXYZ.Name = "tSB4KotaXYZ";
            this.tSB4KotaXYZ.Size = new System.Drawing.Size(28, 28);
            this.tSB4KotaXYZ.Text = "toolStripButton1";
            this.tSB4KotaXYZ.Click += new System.EventHandler(this.tSB4KotaXYZ_Click);
            // 
            // tSB5KotaD
            // 
            this.tSB5KotaD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB5KotaD.Image = ((System.Drawing.Image)(resources.GetObject("tSB5KotaD.Image")));
            this.tSB5KotaD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB5KotaD.Name = "tSB5KotaD";
            this.tSB5KotaD.Size = new System.Drawing.Size(28, 28);
            this.tSB5KotaD.Text = "toolStripButton2";
            this.tSB5KotaD.Click += new System.EventHandler(this.tSB5KotaD_Click);
            // 
            // tSSeparator2
            // 
            this.tSSeparator2.Name = "tSSeparator2";
            this.tSSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // tSDDBTvar
            // 
            this.tSDDBTvar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSDDBTvar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMITvarKruh,
            this.tSMITvarCtverec,
            this.tSMITvarObdelnik});
            this.tSDDBTvar.Image = ((System.Drawing.Image)(resources.GetObject("tSDDBTvar.Image")));
            this.tSDDBTvar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSDDBTvar.Name = "tSDDBTvar";
            this.tSDDBTvar.Size = new System.Drawing.Size(37, 28);
            this.tSDDBTvar.Text = "toolStripSplitButton1";
            this.tSDDBTvar.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripSplitButton1_DropDownItemClicked);
            // 
            // tSMITvarKruh
            // 
            this.tSMITvarKruh.Image = ((System.Drawing.Image)(resources.GetObject("tSMITvarKruh.Image")));
            this.tSMITvarKruh.Name = "tSMITvarKruh";
            this.tSMITvarKruh.Size = new System.Drawing.Size(126, 22);
            this.tSMITvarKruh.Text = "Kruh";
            // 
            // tSMITvarCtverec
            // 
            this.tSMITvarCtverec.Image = ((System.Drawing.Image)(resources.GetObject("tSMITvarCtverec.Image")));
            this.tSMITvarCtverec.Name = "tSMITvarCtverec";
            this.tSMITvarCtverec.Size = new System.Drawing.Size(126, 22);
            this.tSMITvarCtverec.Text = "Čtverec";
            // 
            // tSMITvarObdelnik
            // 
            this.tSMITvarObdelnik.Image = ((System.Drawing.Image)(resources.GetObject("tSMITvarObdelnik.Image")));
            this.tSMITvarObdelnik.Name = "tSMITvarObdelnik";
            this.tSMITvarObdelnik.Size = new System.Drawing.Size(126, 22);
            this.tSMITvarObdelnik.Text = "Obdelník";
            // 
            // LP1
            // 
            this.LP1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LP1.Name = "LP1";
            this.LP1.Size = new System.Drawing.Size(21, 28);
            this.LP1.Text = "a=";
            // 
            // TP1
            // 
            this.TP1.Name = "TP1";
            this.TP1.Size = new System.Drawing.Size(50, 31);
            this.TP1.TextBox.MinimumSize = new System.Drawing.Size(50, 0);
            this.TP1.Text = "10";
            this.TP1.TextBox.TextChanged += new System.EventHandler(this.TP1_TextChanged);
            // 
            // tSDDBRovnost
            // 
            this.tSDDBRovnost.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSDDBRovnost.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIKonstantni,
            this.tSMINekonstantni});
            this.tSDDBRovnost.Image = ((System.Drawing.Image)(resources.GetObject("tSDDBRovnost.Image")));
            this.tSDDBRovnost.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSDDBRovnost.Name = "tSDDBRovnost";
            this.tSDDBRovnost.Size = new System.Drawing.Size(37, 28);
            this.tSDDBRovnost.Text = "toolStripDropDownButton1";
            this.tSDDBRovnost.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tSDDBRovnost_DropDownItemClicked);
            // 
            // tSMIKonstantni
            // 
            this.tSMIKonstantni.Image = ((System.Drawing.Image)(resources.GetObject("tSMIKonstantni.Image")));
            this.tSMIKonstantni.Name = "tSMIKonstantni";
            this.tSMIKonstantni.Size = new System.Drawing.Size(185, 22);
            this.tSMIKonstantni.Text = "Konstantní průměr";
            // 
            // tSMINekonstantni
            // 
            this.tSMINekonstantni.Image = ((System.Drawing.Image)(resources.GetObject("tSMINekonstantni.Image")));
            this.tSMINekonstantni.Name = "tSMINekonstantni";
            this.tSMINekonstantni.Size = new System.Drawing.Size(185, 22);
            this.tSMINekonstantni.Text = "Nekonstantní průměr";
            // 
            // LP2
            // 
            this.LP2.Name = "LP2";
            this.LP2.Size = new System.Drawing.Size(21, 28);
            this.LP2.Text = "b=";
            this.LP2.Visible = false;
            // 
            // TP2
            // 
            this.TP2.Name = "TP2";
            this.TP2.Size = new System.Drawing.Size(50, 31);
            this.TP2.TextBox.MinimumSize = new System.Drawing.Size(50, 0);
            this.TP2.Text = "10";
            this.TP2.Visible = false;
            this.TP2.TextBox.TextChanged += new System.EventHandler(this.TP2_TextChanged);
            // 
            // LP3
            // 
            this.LP3.AccessibleName = "";
            this.LP3.AccessibleRole = System.Windows.Forms.AccessibleRole.HelpBalloon;
            this.LP3.Name = "LP3";
            this.LP3.Size = new System.Drawing.Size(21, 28);
            this.LP3.Text = "a=";
            // 
            // TP3
            // 
            this.TP3.Name = "TP3";
            this.TP3.Size = new System.Drawing.Size(50, 31);
            this.TP3.TextBox.MinimumSize = new System.Drawing.Size(50, 0);
            this.TP3.Text = "10";
            this.TP3.TextBox.TextChanged += new System.EventHandler(this.TP3_TextChanged);
            // 
            // LP4
            // 
            this.LP4.Name = "LP4";
            this.LP4.Size = new System.Drawing.Size(21, 28);
            this.LP4.Text = "b=";
            this.LP4.Visible = false;
            // 
            // TP4
            // 
            this.TP4.Name = "TP4";
            this.TP4.Size = new System.Drawing.Size(50, 31);
            this.TP4.TextBox.MinimumSize = new System.Drawing.Size(50, 0);
            this.TP4.Text = "10";
            this.TP4.Visible = false;
            this.TP4.TextBox.TextChanged += new System.EventHandler(this.TP4_TextChanged);
            // 
            // tSSeparator3
            // 
            this.tSSeparator3.Name = "tSSeparator3";
            this.tSSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // tSDDBVazby
            // 
            this.tSDDBVazby.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSDDBVazby.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIPodpora,
            this.tSMIRotacni,
            this.tSMIPosuvna,
            this.tSMIPosuvnaRotacni,
            this.tSMIVetknuti});
            this.tSDDBVazby.Image = ((System.Drawing.Image)(resources.GetObject("tSDDBVazby.Image")));
            this.tSDDBVazby.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSDDBVazby.Name = "tSDDBVazby";
            this.tSDDBVazby.Size = new System.Drawing.Size(37, 28);
            this.tSDDBVazby.Text = "toolStripSplitButton2";
            this.tSDDBVazby.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tSSBVazby_DropDownItemClicked);
            // 
            // tSMIPodpora
            // 
            this.tSMIPodpora.Image = ((System.Drawing.Image)(resources.GetObject("tSMIPodpora.Image")));
            this.tSMIPodpora.Name = "tSMIPodpora";
            this.tSMIPodpora.Size = new System.Drawing.Size(163, 22);
            this.tSMIPodpora.Text = "Podpora";
            // 
            // tSMIRotacni
            // 
            this.tSMIRotacni.Image = ((System.Drawing.Image)(resources.GetObject("tSMIRotacni.Image")));
            this.tSMIRotacni.Name = "tSMIRotacni";
            this.tSMIRotacni.Size = new System.Drawing.Size(163, 22);
            this.tSMIRotacni.Text = "Rotační/Sférická";
            // 
            // tSMIPosuvna
            // 
            this.tSMIPosuvna.Image = ((System.Drawing.Image)(resources.GetObject("tSMIPosuvna.Image")));
            this.tSMIPosuvna.Name = "tSMIPosuvna";
            this.tSMIPosuvna.Size = new System.Drawing.Size(163, 22);
            this.tSMIPosuvna.Text = "Posuvná";
            // 
            // tSMIPosuvnaRotacni
            // 
            this.tSMIPosuvnaRotacni.Image = ((System.Drawing.Image)(resources.GetObject("tSMIPosuvnaRotacni.Image")));
            this.tSMIPosuvnaRotacni.Name = "tSMIPosuvnaRotacni";
            this.tSMIPosuvnaRotacni.Size = new System.Drawing.Size(163, 22);
            this.tSMIPosuvnaRotacni.Text = "Posuvná rotační";
            this.tSMIPosuvnaRotacni.Visible = false;
            // 
            // tSMIVetknuti
            // 
            this.tSMIVetknuti.Image = ((System.Drawing.Image)(resources.GetObject("tSMIVetknuti.Image")));
            this.tSMIVetknuti.Name = "tSMIVetknuti";
            this.tSMIVetknuti.Size = new System.Drawing.Size(163, 22);
            this.tSMIVetknuti.Text = "Vetknutí";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // tSDDBSily
            // 
            this.tSDDBSily.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSDDBSily.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIF,
            this.tSMIMo,
            this.tSMIMk});
            this.tSDDBSily.Image = ((System.Drawing.Image)(resources.GetObject("tSDDBSily.Image")));
            this.tSDDBSily.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSDDBSily.Name = "tSDDBSily";
            this.tSDDBSily.Size = new System.Drawing.Size(37, 28);
            this.tSDDBSily.Text = "toolStripSplitButton1";
            this.tSDDBSily.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tSDDBSily_DropDownItemClicked);
            // 
            // tSMIF
            // 
            this.tSMIF.Image = ((System.Drawing.Image)(resources.GetObject("tSMIF.Image")));
            this.tSMIF.Name = "tSMIF";
            this.tSMIF.Size = new System.Drawing.Size(99, 22);
            this.tSMIF.Text = "F";
            // 
            // tSMIMo
            // 
            this.tSMIMo.Image = ((System.Drawing.Image)(resources.GetObject("tSMIMo.Image")));
            this.tSMIMo.Name = "tSMIMo";
            this.tSMIMo.Size = new System.Drawing.Size(99, 22);
            this.tSMIMo.Text = "Mo";
            // 
            // tSMIMk
            // 
            this.tSMIMk.Image = ((System.Drawing.Image)(resources.GetObject("tSMIMk.Image")));
            this.tSMIMk.Name = "tSMIMk";
            this.tSMIMk.Size = new System.Drawing.Size(99, 22);
            this.tSMIMk.Text = "Mk";
            // 
            // TSily
            // 
            this.TSily.Name = "TSily";
            this.TSily.Size = new System.Drawing.Size(50, 31);
            this.TSily.TextBox.MinimumSize = new System.Drawing.Size(50, 0);
            this.TSily.Text = "100";
            this.TSily.TextChanged += new System.EventHandler(this.TSily_TextChanged);
            // 
            // LJednotky
            // 
            this.LJednotky.Name = "LJednotky";
            this.LJednotky.Size = new System.Drawing.Size(14, 28);
            this.LJednotky.Text = "N";
            // 
            // tSDDBKolme
            // 
            this.tSDDBKolme.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSDDBKolme.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIKolme,
            this.tSMINekolme});
            this.tSDDBKolme.Image = ((System.Drawing.Image)(resources.GetObject("tSDDBKolme.Image")));
            this.tSDDBKolme.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSDDBKolme.Name = "tSDDBKolme";
            this.tSDDBKolme.Size = new System.Drawing.Size(37, 28);
            this.tSDDBKolme.Text = "toolStripDropDownButton1";
            this.tSDDBKolme.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tSDDBKolme_DropDownItemClicked);
            // 
            // tSMIKolme
            // 
            this.tSMIKolme.Image = ((System.Drawing.Image)(resources.GetObject("tSMIKolme.Image")));
            this.tSMIKolme.Name = "tSMIKolme";
            this.tSMIKolme.Size = new System.Drawing.Size(125, 22);
            this.tSMIKolme.Text = "Kolmé";
            // 
            // tSMINekolme
            // 
            this.tSMINekolme.Image = ((System.Drawing.Image)(resources.GetObject("tSMINekolme.Image")));
            this.tSMINekolme.Name = "tSMINekolme";
            this.tSMINekolme.Size = new System.Drawing.Size(125, 22);
            this.tSMINekolme.Text = "Nekolmé";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // tSBLupaPlus
            // 
            this.tSBLupaPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBLupaPlus.Image = ((System.Drawing.Image)(resources.GetObject("tSBLupaPlus.Image")));
            this.tSBLupaPlus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBLupaPlus.Name = "tSBLupaPlus";
            this.tSBLupaPlus.Size = new System.Drawing.Size(28, 28);
            this.tSBLupaPlus.Text = "toolStripButton1";
            this.tSBLupaPlus.Click += new System.EventHandler(this.tSBLupaPlus_Click);
            // 
            // tSBLupaMinus
            // 
            this.tSBLupaMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBLupaMinus.Image = ((System.Drawing.Image)(resources.GetObject("tSBLupaMinus.Image")));
            this.tSBLupaMinus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBLupaMinus.Name = "tSBLupaMinus";
            this.tSBLupaMinus.Size = new System.Drawing.Size(28, 28);
            this.tSBLupaMinus.Text = "toolStripButton2";
            this.tSBLupaMinus.Click += new System.EventHandler(this.tSBLupaMinus_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelKrok,
            this.toolStripStatusLabelOrto,
            this.tSSLDimenze,
            this.tSSLRovinaXY,
            this.tSSLRovinaXZ,
            this.tSSLRovinaYZ});
            this.statusStrip.Location = new System.Drawing.Point(0, 328);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1200, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabelKrok
            // 
            this.toolStripStatusLabelKrok.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelKrok.Name = "toolStripStatusLabelKrok";
            this.toolStripStatusLabelKrok.Size = new System.Drawing.Size(34, 17);
            this.toolStripStatusLabelKrok.Text = "KROK";
            this.toolStripStatusLabelKrok.Visible = false;
            this.toolStripStatusLabelKrok.Click += new System.EventHandler(this.toolStripStatusLabelKrok_Click);
            // 
            // toolStripStatusLabelOrto
            // 
            this.toolStripStatusLabelOrto.Name = "toolStripStatusLabelOrto";
            this.toolStripStatusLabelOrto.Size = new System.Drawing.Size(36, 17);
            this.toolStripStatusLabelOrto.Text = "ORTO";
            this.toolStripStatusLabelOrto.Visible = false;
            this.toolStripStatusLabelOrto.Click += new System.EventHandler(this.toolStripStatusLabelOrto_Click);
            // 
            // tSSLDimenze
            // 
            this.tSSLDimenze.Name = "tSSLDimenze";
            this.tSSLDimenze.Size = new System.Drawing.Size(20, 17);
            this.tSSLDimenze.Text = "2D";
            this.tSSLDimenze.Click += new System.EventHandler(this.tSSLDimenze_Click);
            // 
            // tSSLRovinaXY
            // 
            this.tSSLRovinaXY.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tSSLRovinaXY.Name = "tSSLRovinaXY";
            this.tSSLRovinaXY.Size = new System.Drawing.Size(19, 17);
            this.tSSLRovinaXY.Text = "XY";
            this.tSSLRovinaXY.Click += new System.EventHandler(this.tSSLRovinaXY_Click);
            // 
            // tSSLRovinaXZ
            // 
            this.tSSLRovinaXZ.Name = "tSSLRovinaXZ";
            this.tSSLRovinaXZ.Size = new System.Drawing.Size(19, 17);
            this.tSSLRovinaXZ.Text = "XZ";
            this.tSSLRovinaXZ.Click += new System.EventHandler(this.tSSLRovinaXZ_Click);
            // 
            // tSSLRovinaYZ
            // 
            this.tSSLRovinaYZ.Name = "tSSLRovinaYZ";
            this.tSSLRovinaYZ.Size = new System.Drawing.Size(19, 17);
            this.tSSLRovinaYZ.Text = "YZ";
            this.tSSLRovinaYZ.Click += new System.EventHandler(this.tSSLRovinaYZ_Click);
            // 
            // panelSt3D
            // 
            this.panelSt3D.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panelSt3D.Location = new System.Drawing.Point(0, 409);
            this.panelSt3D.Name = "panelSt3D";
            this.panelSt3D.Size = new System.Drawing.Size(1200, 250);
            this.panelSt3D.TabIndex = 2;
            this.panelSt3D.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSt3D_Paint);
            // 
            // buttonGraf3D
            // 
            this.buttonGraf3D.Location = new System.Drawing.Point(499, 380);
            this.buttonGraf3D.Name = "buttonGraf3D";
            this.buttonGraf3D.Size = new System.Drawing.Size(75, 23);
            this.buttonGraf3D.TabIndex = 3;
            this.buttonGraf3D.Text = "Graf 3D";
            this.buttonGraf3D.UseVisualStyleBackColor = true;
            this.buttonGraf3D.Click += new System.EventHandler(this.buttonGraf3D_Click);
            // 
            // buttonRozbor
            // 
            this.buttonRozbor.Location = new System.Drawing.Point(36, 774);
            this.buttonRozbor.Name = "buttonRozbor";
            this.buttonRozbor.Size = new System.Drawing.Size(75, 23);
            this.buttonRozbor.TabIndex = 4;
            this.buttonRozbor.Text = "Rozbor";
            this.buttonRozbor.UseVisualStyleBackColor = true;
            this.buttonRozbor.Click += new System.EventHandler(this.buttonRozbor_Click);
            // 
            // panelStRozbor
            // 
            this.panelStRozbor.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelStRozbor.Location = new System.Drawing.Point(0, 880);
            this.panelStRozbor.Name = "panelStRozbor";
            this.panelStRozbor.Size = new System.Drawing.Size(1200, 300);
            this.panelStRozbor.TabIndex = 5;
            this.panelStRozbor.Paint += new System.Windows.Forms.PaintEventHandler(this.panelStRozbor_Paint);
            // 
            // rTBRozbor
            // 
            this.rTBRozbor.Font = new System.Drawing.Font("Courier New", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rTBRozbor.Location = new System.Drawing.Point(150, 710);
            this.rTBRozbor.Name = "rTBRozbor";
            this.rTBRozbor.ReadOnly = true;
            this.rTBRozbor.Size = new System.Drawing.Size(800, 150);
            this.rTBRozbor.TabIndex = 0;
            this.rTBRozbor.TabStop = false;
            this.rTBRozbor.Text = "Sem se bude vypisovat soustava resenych rovnic a jeji vysledek.";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "2D files (*.2D)|*.2D|All files (*.*)|*.*";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "2D files (*.2D)|*.2D|All files (*.*)|*.*";
            // 
            // Statika
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1326, 566);
            this.Controls.Add(this.rTBRozbor);
            this.Controls.Add(this.panelStRozbor);
            this.Controls.Add(this.buttonRozbor);
            this.Controls.Add(this.panelSt3D);
            this.Controls.Add(this.buttonGraf3D);
            this.Controls.Add(this.panelSt2D);
            this.Controls.Add(this.menuStrip);
            this.KeyPreview = true;
            this.Name = "Statika";
            this.Text = "Statika";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.panelSt2D.ResumeLayout(false);
            this.panelSt2D.PerformLayout();
            this.gBKota.ResumeLayout(false);
            this.gBKota.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelSt2D;
        private System.Windows.Forms.Panel panelSt3D;
        private System.Windows.Forms.Button buttonGraf3D;
        private System.Windows.Forms.Button buttonRozbor;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tSB1Bod;
        private System.Windows.Forms.ToolStripButton tSB2Usecka;
        private System.Windows.Forms.ToolStripSeparator tSSeparator1;
        private System.Windows.Forms.ToolStripButton tSB4KotaXYZ;
        private System.Windows.Forms.ToolStripButton tSB5KotaD;
        private System.Windows.Forms.ToolStripSeparator tSSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton tSDDBTvar;
        private System.Windows.Forms.ToolStripMenuItem tSMITvarKruh;
        private System.Windows.Forms.ToolStripMenuItem tSMITvarCtverec;
        private System.Windows.Forms.ToolStripMenuItem tSMITvarObdelnik;
        private System.Windows.Forms.ToolStripLabel LP1;
        private System.Windows.Forms.ToolStripTextBox TP1;
        private System.Windows.Forms.ToolStripLabel LP2;
        private System.Windows.Forms.ToolStripTextBox TP2;
        private System.Windows.Forms.ToolStripDropDownButton tSDDBRovnost;
        private System.Windows.Forms.ToolStripMenuItem tSMIKonstantni;
        private System.Windows.Forms.ToolStripMenuItem tSMINekonstantni;
        private System.Windows.Forms.ToolStripLabel LP3;
        private System.Windows.Forms.ToolStripTextBox TP3;
        private System.Windows.Forms.ToolStripLabel LP4;
        private System.Windows.Forms.ToolStripTextBox TP4;
        private System.Windows.Forms.ToolStripSeparator tSSeparator3;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelKrok;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelOrto;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel LJednotky;
        private System.Windows.Forms.ToolStripTextBox TSily;
        private System.Windows.Forms.ToolStripDropDownButton tSDDBKolme;
        private System.Windows.Forms.ToolStripDropDownButton tSDDBVazby;
        private System.Windows.Forms.ToolStripMenuItem tSMIPodpora;
        private System.Windows.Forms.ToolStripMenuItem tSMIRotacni;
        private System.Windows.Forms.ToolStripMenuItem tSMIPosuvna;
        private System.Windows.Forms.ToolStripMenuItem tSMIPosuvnaRotacni;
        private System.Windows.Forms.ToolStripMenuItem tSMIVetknuti;
        private System.Windows.Forms.ToolStripDropDownButton tSDDBSily;
        private System.Windows.Forms.ToolStripMenuItem tSMIF;
        private System.Windows.Forms.ToolStripMenuItem tSMIMo;
        private System.Windows.Forms.ToolStripMenuItem tSMIMk;
        private System.Windows.Forms.ToolStripMenuItem tSMIKolme;
        private System.Windows.Forms.ToolStripMenuItem tSMINekolme;
        private System.Windows.Forms.Panel panelStRozbor;
        private System.Windows.Forms.RichTextBox rTBRozbor;
        private System.Windows.Forms.ToolStripMenuItem new2DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dimensionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dToolStripMenuItem1;
        private System.Windows.Forms.ToolStripStatusLabel tSSLDimenze;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.GroupBox gBKota;
        private System.Windows.Forms.Label gBLabel;
        private System.Windows.Forms.TextBox gBTBDelka;
        private System.Windows.Forms.Button gBBOK;
        private System.Windows.Forms.ToolStripStatusLabel tSSLRovinaXY;
        private System.Windows.Forms.ToolStripStatusLabel tSSLRovinaXZ;
        private System.Windows.Forms.ToolStripStatusLabel tSSLRovinaYZ;
        private System.Windows.Forms.ToolStripButton tSBLupaPlus;
        private System.Windows.Forms.ToolStripButton tSBLupaMinus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private ClassLibraryStatika.Graf2D graf2D;
        private ClassLibraryStatika.Graf3D graf3D;
        private ClassLibraryStatika.Rozbor rozbor;
    }
}
