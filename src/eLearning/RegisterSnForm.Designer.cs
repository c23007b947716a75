namespace eLearning
{
    partial class RegisterSnForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.CDKeyTextBox = new System.Windows.Forms.TextBox();
            this.RequestBtn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.RequestTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ActiveTextBox = new System.Windows.Forms.TextBox();
            this.ActiveBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "شماره سریال سی دی :";
            // 
            // CDKeyTextBox
            // 
            this.CDKeyTextBox.Location = new System.Drawing.Point(170, 12);
            this.CDKeyTextBox.Name = "CDKeyTextBox";
            this.CDKeyTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CDKeyTextBox.Size = new System.Drawing.Size(150, 21);
            this.CDKeyTextBox.TabIndex = 1;
            // 
            // RequestBtn
            // 
            this.RequestBtn.Location = new System.Drawing.Point(326, 10);
            this.RequestBtn.Name = "RequestBtn";
            this.RequestBtn.Size = new System.Drawing.Size(110, 25);
            this.RequestBtn.TabIndex = 2;
            this.RequestBtn.Text = "دریافت كد درخواست";
            this.RequestBtn.UseVisualStyleBackColor = true;
            this.RequestBtn.Click += new System.EventHandler(this.RequestBtn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "كد درخواست (برای ناشر ارسال نمایید) :";
            // 
            // RequestTextBox
            // 
            this.RequestTextBox.Location = new System.Drawing.Point(170, 45);
            this.RequestTextBox.Name = "RequestTextBox";
            this.RequestTextBox.ReadOnly = true;
            this.RequestTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RequestTextBox.Size = new System.Drawing.Size(150, 21);
            this.RequestTextBox.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "كد فعال سازی :";
            // 
            // ActiveTextBox
            // 
            this.ActiveTextBox.Location = new System.Drawing.Point(170, 78);
            this.ActiveTextBox.Name = "ActiveTextBox";
            this.ActiveTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ActiveTextBox.Size = new System.Drawing.Size(150, 21);
            this.ActiveTextBox.TabIndex = 6;
            // 
            // ActiveBtn
            // 
            this.ActiveBtn.Location = new System.Drawing.Point(170, 115);
            this.ActiveBtn.Name = "ActiveBtn";
            this.ActiveBtn.Size = new System.Drawing.Size(110, 27);
            this.ActiveBtn.TabIndex = 7;
            this.ActiveBtn.Text = "فعال سازی";
            this.ActiveBtn.UseVisualStyleBackColor = true;
            this.ActiveBtn.Click += new System.EventHandler(this.ActiveBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(286, 115);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(110, 27);
            this.CancelBtn.TabIndex = 8;
            this.CancelBtn.Text = "انصراف";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // RegisterSnForm
            // 
            this.AcceptButton = this.ActiveBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(448, 156);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CDKeyTextBox);
            this.Controls.Add(this.RequestBtn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.RequestTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ActiveTextBox);
            this.Controls.Add(this.ActiveBtn);
            this.Controls.Add(this.CancelBtn);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterSnForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "فعال سازی نرم افزار";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox CDKeyTextBox;
        private System.Windows.Forms.Button RequestBtn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox RequestTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox ActiveTextBox;
        private System.Windows.Forms.Button ActiveBtn;
        private System.Windows.Forms.Button CancelBtn;
    }
}
