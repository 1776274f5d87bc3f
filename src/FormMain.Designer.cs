namespace ColorBug
{
    partial class FormMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("sugus");
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.splitContainerTop = new System.Windows.Forms.SplitContainer();
            this.pnlSample = new System.Windows.Forms.Panel();
            this.picClover = new System.Windows.Forms.PictureBox();
            this.colorButtonForeground = new ColorBug.ColorButton();
            this.colorButtonBackground = new ColorBug.ColorButton();
            this.lblSampleText = new System.Windows.Forms.Label();
            this.lblSampleTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lvwColorPalette = new System.Windows.Forms.ListView();
            this.lblColorPaletteHint = new System.Windows.Forms.Label();
            this.cmbPalettes = new System.Windows.Forms.ComboBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlCamera = new System.Windows.Forms.Panel();
            this.pnlSnapshotImage = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlCameraDrag = new System.Windows.Forms.Panel();
            this.btnSnapshotZoomOut = new System.Windows.Forms.Button();
            this.btnSnapshotZoomIn = new System.Windows.Forms.Button();
            this.picSnapshot = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabSliders = new System.Windows.Forms.TabControl();
            this.tabHsl = new System.Windows.Forms.TabPage();
            this.lblLumination = new System.Windows.Forms.Label();
            this.lblSaturaion = new System.Windows.Forms.Label();
            this.lblHue = new System.Windows.Forms.Label();
            this.colorSliderLuminance = new ColorBug.ColorSlider();
            this.colorSliderSaturation = new ColorBug.ColorSlider();
            this.colorSliderHue = new ColorBug.ColorSlider();
            this.numLuminance = new System.Windows.Forms.NumericUpDown();
            this.numSaturation = new System.Windows.Forms.NumericUpDown();
            this.numHue = new System.Windows.Forms.NumericUpDown();
            this.tabRgb = new System.Windows.Forms.TabPage();
            this.lblBlue = new System.Windows.Forms.Label();
            this.lblGreen = new System.Windows.Forms.Label();
            this.lblRed = new System.Windows.Forms.Label();
            this.numBlue = new System.Windows.Forms.NumericUpDown();
            this.numGreen = new System.Windows.Forms.NumericUpDown();
            this.numRed = new System.Windows.Forms.NumericUpDown();
            this.colorSliderBlue = new ColorBug.ColorSlider();
            this.colorSliderGreen = new ColorBug.ColorSlider();
            this.colorSliderRed = new ColorBug.ColorSlider();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.btnPaste = new System.Windows.Forms.ToolStripButton();
            this.btnColorFormats = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnPalette = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnNewPalette = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRenamePalette = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDeletePalette = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaletteSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNewColor = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRenameColor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteColor = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPaletteSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLoadPalette = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSavePalette = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportPalette = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportPaletteGimp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportPalettePaintshop = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportPaletteAdobe = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportPalette = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportPaletteGimp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportPalettePaintshop = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportPaletteAdobe = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowColorSteps = new System.Windows.Forms.ToolStripButton();
            this.btnShowGradientWizard = new System.Windows.Forms.ToolStripButton();
            this.btnAlwaysTop = new System.Windows.Forms.ToolStripButton();
            this.btnInfo = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.splitContainerTop.Panel1.SuspendLayout();
            this.splitContainerTop.Panel2.SuspendLayout();
            this.splitContainerTop.SuspendLayout();
            this.pnlSample.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClover)).BeginInit();
            this.panel2.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlCamera.SuspendLayout();
            this.pnlSnapshotImage.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSnapshot)).BeginInit();
            this.tabSliders.SuspendLayout();
            this.tabHsl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLuminance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSaturation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHue)).BeginInit();
            this.tabRgb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRed)).BeginInit();
            this.toolStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.pnlTop);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.pnlBottom);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(374, 378);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.RightToolStripPanel
            // 
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(374, 403);
            this.toolStripContainer1.TabIndex = 7;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripMain);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Controls.Add(this.splitContainerTop);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.pnlTop.Size = new System.Drawing.Size(374, 201);
            this.pnlTop.TabIndex = 8;
            // 
            // splitContainerTop
            // 
            this.splitContainerTop.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTop.Location = new System.Drawing.Point(4, 4);
            this.splitContainerTop.Name = "splitContainerTop";
            // 
            // splitContainerTop.Panel1
            // 
            this.splitContainerTop.Panel1.Controls.Add(this.pnlSample);
            // 
            // splitContainerTop.Panel2
            // 
            this.splitContainerTop.Panel2.Controls.Add(this.panel2);
            this.splitContainerTop.Panel2.Controls.Add(this.cmbPalettes);
            this.splitContainerTop.Size = new System.Drawing.Size(366, 197);
            this.splitContainerTop.SplitterDistance = 196;
            this.splitContainerTop.SplitterWidth = 6;
            this.splitContainerTop.TabIndex = 15;
            // 
            // pnlSample
            // 
            this.pnlSample.AllowDrop = true;
            this.pnlSample.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(235)))));
            this.pnlSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSample.Controls.Add(this.picClover);
            this.pnlSample.Controls.Add(this.colorButtonForeground);
            this.pnlSample.Controls.Add(this.colorButtonBackground);
            this.pnlSample.Controls.Add(this.lblSampleText);
            this.pnlSample.Controls.Add(this.lblSampleTitle);
            this.pnlSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSample.Location = new System.Drawing.Point(0, 0);
            this.pnlSample.Name = "pnlSample";
            this.pnlSample.Padding = new System.Windows.Forms.Padding(6);
            this.pnlSample.Size = new System.Drawing.Size(196, 197);
            this.pnlSample.TabIndex = 16;
            // 
            // picClover
            // 
            this.picClover.Image = global::ColorBug.Properties.Resources.clover;
            this.picClover.Location = new System.Drawing.Point(9, 35);
            this.picClover.Name = "picClover";
            this.picClover.Size = new System.Drawing.Size(29, 40);
            this.picClover.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picClover.TabIndex = 19;
            this.picClover.TabStop = false;
            // 
            // colorButtonForeground
            // 
            this.colorButtonForeground.AllowDrop = true;
            this.colorButtonForeground.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.colorButtonForeground.ColorFmt = null;
            this.colorButtonForeground.ColorName = null;
            this.colorButtonForeground.ColorValue = null;
            this.colorButtonForeground.IsActiveButton = false;
            this.colorButtonForeground.Location = new System.Drawing.Point(96, 142);
            this.colorButtonForeground.Name = "colorButtonForeground";
            this.colorButtonForeground.Size = new System.Drawing.Size(92, 48);
            this.colorButtonForeground.TabIndex = 18;
            this.colorButtonForeground.TabStop = false;
            this.colorButtonForeground.Text = "colorButton1";
            this.colorButtonForeground.ColorChanged += new System.EventHandler(this.colorButton_ColorChanged);
            this.colorButtonForeground.Enter += new System.EventHandler(this.colorButton_Enter);
            // 
            // colorButtonBackground
            // 
            this.colorButtonBackground.AllowDrop = true;
            this.colorButtonBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.colorButtonBackground.ColorFmt = null;
            this.colorButtonBackground.ColorName = null;
            this.colorButtonBackground.ColorValue = null;
            this.colorButtonBackground.IsActiveButton = false;
            this.colorButtonBackground.Location = new System.Drawing.Point(4, 142);
            this.colorButtonBackground.Name = "colorButtonBackground";
            this.colorButtonBackground.Size = new System.Drawing.Size(92, 48);
            this.colorButtonBackground.TabIndex = 17;
            this.colorButtonBackground.TabStop = false;
            this.colorButtonBackground.ColorChanged += new System.EventHandler(this.colorButton_ColorChanged);
            this.colorButtonBackground.Enter += new System.EventHandler(this.colorButton_Enter);
            // 
            // lblSampleText
            // 
            this.lblSampleText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSampleText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSampleText.Location = new System.Drawing.Point(38, 34);
            this.lblSampleText.Name = "lblSampleText";
            this.lblSampleText.Size = new System.Drawing.Size(150, 103);
            this.lblSampleText.TabIndex = 1;
            this.lblSampleText.Text = resources.GetString("lblSampleText.Text");
            // 
            // lblSampleTitle
            // 
            this.lblSampleTitle.AutoSize = true;
            this.lblSampleTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSampleTitle.Location = new System.Drawing.Point(5, 12);
            this.lblSampleTitle.Name = "lblSampleTitle";
            this.lblSampleTitle.Size = new System.Drawing.Size(150, 20);
            this.lblSampleTitle.TabIndex = 2;
            this.lblSampleTitle.Text = "1001Sample area";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lvwColorPalette);
            this.panel2.Controls.Add(this.lblColorPaletteHint);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 21);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(4);
            this.panel2.Size = new System.Drawing.Size(164, 176);
            this.panel2.TabIndex = 15;
            // 
            // lvwColorPalette
            // 
            this.lvwColorPalette.BackColor = System.Drawing.Color.White;
            this.lvwColorPalette.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwColorPalette.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwColorPalette.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.lvwColorPalette.LabelEdit = true;
            this.lvwColorPalette.Location = new System.Drawing.Point(4, 22);
            this.lvwColorPalette.MultiSelect = false;
            this.lvwColorPalette.Name = "lvwColorPalette";
            this.lvwColorPalette.Size = new System.Drawing.Size(156, 150);
            this.lvwColorPalette.TabIndex = 17;
            this.lvwColorPalette.UseCompatibleStateImageBehavior = false;
            this.lvwColorPalette.View = System.Windows.Forms.View.Details;
            this.lvwColorPalette.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvwColorPalette_ItemDrag);
            this.lvwColorPalette.SelectedIndexChanged += new System.EventHandler(this.lvwColorPalette_SelectedIndexChanged);
            this.lvwColorPalette.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvwColorPalette_KeyUp);
            // 
            // lblColorPaletteHint
            // 
            this.lblColorPaletteHint.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblColorPaletteHint.Location = new System.Drawing.Point(4, 4);
            this.lblColorPaletteHint.Name = "lblColorPaletteHint";
            this.lblColorPaletteHint.Size = new System.Drawing.Size(156, 18);
            this.lblColorPaletteHint.TabIndex = 16;
            this.lblColorPaletteHint.Text = "1004 Drag colors from/to color buttons";
            this.lblColorPaletteHint.UseMnemonic = false;
            // 
            // cmbPalettes
            // 
            this.cmbPalettes.DisplayMember = "Title";
            this.cmbPalettes.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbPalettes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPalettes.FormattingEnabled = true;
            this.cmbPalettes.Location = new System.Drawing.Point(0, 0);
            this.cmbPalettes.Name = "cmbPalettes";
            this.cmbPalettes.Size = new System.Drawing.Size(164, 21);
            this.cmbPalettes.TabIndex = 13;
            this.cmbPalettes.SelectedValueChanged += new System.EventHandler(this.cmbPalettes_SelectedValueChanged);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.pnlCamera);
            this.pnlBottom.Controls.Add(this.tabSliders);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 201);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new System.Windows.Forms.Padding(4);
            this.pnlBottom.Size = new System.Drawing.Size(374, 177);
            this.pnlBottom.TabIndex = 5;
            // 
            // pnlCamera
            // 
            this.pnlCamera.Controls.Add(this.pnlSnapshotImage);
            this.pnlCamera.Controls.Add(this.label4);
            this.pnlCamera.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCamera.Location = new System.Drawing.Point(201, 4);
            this.pnlCamera.Name = "pnlCamera";
            this.pnlCamera.Size = new System.Drawing.Size(168, 169);
            this.pnlCamera.TabIndex = 1;
            // 
            // pnlSnapshotImage
            // 
            this.pnlSnapshotImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSnapshotImage.Controls.Add(this.panel1);
            this.pnlSnapshotImage.Controls.Add(this.picSnapshot);
            this.pnlSnapshotImage.Location = new System.Drawing.Point(4, 20);
            this.pnlSnapshotImage.Name = "pnlSnapshotImage";
            this.pnlSnapshotImage.Size = new System.Drawing.Size(162, 148);
            this.pnlSnapshotImage.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pnlCameraDrag);
            this.panel1.Controls.Add(this.btnSnapshotZoomOut);
            this.panel1.Controls.Add(this.btnSnapshotZoomIn);
            this.panel1.Location = new System.Drawing.Point(127, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(34, 50);
            this.panel1.TabIndex = 7;
            // 
            // pnlCameraDrag
            // 
            this.pnlCameraDrag.BackColor = System.Drawing.Color.Transparent;
            this.pnlCameraDrag.BackgroundImage = global::ColorBug.Properties.Resources.Camera;
            this.pnlCameraDrag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlCameraDrag.Location = new System.Drawing.Point(0, 0);
            this.pnlCameraDrag.Name = "pnlCameraDrag";
            this.pnlCameraDrag.Size = new System.Drawing.Size(32, 32);
            this.pnlCameraDrag.TabIndex = 1;
            this.pnlCameraDrag.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlCameraDrag_MouseDown);
            this.pnlCameraDrag.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlCameraDrag_MouseMove);
            this.pnlCameraDrag.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlCameraDrag_MouseUp);
            // 
            // btnSnapshotZoomOut
            // 
            this.btnSnapshotZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSnapshotZoomOut.Location = new System.Drawing.Point(0, 31);
            this.btnSnapshotZoomOut.Name = "btnSnapshotZoomOut";
            this.btnSnapshotZoomOut.Size = new System.Drawing.Size(16, 16);
            this.btnSnapshotZoomOut.TabIndex = 1;
            this.btnSnapshotZoomOut.TabStop = false;
            this.btnSnapshotZoomOut.Text = "-";
            this.btnSnapshotZoomOut.UseVisualStyleBackColor = false;
            this.btnSnapshotZoomOut.Click += new System.EventHandler(this.btnSnapshotZoomOut_Click);
            // 
            // btnSnapshotZoomIn
            // 
            this.btnSnapshotZoomIn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSnapshotZoomIn.Location = new System.Drawing.Point(16, 31);
            this.btnSnapshotZoomIn.Name = "btnSnapshotZoomIn";
            this.btnSnapshotZoomIn.Size = new System.Drawing.Size(16, 16);
            this.btnSnapshotZoomIn.TabIndex = 0;
            this.btnSnapshotZoomIn.TabStop = false;
            this.btnSnapshotZoomIn.Text = "+";
            this.btnSnapshotZoomIn.UseVisualStyleBackColor = false;
            this.btnSnapshotZoomIn.Click += new System.EventHandler(this.btnSnapshotZoomIn_Click);
            // 
            // picSnapshot
            // 
            this.picSnapshot.BackColor = System.Drawing.Color.White;
            this.picSnapshot.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.picSnapshot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picSnapshot.Location = new System.Drawing.Point(0, 0);
            this.picSnapshot.Name = "picSnapshot";
            this.picSnapshot.Size = new System.Drawing.Size(160, 146);
            this.picSnapshot.TabIndex = 1;
            this.picSnapshot.TabStop = false;
            this.picSnapshot.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSnapshot_MouseDown);
            this.picSnapshot.MouseLeave += new System.EventHandler(this.picSnapshot_MouseLeave);
            this.picSnapshot.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picSnapshot_MouseMove);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(175, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "1200Drag the camera to the screen";
            // 
            // tabSliders
            // 
            this.tabSliders.Controls.Add(this.tabHsl);
            this.tabSliders.Controls.Add(this.tabRgb);
            this.tabSliders.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabSliders.Location = new System.Drawing.Point(4, 4);
            this.tabSliders.Name = "tabSliders";
            this.tabSliders.SelectedIndex = 0;
            this.tabSliders.Size = new System.Drawing.Size(197, 169);
            this.tabSliders.TabIndex = 13;
            // 
            // tabHsl
            // 
            this.tabHsl.BackColor = System.Drawing.Color.White;
            this.tabHsl.Controls.Add(this.lblLumination);
            this.tabHsl.Controls.Add(this.lblSaturaion);
            this.tabHsl.Controls.Add(this.lblHue);
            this.tabHsl.Controls.Add(this.colorSliderLuminance);
            this.tabHsl.Controls.Add(this.colorSliderSaturation);
            this.tabHsl.Controls.Add(this.colorSliderHue);
            this.tabHsl.Controls.Add(this.numLuminance);
            this.tabHsl.Controls.Add(this.numSaturation);
            this.tabHsl.Controls.Add(this.numHue);
            this.tabHsl.Location = new System.Drawing.Point(4, 22);
            this.tabHsl.Name = "tabHsl";
            this.tabHsl.Padding = new System.Windows.Forms.Padding(3);
            this.tabHsl.Size = new System.Drawing.Size(189, 143);
            this.tabHsl.TabIndex = 0;
            this.tabHsl.Text = "HSL";
            // 
            // lblLumination
            // 
            this.lblLumination.AutoSize = true;
            this.lblLumination.Location = new System.Drawing.Point(6, 92);
            this.lblLumination.Name = "lblLumination";
            this.lblLumination.Size = new System.Drawing.Size(82, 13);
            this.lblLumination.TabIndex = 24;
            this.lblLumination.Text = "1102Lumination";
            // 
            // lblSaturaion
            // 
            this.lblSaturaion.AutoSize = true;
            this.lblSaturaion.Location = new System.Drawing.Point(6, 50);
            this.lblSaturaion.Name = "lblSaturaion";
            this.lblSaturaion.Size = new System.Drawing.Size(79, 13);
            this.lblSaturaion.TabIndex = 23;
            this.lblSaturaion.Text = "1101Saturation";
            // 
            // lblHue
            // 
            this.lblHue.AutoSize = true;
            this.lblHue.Location = new System.Drawing.Point(6, 8);
            this.lblHue.Name = "lblHue";
            this.lblHue.Size = new System.Drawing.Size(51, 13);
            this.lblHue.TabIndex = 22;
            this.lblHue.Text = "1100Hue";
            // 
            // colorSliderLuminance
            // 
            this.colorSliderLuminance.Location = new System.Drawing.Point(6, 106);
            this.colorSliderLuminance.Mode = ColorBug.ColorSliderMode.Luminance;
            this.colorSliderLuminance.Name = "colorSliderLuminance";
            this.colorSliderLuminance.Size = new System.Drawing.Size(130, 24);
            this.colorSliderLuminance.TabIndex = 21;
            this.colorSliderLuminance.Text = "colorSliderLuminance";
            this.colorSliderLuminance.ValueChanged += new System.EventHandler(this.sliderHSLValueChanged);
            // 
            // colorSliderSaturation
            // 
            this.colorSliderSaturation.Location = new System.Drawing.Point(6, 64);
            this.colorSliderSaturation.Mode = ColorBug.ColorSliderMode.Saturation;
            this.colorSliderSaturation.Name = "colorSliderSaturation";
            this.colorSliderSaturation.Size = new System.Drawing.Size(130, 24);
            this.colorSliderSaturation.TabIndex = 20;
            this.colorSliderSaturation.Text = "colorSlider1";
            this.colorSliderSaturation.ValueChanged += new System.EventHandler(this.sliderHSLValueChanged);
            // 
            // colorSliderHue
            // 
            this.colorSliderHue.Location = new System.Drawing.Point(6, 22);
            this.colorSliderHue.Mode = ColorBug.ColorSliderMode.Hue;
            this.colorSliderHue.Name = "colorSliderHue";
            this.colorSliderHue.Size = new System.Drawing.Size(130, 24);
            this.colorSliderHue.TabIndex = 19;
            this.colorSliderHue.Text = "colorSlider1";
            this.colorSliderHue.ValueChanged += new System.EventHandler(this.sliderHSLValueChanged);
            // 
            // numLuminance
            // 
            this.numLuminance.Location = new System.Drawing.Point(140, 108);
            this.numLuminance.Name = "numLuminance";
            this.numLuminance.Size = new System.Drawing.Size(42, 20);
            this.numLuminance.TabIndex = 18;
            this.numLuminance.ValueChanged += new System.EventHandler(this.numHSLValueChanged);
            this.numLuminance.Enter += new System.EventHandler(this.numEnter);
            // 
            // numSaturation
            // 
            this.numSaturation.Location = new System.Drawing.Point(140, 66);
            this.numSaturation.Name = "numSaturation";
            this.numSaturation.Size = new System.Drawing.Size(42, 20);
            this.numSaturation.TabIndex = 17;
            this.numSaturation.ValueChanged += new System.EventHandler(this.numHSLValueChanged);
            this.numSaturation.Enter += new System.EventHandler(this.numEnter);
            // 
            // numHue
            // 
            this.numHue.Location = new System.Drawing.Point(140, 24);
            this.numHue.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numHue.Name = "numHue";
            this.numHue.Size = new System.Drawing.Size(42, 20);
            this.numHue.TabIndex = 16;
            this.numHue.ValueChanged += new System.EventHandler(this.numHSLValueChanged);
            this.numHue.Enter += new System.EventHandler(this.numEnter);
            // 
            // tabRgb
            // 
            this.tabRgb.BackColor = System.Drawing.Color.White;
            this.tabRgb.Controls.Add(this.lblBlue);
            this.tabRgb.Controls.Add(this.lblGreen);
            this.tabRgb.Controls.Add(this.lblRed);
            this.tabRgb.Controls.Add(this.numBlue);
            this.tabRgb.Controls.Add(this.numGreen);
            this.tabRgb.Controls.Add(this.numRed);
            this.tabRgb.Controls.Add(this.colorSliderBlue);
            this.tabRgb.Controls.Add(this.colorSliderGreen);
            this.tabRgb.Controls.Add(this.colorSliderRed);
            this.tabRgb.Location = new System.Drawing.Point(4, 22);
            this.tabRgb.Name = "tabRgb";
            this.tabRgb.Padding = new System.Windows.Forms.Padding(3);
            this.tabRgb.Size = new System.Drawing.Size(189, 143);
            this.tabRgb.TabIndex = 1;
            this.tabRgb.Text = "RGB";
            // 
            // lblBlue
            // 
            this.lblBlue.AutoSize = true;
            this.lblBlue.Location = new System.Drawing.Point(6, 92);
            this.lblBlue.Name = "lblBlue";
            this.lblBlue.Size = new System.Drawing.Size(52, 13);
            this.lblBlue.TabIndex = 33;
            this.lblBlue.Text = "1105Blue";
            // 
            // lblGreen
            // 
            this.lblGreen.AutoSize = true;
            this.lblGreen.Location = new System.Drawing.Point(6, 50);
            this.lblGreen.Name = "lblGreen";
            this.lblGreen.Size = new System.Drawing.Size(60, 13);
            this.lblGreen.TabIndex = 32;
            this.lblGreen.Text = "1104Green";
            // 
            // lblRed
            // 
            this.lblRed.AutoSize = true;
            this.lblRed.Location = new System.Drawing.Point(6, 8);
            this.lblRed.Name = "lblRed";
            this.lblRed.Size = new System.Drawing.Size(51, 13);
            this.lblRed.TabIndex = 31;
            this.lblRed.Text = "1103Red";
            // 
            // numBlue
            // 
            this.numBlue.Location = new System.Drawing.Point(140, 108);
            this.numBlue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numBlue.Name = "numBlue";
            this.numBlue.Size = new System.Drawing.Size(42, 20);
            this.numBlue.TabIndex = 27;
            this.numBlue.ValueChanged += new System.EventHandler(this.numRGBValueChanged);
            this.numBlue.Enter += new System.EventHandler(this.numEnter);
            // 
            // numGreen
            // 
            this.numGreen.Location = new System.Drawing.Point(140, 66);
            this.numGreen.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numGreen.Name = "numGreen";
            this.numGreen.Size = new System.Drawing.Size(42, 20);
            this.numGreen.TabIndex = 26;
            this.numGreen.ValueChanged += new System.EventHandler(this.numRGBValueChanged);
            this.numGreen.Enter += new System.EventHandler(this.numEnter);
            // 
            // numRed
            // 
            this.numRed.Location = new System.Drawing.Point(140, 24);
            this.numRed.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numRed.Name = "numRed";
            this.numRed.Size = new System.Drawing.Size(42, 20);
            this.numRed.TabIndex = 25;
            this.numRed.ValueChanged += new System.EventHandler(this.numRGBValueChanged);
            this.numRed.Enter += new System.EventHandler(this.numEnter);
            // 
            // colorSliderBlue
            // 
            this.colorSliderBlue.Location = new System.Drawing.Point(6, 106);
            this.colorSliderBlue.Mode = ColorBug.ColorSliderMode.Blue;
            this.colorSliderBlue.Name = "colorSliderBlue";
            this.colorSliderBlue.Size = new System.Drawing.Size(130, 24);
            this.colorSliderBlue.TabIndex = 30;
            this.colorSliderBlue.Text = "colorSlider1";
            this.colorSliderBlue.ValueChanged += new System.EventHandler(this.sliderRGBValueChanged);
            // 
            // colorSliderGreen
            // 
            this.colorSliderGreen.Location = new System.Drawing.Point(6, 64);
            this.colorSliderGreen.Mode = ColorBug.ColorSliderMode.Green;
            this.colorSliderGreen.Name = "colorSliderGreen";
            this.colorSliderGreen.Size = new System.Drawing.Size(130, 24);
            this.colorSliderGreen.TabIndex = 29;
            this.colorSliderGreen.Text = "colorSlider1";
            this.colorSliderGreen.ValueChanged += new System.EventHandler(this.sliderRGBValueChanged);
            // 
            // colorSliderRed
            // 
            this.colorSliderRed.Location = new System.Drawing.Point(6, 22);
            this.colorSliderRed.Mode = ColorBug.ColorSliderMode.Red;
            this.colorSliderRed.Name = "colorSliderRed";
            this.colorSliderRed.Size = new System.Drawing.Size(130, 24);
            this.colorSliderRed.TabIndex = 28;
            this.colorSliderRed.Text = "colorSlider1";
            this.colorSliderRed.ValueChanged += new System.EventHandler(this.sliderRGBValueChanged);
            // 
            // toolStripMain
            // 
            this.toolStripMain.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCopy,
            this.btnPaste,
            this.btnColorFormats,
            this.btnPalette,
            this.btnShowColorSteps,
            this.btnShowGradientWizard,
            this.btnAlwaysTop,
            this.btnInfo});
            this.toolStripMain.Location = new System.Drawing.Point(3, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(208, 25);
            this.toolStripMain.TabIndex = 7;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // btnCopy
            // 
            this.btnCopy.AutoToolTip = false;
            this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopy.Image = global::ColorBug.Properties.Resources.CopyHS;
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(23, 22);
            // 
            // btnPaste
            // 
            this.btnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPaste.Image = global::ColorBug.Properties.Resources.PasteHS;
            this.btnPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(23, 22);
            // 
            // btnColorFormats
            // 
            this.btnColorFormats.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnColorFormats.Image = global::ColorBug.Properties.Resources.format;
            this.btnColorFormats.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnColorFormats.Name = "btnColorFormats";
            this.btnColorFormats.Size = new System.Drawing.Size(29, 22);
            this.btnColorFormats.ToolTipText = "3103Select color format";
            // 
            // btnPalette
            // 
            this.btnPalette.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPalette.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewPalette,
            this.btnRenamePalette,
            this.btnDeletePalette,
            this.mnuPaletteSeparator1,
            this.mnuNewColor,
            this.btnRenameColor,
            this.mnuDeleteColor,
            this.btnPaletteSeparator2,
            this.mnuLoadPalette,
            this.mnuSavePalette,
            this.mnuImportPalette,
            this.mnuExportPalette});
            this.btnPalette.Image = global::ColorBug.Properties.Resources.ColorPalette;
            this.btnPalette.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPalette.Name = "btnPalette";
            this.btnPalette.Size = new System.Drawing.Size(29, 22);
            this.btnPalette.Text = "3300 Color palette";
            // 
            // btnNewPalette
            // 
            this.btnNewPalette.Name = "btnNewPalette";
            this.btnNewPalette.Size = new System.Drawing.Size(176, 22);
            this.btnNewPalette.Text = "New color palette...";
            // 
            // btnRenamePalette
            // 
            this.btnRenamePalette.Name = "btnRenamePalette";
            this.btnRenamePalette.Size = new System.Drawing.Size(176, 22);
            this.btnRenamePalette.Text = "Rename palette...";
            // 
            // btnDeletePalette
            // 
            this.btnDeletePalette.Image = global::ColorBug.Properties.Resources.Delete;
            this.btnDeletePalette.Name = "btnDeletePalette";
            this.btnDeletePalette.Size = new System.Drawing.Size(176, 22);
            this.btnDeletePalette.Text = "Delete color palette";
            // 
            // mnuPaletteSeparator1
            // 
            this.mnuPaletteSeparator1.Name = "mnuPaletteSeparator1";
            this.mnuPaletteSeparator1.Size = new System.Drawing.Size(173, 6);
            // 
            // mnuNewColor
            // 
            this.mnuNewColor.Name = "mnuNewColor";
            this.mnuNewColor.Size = new System.Drawing.Size(176, 22);
            this.mnuNewColor.Text = "New color";
            // 
            // btnRenameColor
            // 
            this.btnRenameColor.Name = "btnRenameColor";
            this.btnRenameColor.Size = new System.Drawing.Size(176, 22);
            this.btnRenameColor.Text = "Rename color";
            // 
            // mnuDeleteColor
            // 
            this.mnuDeleteColor.Name = "mnuDeleteColor";
            this.mnuDeleteColor.Size = new System.Drawing.Size(176, 22);
            this.mnuDeleteColor.Text = "Delete color";
            // 
            // btnPaletteSeparator2
            // 
            this.btnPaletteSeparator2.Name = "btnPaletteSeparator2";
            this.btnPaletteSeparator2.Size = new System.Drawing.Size(173, 6);
            // 
            // mnuLoadPalette
            // 
            this.mnuLoadPalette.Image = global::ColorBug.Properties.Resources.openHS;
            this.mnuLoadPalette.Name = "mnuLoadPalette";
            this.mnuLoadPalette.Size = new System.Drawing.Size(176, 22);
            this.mnuLoadPalette.Text = "Open";
            // 
            // mnuSavePalette
            // 
            this.mnuSavePalette.Image = global::ColorBug.Properties.Resources.saveHS;
            this.mnuSavePalette.Name = "mnuSavePalette";
            this.mnuSavePalette.Size = new System.Drawing.Size(176, 22);
            this.mnuSavePalette.Text = "Save";
            // 
            // mnuImportPalette
            // 
            this.mnuImportPalette.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuImportPaletteGimp,
            this.mnuImportPalettePaintshop,
            this.mnuImportPaletteAdobe});
            this.mnuImportPalette.Name = "mnuImportPalette";
            this.mnuImportPalette.Size = new System.Drawing.Size(176, 22);
            this.mnuImportPalette.Text = "3304Import palette";
            // 
            // mnuImportPaletteGimp
            // 
            this.mnuImportPaletteGimp.Name = "mnuImportPaletteGimp";
            this.mnuImportPaletteGimp.Size = new System.Drawing.Size(191, 22);
            this.mnuImportPaletteGimp.Text = "GIMP palette";
            // 
            // mnuImportPalettePaintshop
            // 
            this.mnuImportPalettePaintshop.Name = "mnuImportPalettePaintshop";
            this.mnuImportPalettePaintshop.Size = new System.Drawing.Size(191, 22);
            this.mnuImportPalettePaintshop.Text = "Paint Shop Pro palette";
            // 
            // mnuImportPaletteAdobe
            // 
            this.mnuImportPaletteAdobe.Name = "mnuImportPaletteAdobe";
            this.mnuImportPaletteAdobe.Size = new System.Drawing.Size(191, 22);
            this.mnuImportPaletteAdobe.Text = "Adobe palette";
            // 
            // mnuExportPalette
            // 
            this.mnuExportPalette.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExportPaletteGimp,
            this.mnuExportPalettePaintshop,
            this.mnuExportPaletteAdobe});
            this.mnuExportPalette.Name = "mnuExportPalette";
            this.mnuExportPalette.Size = new System.Drawing.Size(176, 22);
            this.mnuExportPalette.Text = "3303Export palette";
            // 
            // mnuExportPaletteGimp
            // 
            this.mnuExportPaletteGimp.Name = "mnuExportPaletteGimp";
            this.mnuExportPaletteGimp.Size = new System.Drawing.Size(191, 22);
            this.mnuExportPaletteGimp.Text = "GIMP palette";
            // 
            // mnuExportPalettePaintshop
            // 
            this.mnuExportPalettePaintshop.Name = "mnuExportPalettePaintshop";
            this.mnuExportPalettePaintshop.Size = new System.Drawing.Size(191, 22);
            this.mnuExportPalettePaintshop.Text = "Paint Shop Pro palette";
            // 
            // mnuExportPaletteAdobe
            // 
            this.mnuExportPaletteAdobe.Name = "mnuExportPaletteAdobe";
            this.mnuExportPaletteAdobe.Size = new System.Drawing.Size(191, 22);
            this.mnuExportPaletteAdobe.Text = "Adobe palette";
            // 
            // btnShowColorSteps
            // 
            this.btnShowColorSteps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowColorSteps.Image = global::ColorBug.Properties.Resources.Steps;
            this.btnShowColorSteps.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowColorSteps.Name = "btnShowColorSteps";
            this.btnShowColorSteps.Size = new System.Drawing.Size(23, 22);
            this.btnShowColorSteps.Text = "toolStripButton1";
            // 
            // btnShowGradientWizard
            // 
            this.btnShowGradientWizard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowGradientWizard.Image = global::ColorBug.Properties.Resources.GradientTool;
            this.btnShowGradientWizard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowGradientWizard.Name = "btnShowGradientWizard";
            this.btnShowGradientWizard.Size = new System.Drawing.Size(23, 22);
            this.btnShowGradientWizard.Text = "toolStripButton1";
            // 
            // btnAlwaysTop
            // 
            this.btnAlwaysTop.AutoToolTip = false;
            this.btnAlwaysTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAlwaysTop.Image = global::ColorBug.Properties.Resources.Unpinned;
            this.btnAlwaysTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAlwaysTop.Name = "btnAlwaysTop";
            this.btnAlwaysTop.Size = new System.Drawing.Size(23, 22);
            // 
            // btnInfo
            // 
            this.btnInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnInfo.Image = global::ColorBug.Properties.Resources.Info;
            this.btnInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(23, 22);
            this.btnInfo.Text = "toolStripButton1";
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(181, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "1004Drag color from sample area or...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolTipMain
            // 
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(374, 403);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.Text = "ColorBug";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.splitContainerTop.Panel1.ResumeLayout(false);
            this.splitContainerTop.Panel2.ResumeLayout(false);
            this.splitContainerTop.ResumeLayout(false);
            this.pnlSample.ResumeLayout(false);
            this.pnlSample.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClover)).EndInit();
            this.panel2.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlCamera.ResumeLayout(false);
            this.pnlCamera.PerformLayout();
            this.pnlSnapshotImage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSnapshot)).EndInit();
            this.tabSliders.ResumeLayout(false);
            this.tabHsl.ResumeLayout(false);
            this.tabHsl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLuminance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSaturation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHue)).EndInit();
            this.tabRgb.ResumeLayout(false);
            this.tabRgb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRed)).EndInit();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton btnAlwaysTop;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.ToolStripButton btnCopy;
        private System.Windows.Forms.SplitContainer splitContainerTop;
        private System.Windows.Forms.Panel pnlSample;
        private System.Windows.Forms.Label lblSampleText;
        private System.Windows.Forms.Label lblSampleTitle;
        private System.Windows.Forms.Panel pnlCamera;
        private System.Windows.Forms.Panel pnlCameraDrag;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabControl tabSliders;
        private System.Windows.Forms.TabPage tabHsl;
        private System.Windows.Forms.Label lblLumination;
        private System.Windows.Forms.Label lblSaturaion;
        private System.Windows.Forms.Label lblHue;
        private ColorSlider colorSliderLuminance;
        private ColorSlider colorSliderSaturation;
        private ColorSlider colorSliderHue;
        private System.Windows.Forms.NumericUpDown numLuminance;
        private System.Windows.Forms.NumericUpDown numSaturation;
        private System.Windows.Forms.NumericUpDown numHue;
        private System.Windows.Forms.TabPage tabRgb;
        private System.Windows.Forms.Label lblBlue;
        private System.Windows.Forms.Label lblGreen;
        private System.Windows.Forms.Label lblRed;
        private ColorSlider colorSliderBlue;
        private ColorSlider colorSliderGreen;
        private ColorSlider colorSliderRed;
        private System.Windows.Forms.NumericUpDown numBlue;
        private System.Windows.Forms.NumericUpDown numGreen;
        private System.Windows.Forms.NumericUpDown numRed;
        private System.Windows.Forms.Panel pnlSnapshotImage;
        private System.Windows.Forms.PictureBox picSnapshot;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripDropDownButton btnColorFormats;
        private System.Windows.Forms.ToolStripButton btnPaste;
        private System.Windows.Forms.ToolStripButton btnInfo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSnapshotZoomIn;
        private System.Windows.Forms.Button btnSnapshotZoomOut;
        private System.Windows.Forms.ComboBox cmbPalettes;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblColorPaletteHint;
        private System.Windows.Forms.ListView lvwColorPalette;
        private System.Windows.Forms.ToolStripDropDownButton btnPalette;
        private System.Windows.Forms.ToolStripMenuItem btnNewPalette;
        private System.Windows.Forms.ToolStripMenuItem btnDeletePalette;
        private System.Windows.Forms.ToolStripMenuItem btnRenameColor;
        private System.Windows.Forms.ToolStripSeparator mnuPaletteSeparator1;
        private System.Windows.Forms.ToolStripSeparator btnPaletteSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuExportPalette;
        private System.Windows.Forms.ToolStripMenuItem mnuExportPaletteGimp;
        private System.Windows.Forms.ToolStripMenuItem mnuImportPalette;
        private System.Windows.Forms.ToolStripMenuItem mnuImportPaletteGimp;
        private System.Windows.Forms.ToolStripMenuItem btnRenamePalette;
        private System.Windows.Forms.ToolStripMenuItem mnuExportPalettePaintshop;
        private System.Windows.Forms.ToolStripMenuItem mnuImportPalettePaintshop;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteColor;
        private System.Windows.Forms.ToolStripMenuItem mnuNewColor;
        private System.Windows.Forms.ToolTip toolTipMain;
        private System.Windows.Forms.ToolStripButton btnShowGradientWizard;
        private ColorButton colorButtonBackground;
        private ColorButton colorButtonForeground;
        private System.Windows.Forms.ToolStripMenuItem mnuLoadPalette;
        private System.Windows.Forms.ToolStripMenuItem mnuSavePalette;
        private System.Windows.Forms.ToolStripMenuItem mnuImportPaletteAdobe;
        private System.Windows.Forms.ToolStripMenuItem mnuExportPaletteAdobe;
        private System.Windows.Forms.PictureBox picClover;
        private System.Windows.Forms.ToolStripButton btnShowColorSteps;
    }
}
