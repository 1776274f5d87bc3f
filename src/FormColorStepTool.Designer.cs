namespace ColorBug
{
    partial class FormColorStepTool
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal ColorButton colorButtonFirstStep;
        internal ColorButton colorButtonLastStep;
        private System.Windows.Forms.Label lblFirstStep;
        private System.Windows.Forms.Label lblLastStep;
        private System.Windows.Forms.Panel pnlSteps;
        private System.Windows.Forms.Label lblSteps;
        private System.Windows.Forms.TrackBar trackSteps;
        private System.Windows.Forms.Label lblStepCount;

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
            this.colorButtonFirstStep = new ColorButton();
            this.colorButtonLastStep = new ColorButton();
            this.lblFirstStep = new System.Windows.Forms.Label();
            this.lblLastStep = new System.Windows.Forms.Label();
            this.pnlSteps = new System.Windows.Forms.Panel();
            this.lblSteps = new System.Windows.Forms.Label();
            this.trackSteps = new System.Windows.Forms.TrackBar();
            this.lblStepCount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackSteps)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFirstStep
            // 
            this.lblFirstStep.AutoSize = true;
            this.lblFirstStep.Location = new System.Drawing.Point(9, 9);
            this.lblFirstStep.Name = "lblFirstStep";
            this.lblFirstStep.Size = new System.Drawing.Size(52, 13);
            this.lblFirstStep.TabIndex = 0;
            this.lblFirstStep.Text = "2201 First color";
            // 
            // colorButtonFirstStep
            // 
            this.colorButtonFirstStep.AllowDrop = true;
            this.colorButtonFirstStep.ColorFmt = null;
            this.colorButtonFirstStep.ColorName = null;
            this.colorButtonFirstStep.ColorValue = null;
            this.colorButtonFirstStep.IsActiveButton = false;
            this.colorButtonFirstStep.Location = new System.Drawing.Point(12, 26);
            this.colorButtonFirstStep.Name = "colorButtonFirstStep";
            this.colorButtonFirstStep.Size = new System.Drawing.Size(92, 48);
            this.colorButtonFirstStep.TabIndex = 1;
            this.colorButtonFirstStep.TabStop = false;
            // 
            // lblLastStep
            // 
            this.lblLastStep.AutoSize = true;
            this.lblLastStep.Location = new System.Drawing.Point(9, 271);
            this.lblLastStep.Name = "lblLastStep";
            this.lblLastStep.Size = new System.Drawing.Size(52, 13);
            this.lblLastStep.TabIndex = 2;
            this.lblLastStep.Text = "2202 Last color";
            // 
            // colorButtonLastStep
            // 
            this.colorButtonLastStep.AllowDrop = true;
            this.colorButtonLastStep.ColorFmt = null;
            this.colorButtonLastStep.ColorName = null;
            this.colorButtonLastStep.ColorValue = null;
            this.colorButtonLastStep.IsActiveButton = false;
            this.colorButtonLastStep.Location = new System.Drawing.Point(12, 288);
            this.colorButtonLastStep.Name = "colorButtonLastStep";
            this.colorButtonLastStep.Size = new System.Drawing.Size(92, 48);
            this.colorButtonLastStep.TabIndex = 3;
            this.colorButtonLastStep.TabStop = false;
            // 
            // pnlSteps
            // 
            this.pnlSteps.Location = new System.Drawing.Point(116, 26);
            this.pnlSteps.Name = "pnlSteps";
            this.pnlSteps.Size = new System.Drawing.Size(216, 310);
            this.pnlSteps.TabIndex = 4;
            // 
            // lblSteps
            // 
            this.lblSteps.AutoSize = true;
            this.lblSteps.Location = new System.Drawing.Point(9, 352);
            this.lblSteps.Name = "lblSteps";
            this.lblSteps.Size = new System.Drawing.Size(90, 13);
            this.lblSteps.TabIndex = 5;
            this.lblSteps.Text = "2203 Steps between";
            // 
            // trackSteps
            // 
            this.trackSteps.Location = new System.Drawing.Point(110, 348);
            this.trackSteps.Maximum = 10;
            this.trackSteps.Minimum = 1;
            this.trackSteps.Name = "trackSteps";
            this.trackSteps.Size = new System.Drawing.Size(179, 45);
            this.trackSteps.TabIndex = 6;
            this.trackSteps.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trackSteps.Value = 3;
            this.trackSteps.ValueChanged += new System.EventHandler(this.trackSteps_ValueChanged);
            // 
            // lblStepCount
            // 
            this.lblStepCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStepCount.Location = new System.Drawing.Point(295, 360);
            this.lblStepCount.Name = "lblStepCount";
            this.lblStepCount.Size = new System.Drawing.Size(37, 23);
            this.lblStepCount.TabIndex = 7;
            this.lblStepCount.Text = "3";
            // 
            // FormColorStepTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 400);
            this.Controls.Add(this.lblStepCount);
            this.Controls.Add(this.trackSteps);
            this.Controls.Add(this.lblSteps);
            this.Controls.Add(this.pnlSteps);
            this.Controls.Add(this.colorButtonLastStep);
            this.Controls.Add(this.lblLastStep);
            this.Controls.Add(this.colorButtonFirstStep);
            this.Controls.Add(this.lblFirstStep);
            this.KeyPreview = true;
            this.Name = "FormColorStepTool";
            this.Text = "2200 Color step tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormColorStepTool_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormColorStepTool_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.trackSteps)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
