namespace ColorBug
{
    partial class FormGradientTool
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlBottom;
        internal System.Windows.Forms.ToolTip toolTipGradient;
        private System.Windows.Forms.TrackBar trackGradientStrongness;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblGradientStrongness;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlColors;
        private System.Windows.Forms.Button btnExportCss;
        internal ColorButton colorButtonGradient;
        private ColorButtonPassive colorButtonGradientDarker;
        private ColorButtonPassive colorButtonGradientLighter;
        private ColorButtonPassive colorButtonGradientOriginal;
        private System.Windows.Forms.Label label3;
        private DoubleBufferPanel pnlGradients;
        private double _gradientStrongness = 2.0;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.colorButtonGradient = new ColorButton();
            this.lblGradientStrongness = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.trackGradientStrongness = new System.Windows.Forms.TrackBar();
            this.pnlGradients = new DoubleBufferPanel();
            this.pnlColors = new System.Windows.Forms.Panel();
            this.colorButtonGradientOriginal = new ColorButtonPassive();
            this.colorButtonGradientDarker = new ColorButtonPassive();
            this.btnExportCss = new System.Windows.Forms.Button();
            this.colorButtonGradientLighter = new ColorButtonPassive();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.toolTipGradient = new System.Windows.Forms.ToolTip(this.components);
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackGradientStrongness)).BeginInit();
            this.pnlGradients.SuspendLayout();
            this.pnlColors.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.colorButtonGradient);
            this.pnlBottom.Controls.Add(this.lblGradientStrongness);
            this.pnlBottom.Controls.Add(this.label1);
            this.pnlBottom.Controls.Add(this.trackGradientStrongness);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 336);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(384, 86);
            this.pnlBottom.TabIndex = 0;
            // 
            // colorButtonGradient
            // 
            this.colorButtonGradient.AllowDrop = true;
            this.colorButtonGradient.ColorFmt = null;
            this.colorButtonGradient.ColorName = null;
            this.colorButtonGradient.ColorValue = null;
            this.colorButtonGradient.IsActiveButton = false;
            this.colorButtonGradient.Location = new System.Drawing.Point(13, 17);
            this.colorButtonGradient.Name = "colorButtonGradient";
            this.colorButtonGradient.Size = new System.Drawing.Size(92, 48);
            this.colorButtonGradient.TabIndex = 0;
            this.colorButtonGradient.TabStop = false;
            this.colorButtonGradient.Text = "colorButton1";
            // 
            // lblGradientStrongness
            // 
            this.lblGradientStrongness.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGradientStrongness.Location = new System.Drawing.Point(299, 33);
            this.lblGradientStrongness.Name = "lblGradientStrongness";
            this.lblGradientStrongness.Size = new System.Drawing.Size(46, 23);
            this.lblGradientStrongness.TabIndex = 21;
            this.lblGradientStrongness.Text = "2.0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(121, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "2101 Intensity of gradient";
            // 
            // trackGradientStrongness
            // 
            this.trackGradientStrongness.BackColor = System.Drawing.SystemColors.Control;
            this.trackGradientStrongness.Location = new System.Drawing.Point(115, 33);
            this.trackGradientStrongness.Maximum = 40;
            this.trackGradientStrongness.Name = "trackGradientStrongness";
            this.trackGradientStrongness.Size = new System.Drawing.Size(179, 45);
            this.trackGradientStrongness.TabIndex = 1;
            this.trackGradientStrongness.TickFrequency = 10;
            this.trackGradientStrongness.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trackGradientStrongness.Value = 20;
            this.trackGradientStrongness.ValueChanged += new System.EventHandler(this.trackGradientStrongness_ValueChanged);
            // 
            // pnlGradients
            // 
            this.pnlGradients.AllowDrop = true;
            this.pnlGradients.BackColor = System.Drawing.Color.White;
            this.pnlGradients.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGradients.Controls.Add(this.pnlColors);
            this.pnlGradients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGradients.Location = new System.Drawing.Point(0, 0);
            this.pnlGradients.Name = "pnlGradients";
            this.pnlGradients.Padding = new System.Windows.Forms.Padding(6);
            this.pnlGradients.Size = new System.Drawing.Size(384, 336);
            this.pnlGradients.TabIndex = 17;
            this.pnlGradients.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlGradients_Paint);
            this.pnlGradients.Resize += new System.EventHandler(this.pnlGradients_Resize);
            // 
            // pnlColors
            // 
            this.pnlColors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlColors.Controls.Add(this.colorButtonGradientOriginal);
            this.pnlColors.Controls.Add(this.colorButtonGradientDarker);
            this.pnlColors.Controls.Add(this.btnExportCss);
            this.pnlColors.Controls.Add(this.colorButtonGradientLighter);
            this.pnlColors.Controls.Add(this.label2);
            this.pnlColors.Controls.Add(this.label3);
            this.pnlColors.Controls.Add(this.label4);
            this.pnlColors.Location = new System.Drawing.Point(-1, 173);
            this.pnlColors.Name = "pnlColors";
            this.pnlColors.Size = new System.Drawing.Size(247, 162);
            this.pnlColors.TabIndex = 9;
            // 
            // colorButtonGradientOriginal
            // 
            this.colorButtonGradientOriginal.ColorFmt = null;
            this.colorButtonGradientOriginal.ColorValue = null;
            this.colorButtonGradientOriginal.Location = new System.Drawing.Point(97, 46);
            this.colorButtonGradientOriginal.Name = "colorButtonGradientOriginal";
            this.colorButtonGradientOriginal.Size = new System.Drawing.Size(138, 27);
            this.colorButtonGradientOriginal.TabIndex = 1;
            this.colorButtonGradientOriginal.TabStop = false;
            this.colorButtonGradientOriginal.Text = "colorButtonPassive1";
            // 
            // colorButtonGradientDarker
            // 
            this.colorButtonGradientDarker.ColorFmt = null;
            this.colorButtonGradientDarker.ColorValue = null;
            this.colorButtonGradientDarker.Location = new System.Drawing.Point(97, 79);
            this.colorButtonGradientDarker.Name = "colorButtonGradientDarker";
            this.colorButtonGradientDarker.Size = new System.Drawing.Size(138, 27);
            this.colorButtonGradientDarker.TabIndex = 2;
            this.colorButtonGradientDarker.TabStop = false;
            this.colorButtonGradientDarker.Text = "colorButtonPassive1";
            // 
            // btnExportCss
            // 
            this.btnExportCss.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportCss.Location = new System.Drawing.Point(13, 119);
            this.btnExportCss.Name = "btnExportCss";
            this.btnExportCss.Size = new System.Drawing.Size(222, 27);
            this.btnExportCss.TabIndex = 3;
            this.btnExportCss.Text = "2123 CSS export...";
            this.toolTipGradient.SetToolTip(this.btnExportCss, "2124 Export gradient to CSS");
            this.btnExportCss.UseVisualStyleBackColor = true;
            this.btnExportCss.Click += new System.EventHandler(this.btnExportCss_Click);
            // 
            // colorButtonGradientLighter
            // 
            this.colorButtonGradientLighter.ColorFmt = null;
            this.colorButtonGradientLighter.ColorValue = null;
            this.colorButtonGradientLighter.Location = new System.Drawing.Point(97, 13);
            this.colorButtonGradientLighter.Name = "colorButtonGradientLighter";
            this.colorButtonGradientLighter.Size = new System.Drawing.Size(138, 27);
            this.colorButtonGradientLighter.TabIndex = 0;
            this.colorButtonGradientLighter.TabStop = false;
            this.colorButtonGradientLighter.Text = "colorButtonPassive1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "2121 Lighter";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 28;
            this.label3.Text = "2120 Original";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "2122 Darker";
            // 
            // FormGradientTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 422);
            this.Controls.Add(this.pnlGradients);
            this.Controls.Add(this.pnlBottom);
            this.KeyPreview = true;
            this.Name = "FormGradientTool";
            this.Text = "2100 Gradient tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGradientTool_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormGradientTool_KeyDown);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackGradientStrongness)).EndInit();
            this.pnlGradients.ResumeLayout(false);
            this.pnlColors.ResumeLayout(false);
            this.pnlColors.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
