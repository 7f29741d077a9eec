using Obrotro.LSPostConfigTool;
using Obrotro.LSPostConfigTool.Properties;

namespace Inst
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.titleTextLabel = new System.Windows.Forms.Label();
            this.portsGroupBox = new System.Windows.Forms.GroupBox();
            this.lsPortLabel = new System.Windows.Forms.Label();
            this.lsPortUpDown = new IntegerUpDown();
            this.vdPortLabel = new System.Windows.Forms.Label();
            this.vdPortUpDown = new IntegerUpDown();
            this.webPortLabel = new System.Windows.Forms.Label();
            this.webPortUpDown = new IntegerUpDown();
            this.wslPortLabel = new System.Windows.Forms.Label();
            this.wslPortUpDown = new IntegerUpDown();
            this.passwordGroupBox = new System.Windows.Forms.GroupBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.confirmPasswordLabel = new System.Windows.Forms.Label();
            this.confirmPasswordTextBox = new System.Windows.Forms.TextBox();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.infoLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.portsGroupBox.SuspendLayout();
            this.passwordGroupBox.SuspendLayout();
            this.infoPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // titleTextLabel
            //
            this.titleTextLabel.Location = new System.Drawing.Point(12, 12);
            this.titleTextLabel.Name = "titleTextLabel";
            this.titleTextLabel.Size = new System.Drawing.Size(536, 20);
            this.titleTextLabel.Text = Resources.TitleText;
            //
            // portsGroupBox
            //
            this.portsGroupBox.Controls.Add(this.lsPortLabel);
            this.portsGroupBox.Controls.Add(this.lsPortUpDown);
            this.portsGroupBox.Controls.Add(this.vdPortLabel);
            this.portsGroupBox.Controls.Add(this.vdPortUpDown);
            this.portsGroupBox.Controls.Add(this.webPortLabel);
            this.portsGroupBox.Controls.Add(this.webPortUpDown);
            this.portsGroupBox.Controls.Add(this.wslPortLabel);
            this.portsGroupBox.Controls.Add(this.wslPortUpDown);
            this.portsGroupBox.Location = new System.Drawing.Point(12, 40);
            this.portsGroupBox.Name = "portsGroupBox";
            this.portsGroupBox.Size = new System.Drawing.Size(536, 150);
            this.portsGroupBox.TabIndex = 0;
            this.portsGroupBox.Text = Resources.PortsHeading;
            //
            // port labels and boxes
            //
            InitializePort(this.lsPortLabel, "lsPortLabel", Resources.LSPort, this.lsPortUpDown, "lsPortUpDown", Resources.LSPortAccessibleDescription, 25, 0);
            InitializePort(this.vdPortLabel, "vdPortLabel", Resources.VDPort, this.vdPortUpDown, "vdPortUpDown", Resources.VDPortAccessibleDescription, 55, 2);
            InitializePort(this.webPortLabel, "webPortLabel", Resources.WebPort, this.webPortUpDown, "webPortUpDown", Resources.WebPortAccessibleDescription, 85, 4);
            InitializePort(this.wslPortLabel, "wslPortLabel", Resources.WslPort, this.wslPortUpDown, "wslPortUpDown", Resources.WslPortAccessibleDescription, 115, 6);
            //
            // passwordGroupBox
            //
            this.passwordGroupBox.Controls.Add(this.passwordLabel);
            this.passwordGroupBox.Controls.Add(this.passwordTextBox);
            this.passwordGroupBox.Controls.Add(this.confirmPasswordLabel);
            this.passwordGroupBox.Controls.Add(this.confirmPasswordTextBox);
            this.passwordGroupBox.Location = new System.Drawing.Point(12, 200);
            this.passwordGroupBox.Name = "passwordGroupBox";
            this.passwordGroupBox.Size = new System.Drawing.Size(536, 175);
            this.passwordGroupBox.TabIndex = 1;
            this.passwordGroupBox.Text = Resources.PasswordHeading;
            //
            // passwordLabel
            //
            this.passwordLabel.Location = new System.Drawing.Point(15, 22);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(506, 58);
            this.passwordLabel.TabIndex = 0;
            this.passwordLabel.Text = Resources.PasswordLabel;
            //
            // passwordTextBox
            //
            this.passwordTextBox.AccessibleName = Resources.PasswordUsernameValue;
            this.passwordTextBox.Location = new System.Drawing.Point(15, 85);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(250, 22);
            this.passwordTextBox.TabIndex = 1;
            //
            // confirmPasswordLabel
            //
            this.confirmPasswordLabel.Location = new System.Drawing.Point(15, 118);
            this.confirmPasswordLabel.Name = "confirmPasswordLabel";
            this.confirmPasswordLabel.Size = new System.Drawing.Size(250, 20);
            this.confirmPasswordLabel.TabIndex = 2;
            this.confirmPasswordLabel.Text = Resources.ConfirmPasswordLabel;
            //
            // confirmPasswordTextBox
            //
            this.confirmPasswordTextBox.Location = new System.Drawing.Point(15, 140);
            this.confirmPasswordTextBox.Name = "confirmPasswordTextBox";
            this.confirmPasswordTextBox.PasswordChar = '*';
            this.confirmPasswordTextBox.Size = new System.Drawing.Size(250, 22);
            this.confirmPasswordTextBox.TabIndex = 3;
            //
            // infoPanel
            //
            this.infoPanel.AutoScroll = true;
            this.infoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.infoPanel.Controls.Add(this.infoLabel);
            this.infoPanel.Location = new System.Drawing.Point(12, 385);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Size = new System.Drawing.Size(536, 205);
            this.infoPanel.TabIndex = 2;
            //
            // infoLabel
            //
            this.infoLabel.AutoSize = true;
            this.infoLabel.Location = new System.Drawing.Point(3, 3);
            this.infoLabel.MaximumSize = new System.Drawing.Size(505, 0);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Text = GetAdminInfo();
            this.infoPanel.Visible = (this.infoLabel.Text.Length > 0);
            //
            // okButton
            //
            this.okButton.Location = new System.Drawing.Point(382, 600);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 26);
            this.okButton.TabIndex = 3;
            this.okButton.Text = Resources.OK;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            //
            // cancelButton
            //
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(468, 600);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 26);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = Resources.Cancel;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            //
            // MainForm
            //
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(560, 638);
            this.Controls.Add(this.titleTextLabel);
            this.Controls.Add(this.portsGroupBox);
            this.Controls.Add(this.passwordGroupBox);
            this.Controls.Add(this.infoPanel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Resources.Title;
            this.portsGroupBox.ResumeLayout(false);
            this.passwordGroupBox.ResumeLayout(false);
            this.passwordGroupBox.PerformLayout();
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static void InitializePort(System.Windows.Forms.Label label, string labelName, string labelText,
            IntegerUpDown upDown, string upDownName, string description, int top, int tabIndex)
        {
            label.Location = new System.Drawing.Point(15, top + 3);
            label.Name = labelName;
            label.Size = new System.Drawing.Size(250, 20);
            label.TabIndex = tabIndex;
            label.Text = labelText;
            // The range is wider than the valid ports so that CheckPorts can name a port out of range.
            upDown.Minimum = 0;
            upDown.Maximum = 65535;
            upDown.AccessibleDescription = description;
            upDown.CtxAccessibilityName = description;
            upDown.Location = new System.Drawing.Point(280, top);
            upDown.Name = upDownName;
            upDown.Size = new System.Drawing.Size(120, 22);
            upDown.TabIndex = tabIndex + 1;
        }

        #endregion

        private System.Windows.Forms.Label titleTextLabel;
        private System.Windows.Forms.GroupBox portsGroupBox;
        private System.Windows.Forms.Label lsPortLabel;
        private IntegerUpDown lsPortUpDown;
        private System.Windows.Forms.Label vdPortLabel;
        private IntegerUpDown vdPortUpDown;
        private System.Windows.Forms.Label webPortLabel;
        private IntegerUpDown webPortUpDown;
        private System.Windows.Forms.Label wslPortLabel;
        private IntegerUpDown wslPortUpDown;
        private System.Windows.Forms.GroupBox passwordGroupBox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Label confirmPasswordLabel;
        private System.Windows.Forms.TextBox confirmPasswordTextBox;
        private System.Windows.Forms.Panel infoPanel;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
