namespace Velbetia.Games.Ludo.Forms.Client
    {
    partial class StartupForm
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

        private void InitializeComponent()
            {
            this.internetRadioButton = new System.Windows.Forms.RadioButton();
            this.localRadioButton = new System.Windows.Forms.RadioButton();
            this.gradientPanel1 = new Ascend.Windows.Forms.GradientPanel();
            this.gradientPanel2 = new Ascend.Windows.Forms.GradientPanel();
            this.helpCaption = new System.Windows.Forms.Label();
            this.startButton = new System.Windows.Forms.Button();
            this.glassCheckBox = new System.Windows.Forms.CheckBox();
            this.gradientPanel1.SuspendLayout();
            this.gradientPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // internetRadioButton
            // 
            this.internetRadioButton.AutoSize = true;
            this.internetRadioButton.Location = new System.Drawing.Point(12, 12);
            this.internetRadioButton.Name = "internetRadioButton";
            this.internetRadioButton.Size = new System.Drawing.Size(90, 17);
            this.internetRadioButton.TabIndex = 0;
            this.internetRadioButton.TabStop = true;
            this.internetRadioButton.Text = "Internet game";
            this.internetRadioButton.UseVisualStyleBackColor = true;
            this.internetRadioButton.CheckedChanged += new System.EventHandler(this.internetRadioButton_CheckedChanged);
            // 
            // localRadioButton
            // 
            this.localRadioButton.AutoSize = true;
            this.localRadioButton.Location = new System.Drawing.Point(12, 35);
            this.localRadioButton.Name = "localRadioButton";
            this.localRadioButton.Size = new System.Drawing.Size(80, 17);
            this.localRadioButton.TabIndex = 1;
            this.localRadioButton.TabStop = true;
            this.localRadioButton.Text = "Local game";
            this.localRadioButton.UseVisualStyleBackColor = true;
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.Controls.Add(this.glassCheckBox);
            this.gradientPanel1.Controls.Add(this.gradientPanel2);
            this.gradientPanel1.Controls.Add(this.startButton);
            this.gradientPanel1.Controls.Add(this.localRadioButton);
            this.gradientPanel1.Controls.Add(this.internetRadioButton);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(364, 227);
            this.gradientPanel1.TabIndex = 3;
            // 
            // gradientPanel2
            // 
            this.gradientPanel2.Border = new Ascend.Border(1);
            this.gradientPanel2.Controls.Add(this.helpCaption);
            this.gradientPanel2.CornerRadius = new Ascend.CornerRadius(5);
            this.gradientPanel2.Location = new System.Drawing.Point(12, 85);
            this.gradientPanel2.Name = "gradientPanel2";
            this.gradientPanel2.Size = new System.Drawing.Size(337, 129);
            this.gradientPanel2.TabIndex = 4;
            // 
            // helpCaption
            // 
            this.helpCaption.Location = new System.Drawing.Point(3, 11);
            this.helpCaption.Name = "helpCaption";
            this.helpCaption.Size = new System.Drawing.Size(331, 107);
            this.helpCaption.TabIndex = 0;
            this.helpCaption.Text = "Select type of game above...";
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(274, 12);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(75, 23);
            this.startButton.TabIndex = 3;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // glassCheckBox
            // 
            this.glassCheckBox.AutoSize = true;
            this.glassCheckBox.Location = new System.Drawing.Point(12, 58);
            this.glassCheckBox.Name = "glassCheckBox";
            this.glassCheckBox.Size = new System.Drawing.Size(129, 17);
            this.glassCheckBox.TabIndex = 5;
            this.glassCheckBox.Text = "Use Aero Glass effect";
            this.glassCheckBox.UseVisualStyleBackColor = true;
            // 
            // StartupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 227);
            this.Controls.Add(this.gradientPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "StartupForm";
            this.Text = "Ludo - Choose type of game";
            this.Load += new System.EventHandler(this.StartupForm_Load);
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            this.gradientPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            }

        #endregion

        private System.Windows.Forms.RadioButton internetRadioButton;
        private System.Windows.Forms.RadioButton localRadioButton;
        private Ascend.Windows.Forms.GradientPanel gradientPanel1;
        private System.Windows.Forms.Button startButton;
        private Ascend.Windows.Forms.GradientPanel gradientPanel2;
        private System.Windows.Forms.Label helpCaption;
        private System.Windows.Forms.CheckBox glassCheckBox;
        }
    }
