namespace Velbetia.Games.Ludo.Forms.Client
{
    partial class Game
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
            this.topPanel = new System.Windows.Forms.Panel();
            this.dieButton = new System.Windows.Forms.Button();
            this.turnPictureBox = new System.Windows.Forms.PictureBox();
            this.turnLabel = new System.Windows.Forms.Label();
            this.instructionLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.board = new Velbetia.Games.Ludo.Forms.Client.Board();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.turnPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.dieButton);
            this.topPanel.Controls.Add(this.turnPictureBox);
            this.topPanel.Controls.Add(this.turnLabel);
            this.topPanel.Controls.Add(this.instructionLabel);
            this.topPanel.Controls.Add(this.statusLabel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(600, 110);
            this.topPanel.TabIndex = 0;
            // 
            // dieButton
            // 
            this.dieButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.dieButton.Location = new System.Drawing.Point(12, 12);
            this.dieButton.Name = "dieButton";
            this.dieButton.Size = new System.Drawing.Size(56, 56);
            this.dieButton.TabIndex = 0;
            this.dieButton.Text = "6";
            this.dieButton.UseVisualStyleBackColor = true;
            this.dieButton.Click += new System.EventHandler(this.dieButton_Click);
            // 
            // turnPictureBox
            // 
            this.turnPictureBox.Location = new System.Drawing.Point(80, 12);
            this.turnPictureBox.Name = "turnPictureBox";
            this.turnPictureBox.Size = new System.Drawing.Size(32, 32);
            this.turnPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.turnPictureBox.TabStop = false;
            // 
            // turnLabel
            // 
            this.turnLabel.Location = new System.Drawing.Point(120, 12);
            this.turnLabel.Name = "turnLabel";
            this.turnLabel.Size = new System.Drawing.Size(200, 32);
            this.turnLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // instructionLabel
            // 
            this.instructionLabel.Location = new System.Drawing.Point(80, 48);
            this.instructionLabel.Name = "instructionLabel";
            this.instructionLabel.Size = new System.Drawing.Size(510, 58);
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(330, 12);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(260, 32);
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // board
            // 
            this.board.Dock = System.Windows.Forms.DockStyle.Fill;
            this.board.Name = "board";
            this.board.TabIndex = 1;
            // 
            // Game
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 710);
            this.Controls.Add(this.board);
            this.Controls.Add(this.topPanel);
            this.Name = "Game";
            this.Text = "Ludo";
            this.topPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.turnPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        protected System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Button dieButton;
        private System.Windows.Forms.PictureBox turnPictureBox;
        private System.Windows.Forms.Label turnLabel;
        private System.Windows.Forms.Label instructionLabel;
        private System.Windows.Forms.Label statusLabel;
        protected Board board;
    }
}
