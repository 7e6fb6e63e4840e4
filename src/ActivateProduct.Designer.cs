namespace Kahlown
{
    partial class ActivateProduct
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivateProduct));
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnActivate = new System.Windows.Forms.Button();
            this.grpActivateProduct = new System.Windows.Forms.GroupBox();
            this.btnGetPartialKey = new System.Windows.Forms.Button();
            this.cmbKeyType = new System.Windows.Forms.ComboBox();
            this.btnSwitchToTrial = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();

            this.grpActivateProduct.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(146, 88);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(347, 20);
            this.txtEmail.TabIndex = 0;
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(6, 34);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(487, 40);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "Please enter email address that you used to download the product. Please make sur" +
                "e that you are connected to internet before you hit Activate.";
            // 
            // btnActivate
            // 
            this.btnActivate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivate.Location = new System.Drawing.Point(90, 114);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(104, 35);
            this.btnActivate.TabIndex = 2;
            this.btnActivate.Text = "Activate";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // grpActivateProduct
            // 
            this.grpActivateProduct.Controls.Add(this.btnGetPartialKey);
            this.grpActivateProduct.Controls.Add(this.cmbKeyType);
            this.grpActivateProduct.Controls.Add(this.btnSwitchToTrial);
            this.grpActivateProduct.Controls.Add(this.lblMsg);
            this.grpActivateProduct.Controls.Add(this.lblMessage);
            this.grpActivateProduct.Controls.Add(this.btnActivate);
            this.grpActivateProduct.Controls.Add(this.txtEmail);
            this.grpActivateProduct.Location = new System.Drawing.Point(12, 12);
            this.grpActivateProduct.Name = "grpActivateProduct";
            this.grpActivateProduct.Size = new System.Drawing.Size(499, 200);
            this.grpActivateProduct.TabIndex = 3;
            this.grpActivateProduct.TabStop = false;
            this.grpActivateProduct.Text = "Activate Product";
            // 
            // btnGetPartialKey
            // 
            this.btnGetPartialKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGetPartialKey.Location = new System.Drawing.Point(310, 114);
            this.btnGetPartialKey.Name = "btnGetPartialKey";
            this.btnGetPartialKey.Size = new System.Drawing.Size(104, 35);
            this.btnGetPartialKey.TabIndex = 25;
            this.btnGetPartialKey.Text = "Get Key";
            this.btnGetPartialKey.UseVisualStyleBackColor = true;
            this.btnGetPartialKey.Visible = false;
            this.btnGetPartialKey.Click += new System.EventHandler(this.btnGetPartialKey_Click);
            // 
            // cmbKeyType
            // 
            this.cmbKeyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeyType.Items.AddRange(new object[] {
            "Email",
            "License Key"});
            this.cmbKeyType.Location = new System.Drawing.Point(10, 87);
            this.cmbKeyType.Name = "cmbKeyType";
            this.cmbKeyType.Size = new System.Drawing.Size(130, 21);
            this.cmbKeyType.TabIndex = 24;
            this.cmbKeyType.SelectedIndexChanged += new System.EventHandler(this.cmbKeyType_SelectedIndexChanged);
            // 
            // btnSwitchToTrial
            // 
            this.btnSwitchToTrial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSwitchToTrial.Location = new System.Drawing.Point(200, 114);
            this.btnSwitchToTrial.Name = "btnSwitchToTrial";
            this.btnSwitchToTrial.Size = new System.Drawing.Size(104, 35);
            this.btnSwitchToTrial.TabIndex = 4;
            this.btnSwitchToTrial.Text = "Switch to Trial";
            this.btnSwitchToTrial.UseVisualStyleBackColor = true;
            this.btnSwitchToTrial.Click += new System.EventHandler(this.btnSwitchToTrial_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMsg.Location = new System.Drawing.Point(7, 157);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(486, 39);
            this.lblMsg.TabIndex = 3;
            // 
            // ActivateProduct
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(523, 217);
            this.Controls.Add(this.grpActivateProduct);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ActivateProduct";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Activate Kahlown";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ActivateProduct_FormClosed);
            this.grpActivateProduct.ResumeLayout(false);
            this.grpActivateProduct.PerformLayout();
            this.ResumeLayout(false);
            

        }

        #endregion

        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.GroupBox grpActivateProduct;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnSwitchToTrial;
        private System.Windows.Forms.ComboBox cmbKeyType;
        private System.Windows.Forms.Button btnGetPartialKey;
    }
}
