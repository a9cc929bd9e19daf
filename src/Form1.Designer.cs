namespace FormAutomater {
   partial class Form1 {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.lblCurrentUnitIp = new System.Windows.Forms.Label();
         this.tbCurrentUnitIp = new System.Windows.Forms.TextBox();
         this.lblUnitType = new System.Windows.Forms.Label();
         this.cbUnitType = new System.Windows.Forms.ComboBox();
         this.lblDesiredIp = new System.Windows.Forms.Label();
         this.tbDesiredIp = new System.Windows.Forms.TextBox();
         this.lblDesiredSubnetMask = new System.Windows.Forms.Label();
         this.tbDesiredSubnetMask = new System.Windows.Forms.TextBox();
         this.lblDesiredGateway = new System.Windows.Forms.Label();
         this.tbDesiredGateway = new System.Windows.Forms.TextBox();
         this.checkBox_DHCP = new System.Windows.Forms.CheckBox();
         this.chkClientBridge = new System.Windows.Forms.CheckBox();
         this.lblSsid = new System.Windows.Forms.Label();
         this.tbSsid = new System.Windows.Forms.TextBox();
         this.lblKey = new System.Windows.Forms.Label();
         this.tbKey = new System.Windows.Forms.TextBox();
         this.lblAuthenticationType = new System.Windows.Forms.Label();
         this.cbAuthenticationType = new System.Windows.Forms.ComboBox();
         this.lblEncryptionType = new System.Windows.Forms.Label();
         this.cbEncryptionType = new System.Windows.Forms.ComboBox();
         this.lblWepLength = new System.Windows.Forms.Label();
         this.cbWepLength = new System.Windows.Forms.ComboBox();
         this.btnProgramUnit = new System.Windows.Forms.Button();
         this.btnClearLog = new System.Windows.Forms.Button();
         this.lblLog = new System.Windows.Forms.Label();
         this.tbLog = new System.Windows.Forms.TextBox();
         this.SuspendLayout();
         //
         // lblCurrentUnitIp
         //
         this.lblCurrentUnitIp.AutoSize = true;
         this.lblCurrentUnitIp.Location = new System.Drawing.Point(12, 15);
         this.lblCurrentUnitIp.Name = "lblCurrentUnitIp";
         this.lblCurrentUnitIp.TabIndex = 0;
         this.lblCurrentUnitIp.Text = "Current Unit IP:";
         //
         // tbCurrentUnitIp
         //
         this.tbCurrentUnitIp.Location = new System.Drawing.Point(140, 12);
         this.tbCurrentUnitIp.Name = "tbCurrentUnitIp";
         this.tbCurrentUnitIp.Size = new System.Drawing.Size(160, 20);
         this.tbCurrentUnitIp.TabIndex = 1;
         //
         // lblUnitType
         //
         this.lblUnitType.AutoSize = true;
         this.lblUnitType.Location = new System.Drawing.Point(12, 41);
         this.lblUnitType.Name = "lblUnitType";
         this.lblUnitType.TabIndex = 2;
         this.lblUnitType.Text = "Unit Type:";
         //
         // cbUnitType
         //
         this.cbUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbUnitType.Location = new System.Drawing.Point(140, 38);
         this.cbUnitType.Name = "cbUnitType";
         this.cbUnitType.Size = new System.Drawing.Size(160, 21);
         this.cbUnitType.TabIndex = 3;
         this.cbUnitType.SelectedIndexChanged += new System.EventHandler(this.cbUnitType_SelectedIndexChanged);
         //
         // lblDesiredIp
         //
         this.lblDesiredIp.AutoSize = true;
         this.lblDesiredIp.Location = new System.Drawing.Point(12, 67);
         this.lblDesiredIp.Name = "lblDesiredIp";
         this.lblDesiredIp.TabIndex = 4;
         this.lblDesiredIp.Text = "Desired IP:";
         //
         // tbDesiredIp
         //
         this.tbDesiredIp.Location = new System.Drawing.Point(140, 64);
         this.tbDesiredIp.Name = "tbDesiredIp";
         this.tbDesiredIp.Size = new System.Drawing.Size(160, 20);
         this.tbDesiredIp.TabIndex = 5;
         //
         // lblDesiredSubnetMask
         //
         this.lblDesiredSubnetMask.AutoSize = true;
         this.lblDesiredSubnetMask.Location = new System.Drawing.Point(12, 93);
         this.lblDesiredSubnetMask.Name = "lblDesiredSubnetMask";
         this.lblDesiredSubnetMask.TabIndex = 6;
         this.lblDesiredSubnetMask.Text = "Desired Subnet Mask:";
         //
         // tbDesiredSubnetMask
         //
         this.tbDesiredSubnetMask.Location = new System.Drawing.Point(140, 90);
         this.tbDesiredSubnetMask.Name = "tbDesiredSubnetMask";
         this.tbDesiredSubnetMask.Size = new System.Drawing.Size(160, 20);
         this.tbDesiredSubnetMask.TabIndex = 7;
         //
         // lblDesiredGateway
         //
         this.lblDesiredGateway.AutoSize = true;
         this.lblDesiredGateway.Location = new System.Drawing.Point(12, 119);
         this.lblDesiredGateway.Name = "lblDesiredGateway";
         this.lblDesiredGateway.TabIndex = 8;
         this.lblDesiredGateway.Text = "Desired Gateway:";
         //
         // tbDesiredGateway
         //
         this.tbDesiredGateway.Location = new System.Drawing.Point(140, 116);
         this.tbDesiredGateway.Name = "tbDesiredGateway";
         this.tbDesiredGateway.Size = new System.Drawing.Size(160, 20);
         this.tbDesiredGateway.TabIndex = 9;
         //
         // checkBox_DHCP
         //
         this.checkBox_DHCP.AutoSize = true;
         this.checkBox_DHCP.Location = new System.Drawing.Point(140, 142);
         this.checkBox_DHCP.Name = "checkBox_DHCP";
         this.checkBox_DHCP.TabIndex = 10;
         this.checkBox_DHCP.Text = "DHCP";
         //
         // chkClientBridge
         //
         this.chkClientBridge.AutoSize = true;
         this.chkClientBridge.Location = new System.Drawing.Point(210, 142);
         this.chkClientBridge.Name = "chkClientBridge";
         this.chkClientBridge.TabIndex = 11;
         this.chkClientBridge.Text = "Client Bridge";
         //
         // lblSsid
         //
         this.lblSsid.AutoSize = true;
         this.lblSsid.Location = new System.Drawing.Point(12, 171);
         this.lblSsid.Name = "lblSsid";
         this.lblSsid.TabIndex = 12;
         this.lblSsid.Text = "SSID:";
         //
         // tbSsid
         //
         this.tbSsid.Location = new System.Drawing.Point(140, 168);
         this.tbSsid.Name = "tbSsid";
         this.tbSsid.Size = new System.Drawing.Size(160, 20);
         this.tbSsid.TabIndex = 13;
         //
         // lblKey
         //
         this.lblKey.AutoSize = true;
         this.lblKey.Location = new System.Drawing.Point(12, 197);
         this.lblKey.Name = "lblKey";
         this.lblKey.TabIndex = 14;
         this.lblKey.Text = "Key:";
         //
         // tbKey
         //
         this.tbKey.Location = new System.Drawing.Point(140, 194);
         this.tbKey.Name = "tbKey";
         this.tbKey.Size = new System.Drawing.Size(160, 20);
         this.tbKey.TabIndex = 15;
         //
         // lblAuthenticationType
         //
         this.lblAuthenticationType.AutoSize = true;
         this.lblAuthenticationType.Location = new System.Drawing.Point(12, 223);
         this.lblAuthenticationType.Name = "lblAuthenticationType";
         this.lblAuthenticationType.TabIndex = 16;
         this.lblAuthenticationType.Text = "Authentication:";
         //
         // cbAuthenticationType
         //
         this.cbAuthenticationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbAuthenticationType.Location = new System.Drawing.Point(140, 220);
         this.cbAuthenticationType.Name = "cbAuthenticationType";
         this.cbAuthenticationType.Size = new System.Drawing.Size(160, 21);
         this.cbAuthenticationType.TabIndex = 17;
         //
         // lblEncryptionType
         //
         this.lblEncryptionType.AutoSize = true;
         this.lblEncryptionType.Location = new System.Drawing.Point(12, 249);
         this.lblEncryptionType.Name = "lblEncryptionType";
         this.lblEncryptionType.TabIndex = 18;
         this.lblEncryptionType.Text = "Encryption:";
         //
         // cbEncryptionType
         //
         this.cbEncryptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbEncryptionType.Location = new System.Drawing.Point(140, 246);
         this.cbEncryptionType.Name = "cbEncryptionType";
         this.cbEncryptionType.Size = new System.Drawing.Size(160, 21);
         this.cbEncryptionType.TabIndex = 19;
         //
         // lblWepLength
         //
         this.lblWepLength.AutoSize = true;
         this.lblWepLength.Location = new System.Drawing.Point(12, 275);
         this.lblWepLength.Name = "lblWepLength";
         this.lblWepLength.TabIndex = 20;
         this.lblWepLength.Text = "WEP Length:";
         //
         // cbWepLength
         //
         this.cbWepLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbWepLength.Location = new System.Drawing.Point(140, 272);
         this.cbWepLength.Name = "cbWepLength";
         this.cbWepLength.Size = new System.Drawing.Size(160, 21);
         this.cbWepLength.TabIndex = 21;
         //
         // btnProgramUnit
         //
         this.btnProgramUnit.Location = new System.Drawing.Point(12, 305);
         this.btnProgramUnit.Name = "btnProgramUnit";
         this.btnProgramUnit.Size = new System.Drawing.Size(140, 30);
         this.btnProgramUnit.TabIndex = 22;
         this.btnProgramUnit.Text = "Program Unit";
         this.btnProgramUnit.Click += new System.EventHandler(this.btnProgramUnit_Click);
         //
         // btnClearLog
         //
         this.btnClearLog.Location = new System.Drawing.Point(160, 305);
         this.btnClearLog.Name = "btnClearLog";
         this.btnClearLog.Size = new System.Drawing.Size(140, 30);
         this.btnClearLog.TabIndex = 23;
         this.btnClearLog.Text = "Clear Log";
         this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
         //
         // lblLog
         //
         this.lblLog.AutoSize = true;
         this.lblLog.Location = new System.Drawing.Point(320, 15);
         this.lblLog.Name = "lblLog";
         this.lblLog.TabIndex = 24;
         this.lblLog.Text = "Log:";
         //
         // tbLog
         //
         this.tbLog.Location = new System.Drawing.Point(320, 38);
         this.tbLog.Multiline = true;
         this.tbLog.Name = "tbLog";
         this.tbLog.ReadOnly = true;
         this.tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         this.tbLog.Size = new System.Drawing.Size(460, 297);
         this.tbLog.TabIndex = 25;
         //
         // Form1
         //
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(792, 347);
         this.Controls.Add(this.lblCurrentUnitIp);
         this.Controls.Add(this.tbCurrentUnitIp);
         this.Controls.Add(this.lblUnitType);
         this.Controls.Add(this.cbUnitType);
         this.Controls.Add(this.lblDesiredIp);
         this.Controls.Add(this.tbDesiredIp);
         this.Controls.Add(this.lblDesiredSubnetMask);
         this.Controls.Add(this.tbDesiredSubnetMask);
         this.Controls.Add(this.lblDesiredGateway);
         this.Controls.Add(this.tbDesiredGateway);
         this.Controls.Add(this.checkBox_DHCP);
         this.Controls.Add(this.chkClientBridge);
         this.Controls.Add(this.lblSsid);
         this.Controls.Add(this.tbSsid);
         this.Controls.Add(this.lblKey);
         this.Controls.Add(this.tbKey);
         this.Controls.Add(this.lblAuthenticationType);
         this.Controls.Add(this.cbAuthenticationType);
         this.Controls.Add(this.lblEncryptionType);
         this.Controls.Add(this.cbEncryptionType);
         this.Controls.Add(this.lblWepLength);
         this.Controls.Add(this.cbWepLength);
         this.Controls.Add(this.btnProgramUnit);
         this.Controls.Add(this.btnClearLog);
         this.Controls.Add(this.lblLog);
         this.Controls.Add(this.tbLog);
         this.Name = "Form1";
         this.Text = "FormAutomater";
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private System.Windows.Forms.Label lblCurrentUnitIp;
      internal System.Windows.Forms.TextBox tbCurrentUnitIp;
      private System.Windows.Forms.Label lblUnitType;
      internal System.Windows.Forms.ComboBox cbUnitType;
      private System.Windows.Forms.Label lblDesiredIp;
      internal System.Windows.Forms.TextBox tbDesiredIp;
      private System.Windows.Forms.Label lblDesiredSubnetMask;
      internal System.Windows.Forms.TextBox tbDesiredSubnetMask;
      private System.Windows.Forms.Label lblDesiredGateway;
      internal System.Windows.Forms.TextBox tbDesiredGateway;
      internal System.Windows.Forms.CheckBox checkBox_DHCP;
      internal System.Windows.Forms.CheckBox chkClientBridge;
      private System.Windows.Forms.Label lblSsid;
      internal System.Windows.Forms.TextBox tbSsid;
      private System.Windows.Forms.Label lblKey;
      internal System.Windows.Forms.TextBox tbKey;
      private System.Windows.Forms.Label lblAuthenticationType;
      internal System.Windows.Forms.ComboBox cbAuthenticationType;
      private System.Windows.Forms.Label lblEncryptionType;
      internal System.Windows.Forms.ComboBox cbEncryptionType;
      private System.Windows.Forms.Label lblWepLength;
      internal System.Windows.Forms.ComboBox cbWepLength;
      internal System.Windows.Forms.Button btnProgramUnit;
      internal System.Windows.Forms.Button btnClearLog;
      private System.Windows.Forms.Label lblLog;
      internal System.Windows.Forms.TextBox tbLog;
   }
}
