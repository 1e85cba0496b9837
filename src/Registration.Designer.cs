#pragma warning disable 1591

namespace POS {
    
    
    /// <summary>
    ///Registration </summary>
    public partial class Registration : global::System.Windows.Forms.Form {
        
        private global::System.ComponentModel.IContainer components = null;
        
        private global::System.Windows.Forms.Label label1;
        
        private global::System.Windows.Forms.TextBox txtReg;
        
        private global::System.Windows.Forms.Button btnOK;
        
        private global::System.Windows.Forms.Button btnClose;
        
        private global::System.Windows.Forms.Label label2;
        
        private global::System.Windows.Forms.Button btnReconfigure;
        
        private global::System.Windows.Forms.PictureBox pbSENDMAIL;
        
        private global::System.Windows.Forms.TextBox txtMachineUid;
        
        private global::System.Windows.Forms.Label label3;
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Registration));
            this.label1 = new global::System.Windows.Forms.Label();
            this.txtReg = new global::System.Windows.Forms.TextBox();
            this.label2 = new global::System.Windows.Forms.Label();
            this.btnReconfigure = new global::System.Windows.Forms.Button();
            this.txtMachineUid = new global::System.Windows.Forms.TextBox();
            this.label3 = new global::System.Windows.Forms.Label();
            this.pbSENDMAIL = new global::System.Windows.Forms.PictureBox();
            this.btnClose = new global::System.Windows.Forms.Button();
            this.btnOK = new global::System.Windows.Forms.Button();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbSENDMAIL)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new global::System.Drawing.Font("Cambria", 11.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new global::System.Drawing.Point(35, 106);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(85, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "License No.";
            // 
            // txtReg
            // 
            this.txtReg.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Upper;
            this.txtReg.Font = new global::System.Drawing.Font("Tahoma", 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReg.Location = new global::System.Drawing.Point(133, 104);
            this.txtReg.Name = "txtReg";
            this.txtReg.Size = new global::System.Drawing.Size(250, 23);
            this.txtReg.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = global::System.Drawing.Color.Indigo;
            this.label2.Font = new global::System.Drawing.Font("Cambria", 11.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.label2.Location = new global::System.Drawing.Point(31, 42);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(343, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = "Software not Registered Please Enter License No.";
            // 
            // btnReconfigure
            // 
            this.btnReconfigure.BackColor = global::System.Drawing.Color.Purple;
            this.btnReconfigure.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btnReconfigure.Font = new global::System.Drawing.Font("Cambria", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReconfigure.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnReconfigure.Location = new global::System.Drawing.Point(435, -2);
            this.btnReconfigure.Name = "btnReconfigure";
            this.btnReconfigure.Size = new global::System.Drawing.Size(74, 31);
            this.btnReconfigure.TabIndex = 23;
            this.btnReconfigure.TabStop = false;
            this.btnReconfigure.Text = "Configure";
            this.btnReconfigure.UseVisualStyleBackColor = false;
            this.btnReconfigure.Click += new global::System.EventHandler(this.btnReconfigure_Click);
            // 
            // txtMachineUid
            // 
            this.txtMachineUid.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Upper;
            this.txtMachineUid.Enabled = false;
            this.txtMachineUid.Font = new global::System.Drawing.Font("Tahoma", 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMachineUid.Location = new global::System.Drawing.Point(133, 79);
            this.txtMachineUid.Name = "txtMachineUid";
            this.txtMachineUid.Size = new global::System.Drawing.Size(318, 23);
            this.txtMachineUid.TabIndex = 1;
            this.txtMachineUid.UseSystemPasswordChar = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new global::System.Drawing.Font("Cambria", 11.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new global::System.Drawing.Point(35, 81);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(96, 17);
            this.label3.TabIndex = 25;
            this.label3.Text = "Machine UID";
            // 
            // pbSENDMAIL
            // 
            this.pbSENDMAIL.BackColor = global::System.Drawing.Color.Transparent;
            this.pbSENDMAIL.Image = global::POS.Properties.Resources.message;
            this.pbSENDMAIL.Location = new global::System.Drawing.Point(453, 80);
            this.pbSENDMAIL.Name = "pbSENDMAIL";
            this.pbSENDMAIL.Size = new global::System.Drawing.Size(20, 21);
            this.pbSENDMAIL.TabIndex = 26;
            this.pbSENDMAIL.TabStop = false;
            this.pbSENDMAIL.Click += new global::System.EventHandler(this.pbSENDMAIL_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = global::System.Drawing.Color.Snow;
            this.btnClose.Font = new global::System.Drawing.Font("Cambria", 11.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = global::System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new global::System.Drawing.Point(211, 135);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new global::System.Drawing.Size(79, 46);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new global::System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = global::System.Drawing.Color.Snow;
            this.btnOK.Font = new global::System.Drawing.Font("Cambria", 11.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = global::POS.Properties.Resources.ok;
            this.btnOK.ImageAlign = global::System.Drawing.ContentAlignment.TopCenter;
            this.btnOK.Location = new global::System.Drawing.Point(133, 135);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new global::System.Drawing.Size(79, 46);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new global::System.EventHandler(this.btnOK_Click);
            // 
            // Registration
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.Cornsilk;
            this.ClientSize = new global::System.Drawing.Size(508, 202);
            this.Controls.Add(this.pbSENDMAIL);
            this.Controls.Add(this.txtMachineUid);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnReconfigure);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtReg);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Registration";
            this.ShowIcon = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registration";
            this.Load += new global::System.EventHandler(this.Registration_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.pbSENDMAIL)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

#pragma warning restore 1591
