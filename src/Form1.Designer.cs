namespace Cesticky
{
    partial class Form1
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
            this.mapCanvas = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.destinationTextbox = new System.Windows.Forms.TextBox();
            this.connectButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lastCoordinateLbl = new System.Windows.Forms.Label();
            this.jumpingGroupbox = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.jumpToCoordinatesBtn = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.skokXUpDown = new System.Windows.Forms.NumericUpDown();
            this.skokYUpDown = new System.Windows.Forms.NumericUpDown();
            this.totalLoadNumLabel = new System.Windows.Forms.Label();
            this.loadedSoFarLabel = new System.Windows.Forms.Label();
            this.loadingProgressBar = new System.Windows.Forms.ProgressBar();
            this.zoomUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.obceCombobox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.jumpingGroupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skokXUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.skokYUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // mapCanvas
            // 
            this.mapCanvas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mapCanvas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mapCanvas.Location = new System.Drawing.Point(12, 12);
            this.mapCanvas.Name = "mapCanvas";
            this.mapCanvas.Size = new System.Drawing.Size(620, 452);
            this.mapCanvas.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(78, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "IP:port";
            // 
            // destinationTextbox
            // 
            this.destinationTextbox.Location = new System.Drawing.Point(6, 32);
            this.destinationTextbox.Name = "destinationTextbox";
            this.destinationTextbox.Size = new System.Drawing.Size(110, 20);
            this.destinationTextbox.TabIndex = 2;
            this.destinationTextbox.Text = "192.168.2.76:80";
            this.destinationTextbox.Leave += new System.EventHandler(this.destinationTextbox_Leave);
            // 
            // connectButton
            // 
            this.connectButton.Location = new System.Drawing.Point(6, 58);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(110, 22);
            this.connectButton.TabIndex = 3;
            this.connectButton.Text = "Připojit se";
            this.connectButton.UseVisualStyleBackColor = true;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.obceCombobox);
            this.groupBox1.Controls.Add(this.lastCoordinateLbl);
            this.groupBox1.Controls.Add(this.jumpingGroupbox);
            this.groupBox1.Controls.Add(this.totalLoadNumLabel);
            this.groupBox1.Controls.Add(this.loadedSoFarLabel);
            this.groupBox1.Controls.Add(this.loadingProgressBar);
            this.groupBox1.Controls.Add(this.zoomUpDown);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.destinationTextbox);
            this.groupBox1.Controls.Add(this.connectButton);
            this.groupBox1.Location = new System.Drawing.Point(638, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(125, 452);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ovládání";
            // 
            // lastCoordinateLbl
            // 
            this.lastCoordinateLbl.AutoSize = true;
            this.lastCoordinateLbl.Location = new System.Drawing.Point(6, 282);
            this.lastCoordinateLbl.Name = "lastCoordinateLbl";
            this.lastCoordinateLbl.Size = new System.Drawing.Size(10, 13);
            this.lastCoordinateLbl.TabIndex = 17;
            this.lastCoordinateLbl.Text = "-";
            // 
            // jumpingGroupbox
            // 
            this.jumpingGroupbox.Controls.Add(this.label5);
            this.jumpingGroupbox.Controls.Add(this.jumpToCoordinatesBtn);
            this.jumpingGroupbox.Controls.Add(this.label4);
            this.jumpingGroupbox.Controls.Add(this.skokXUpDown);
            this.jumpingGroupbox.Controls.Add(this.skokYUpDown);
            this.jumpingGroupbox.Enabled = false;
            this.jumpingGroupbox.Location = new System.Drawing.Point(6, 148);
            this.jumpingGroupbox.Name = "jumpingGroupbox";
            this.jumpingGroupbox.Size = new System.Drawing.Size(116, 106);
            this.jumpingGroupbox.TabIndex = 16;
            this.jumpingGroupbox.TabStop = false;
            this.jumpingGroupbox.Text = "Skok menu";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Y";
            // 
            // jumpToCoordinatesBtn
            // 
            this.jumpToCoordinatesBtn.Location = new System.Drawing.Point(62, 75);
            this.jumpToCoordinatesBtn.Name = "jumpToCoordinatesBtn";
            this.jumpToCoordinatesBtn.Size = new System.Drawing.Size(48, 23);
            this.jumpToCoordinatesBtn.TabIndex = 15;
            this.jumpToCoordinatesBtn.Text = "Hop!";
            this.jumpToCoordinatesBtn.UseVisualStyleBackColor = true;
            this.jumpToCoordinatesBtn.Click += new System.EventHandler(this.jumpToCoordinatesBtn_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "X";
            // 
            // skokXUpDown
            // 
            this.skokXUpDown.Location = new System.Drawing.Point(31, 23);
            this.skokXUpDown.Name = "skokXUpDown";
            this.skokXUpDown.Size = new System.Drawing.Size(79, 20);
            this.skokXUpDown.TabIndex = 13;
            // 
            // skokYUpDown
            // 
            this.skokYUpDown.Location = new System.Drawing.Point(31, 49);
            this.skokYUpDown.Name = "skokYUpDown";
            this.skokYUpDown.Size = new System.Drawing.Size(79, 20);
            this.skokYUpDown.TabIndex = 14;
            // 
            // totalLoadNumLabel
            // 
            this.totalLoadNumLabel.BackColor = System.Drawing.Color.Transparent;
            this.totalLoadNumLabel.Location = new System.Drawing.Point(65, 132);
            this.totalLoadNumLabel.Name = "totalLoadNumLabel";
            this.totalLoadNumLabel.Size = new System.Drawing.Size(51, 13);
            this.totalLoadNumLabel.TabIndex = 9;
            this.totalLoadNumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // loadedSoFarLabel
            // 
            this.loadedSoFarLabel.AutoSize = true;
            this.loadedSoFarLabel.BackColor = System.Drawing.Color.Transparent;
            this.loadedSoFarLabel.Location = new System.Drawing.Point(6, 132);
            this.loadedSoFarLabel.Name = "loadedSoFarLabel";
            this.loadedSoFarLabel.Size = new System.Drawing.Size(0, 13);
            this.loadedSoFarLabel.TabIndex = 8;
            // 
            // loadingProgressBar
            // 
            this.loadingProgressBar.Location = new System.Drawing.Point(6, 116);
            this.loadingProgressBar.Name = "loadingProgressBar";
            this.loadingProgressBar.Size = new System.Drawing.Size(110, 13);
            this.loadingProgressBar.TabIndex = 7;
            // 
            // zoomUpDown
            // 
            this.zoomUpDown.Location = new System.Drawing.Point(65, 90);
            this.zoomUpDown.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.zoomUpDown.Name = "zoomUpDown";
            this.zoomUpDown.Size = new System.Drawing.Size(51, 20);
            this.zoomUpDown.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Přiblížení";
            // 
            // obceCombobox
            // 
            this.obceCombobox.FormattingEnabled = true;
            this.obceCombobox.Location = new System.Drawing.Point(6, 421);
            this.obceCombobox.Name = "obceCombobox";
            this.obceCombobox.Size = new System.Drawing.Size(110, 21);
            this.obceCombobox.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 405);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Výběr obce:";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(24, 354);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 20;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 269);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(111, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "Souřadnice pod myší:";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 476);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.mapCanvas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.jumpingGroupbox.ResumeLayout(false);
            this.jumpingGroupbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skokXUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.skokYUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel mapCanvas;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox destinationTextbox;
        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown zoomUpDown;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label loadedSoFarLabel;
        public System.Windows.Forms.Label totalLoadNumLabel;
        public System.Windows.Forms.ProgressBar loadingProgressBar;
        private System.Windows.Forms.Button jumpToCoordinatesBtn;
        private System.Windows.Forms.NumericUpDown skokYUpDown;
        private System.Windows.Forms.NumericUpDown skokXUpDown;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox jumpingGroupbox;
        public System.Windows.Forms.Label lastCoordinateLbl;
        private System.Windows.Forms.ComboBox obceCombobox;
        public System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label6;
    }
}
