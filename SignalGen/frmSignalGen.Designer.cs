namespace SignalGen
{
    partial class frmSignalGen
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
            this.tmrMeas = new System.Windows.Forms.Timer(this.components);
            this.lblFreq = new System.Windows.Forms.Label();
            this.btnInitWrite = new System.Windows.Forms.Button();
            this.btnWriteRam = new System.Windows.Forms.Button();
            this.btnStartGen = new System.Windows.Forms.Button();
            this.btnClk = new System.Windows.Forms.Button();
            this.trbAmp = new System.Windows.Forms.TrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbSquare = new System.Windows.Forms.RadioButton();
            this.rbSaw = new System.Windows.Forms.RadioButton();
            this.rbSine = new System.Windows.Forms.RadioButton();
            this.trbCoarse = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.trbFine = new System.Windows.Forms.TrackBar();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trbAmp)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbCoarse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbFine)).BeginInit();
            this.SuspendLayout();
            // 
            // tmrMeas
            // 
            this.tmrMeas.Enabled = true;
            this.tmrMeas.Interval = 500;
            // 
            // lblFreq
            // 
            this.lblFreq.AutoSize = true;
            this.lblFreq.Location = new System.Drawing.Point(146, 26);
            this.lblFreq.Name = "lblFreq";
            this.lblFreq.Size = new System.Drawing.Size(0, 13);
            this.lblFreq.TabIndex = 1;
            // 
            // btnInitWrite
            // 
            this.btnInitWrite.Location = new System.Drawing.Point(12, 12);
            this.btnInitWrite.Name = "btnInitWrite";
            this.btnInitWrite.Size = new System.Drawing.Size(75, 23);
            this.btnInitWrite.TabIndex = 5;
            this.btnInitWrite.Text = "Init Write";
            this.btnInitWrite.UseVisualStyleBackColor = true;
            this.btnInitWrite.Click += new System.EventHandler(this.btnInitWrite_Click);
            // 
            // btnWriteRam
            // 
            this.btnWriteRam.Location = new System.Drawing.Point(12, 41);
            this.btnWriteRam.Name = "btnWriteRam";
            this.btnWriteRam.Size = new System.Drawing.Size(75, 23);
            this.btnWriteRam.TabIndex = 6;
            this.btnWriteRam.Text = "Write Ram";
            this.btnWriteRam.UseVisualStyleBackColor = true;
            this.btnWriteRam.Click += new System.EventHandler(this.btnWriteRam_Click);
            // 
            // btnStartGen
            // 
            this.btnStartGen.Location = new System.Drawing.Point(149, 41);
            this.btnStartGen.Name = "btnStartGen";
            this.btnStartGen.Size = new System.Drawing.Size(75, 23);
            this.btnStartGen.TabIndex = 7;
            this.btnStartGen.Text = "Start Gen";
            this.btnStartGen.UseVisualStyleBackColor = true;
            this.btnStartGen.Click += new System.EventHandler(this.btnStartGen_Click);
            // 
            // btnClk
            // 
            this.btnClk.Location = new System.Drawing.Point(230, 41);
            this.btnClk.Name = "btnClk";
            this.btnClk.Size = new System.Drawing.Size(75, 23);
            this.btnClk.TabIndex = 8;
            this.btnClk.Text = "Clock";
            this.btnClk.UseVisualStyleBackColor = true;
            this.btnClk.Click += new System.EventHandler(this.btnClk_Click);
            // 
            // trbAmp
            // 
            this.trbAmp.Location = new System.Drawing.Point(12, 213);
            this.trbAmp.Maximum = 4095;
            this.trbAmp.Name = "trbAmp";
            this.trbAmp.Size = new System.Drawing.Size(357, 45);
            this.trbAmp.TabIndex = 9;
            this.trbAmp.TickFrequency = 50;
            this.trbAmp.Scroll += new System.EventHandler(this.trbAmp_Scroll);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 197);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Amp";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbSquare);
            this.groupBox1.Controls.Add(this.rbSaw);
            this.groupBox1.Controls.Add(this.rbSine);
            this.groupBox1.Location = new System.Drawing.Point(21, 84);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(125, 100);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Waveform";
            // 
            // rbSquare
            // 
            this.rbSquare.AutoSize = true;
            this.rbSquare.Location = new System.Drawing.Point(6, 66);
            this.rbSquare.Name = "rbSquare";
            this.rbSquare.Size = new System.Drawing.Size(59, 17);
            this.rbSquare.TabIndex = 2;
            this.rbSquare.TabStop = true;
            this.rbSquare.Text = "Square";
            this.rbSquare.UseVisualStyleBackColor = true;
            this.rbSquare.CheckedChanged += new System.EventHandler(this.rbSquare_CheckedChanged);
            // 
            // rbSaw
            // 
            this.rbSaw.AutoSize = true;
            this.rbSaw.Location = new System.Drawing.Point(6, 42);
            this.rbSaw.Name = "rbSaw";
            this.rbSaw.Size = new System.Drawing.Size(46, 17);
            this.rbSaw.TabIndex = 1;
            this.rbSaw.TabStop = true;
            this.rbSaw.Text = "Saw";
            this.rbSaw.UseVisualStyleBackColor = true;
            this.rbSaw.CheckedChanged += new System.EventHandler(this.rbSaw_CheckedChanged);
            // 
            // rbSine
            // 
            this.rbSine.AutoSize = true;
            this.rbSine.Location = new System.Drawing.Point(6, 19);
            this.rbSine.Name = "rbSine";
            this.rbSine.Size = new System.Drawing.Size(46, 17);
            this.rbSine.TabIndex = 0;
            this.rbSine.TabStop = true;
            this.rbSine.Text = "Sine";
            this.rbSine.UseVisualStyleBackColor = true;
            this.rbSine.CheckedChanged += new System.EventHandler(this.rbSine_CheckedChanged);
            // 
            // trbCoarse
            // 
            this.trbCoarse.Location = new System.Drawing.Point(12, 274);
            this.trbCoarse.Maximum = 8192;
            this.trbCoarse.Name = "trbCoarse";
            this.trbCoarse.Size = new System.Drawing.Size(357, 45);
            this.trbCoarse.TabIndex = 12;
            this.trbCoarse.TickFrequency = 256;
            this.trbCoarse.Value = 1296;
            this.trbCoarse.Scroll += new System.EventHandler(this.trbCoarse_Scroll);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 255);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Freq";
            // 
            // trbFine
            // 
            this.trbFine.Location = new System.Drawing.Point(12, 303);
            this.trbFine.Maximum = 65535;
            this.trbFine.Name = "trbFine";
            this.trbFine.Size = new System.Drawing.Size(357, 45);
            this.trbFine.TabIndex = 14;
            this.trbFine.TickFrequency = 1000;
            this.trbFine.Value = 16385;
            this.trbFine.Scroll += new System.EventHandler(this.trbFine_Scroll);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(172, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Freq:";
            // 
            // frmSignalGen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(381, 370);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.trbFine);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.trbCoarse);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.trbAmp);
            this.Controls.Add(this.btnClk);
            this.Controls.Add(this.btnStartGen);
            this.Controls.Add(this.btnWriteRam);
            this.Controls.Add(this.btnInitWrite);
            this.Controls.Add(this.lblFreq);
            this.Name = "frmSignalGen";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "ClockGen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SignalGen_FormClosing);
            this.Load += new System.EventHandler(this.SignalGen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trbAmp)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbCoarse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbFine)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion

        private System.Windows.Forms.Timer tmrMeas;
        private System.Windows.Forms.Label lblFreq;
        private System.Windows.Forms.Button btnInitWrite;
        private System.Windows.Forms.Button btnWriteRam;
        private System.Windows.Forms.Button btnStartGen;
        private System.Windows.Forms.Button btnClk;
        private System.Windows.Forms.TrackBar trbAmp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbSquare;
        private System.Windows.Forms.RadioButton rbSaw;
        private System.Windows.Forms.RadioButton rbSine;
        private System.Windows.Forms.TrackBar trbCoarse;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TrackBar trbFine;
        private System.Windows.Forms.Label label5;



    }
}
