/*
 * A small modal dialog that asks for a server address. Connect starts disabled, and the text
 * handler enables it once non-blank text is typed. Connect's DialogResult of OK closes the dialog,
 * and the caller then reads the public text box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AALauncher
{
    public class NetworkIP : Form
    {
        private Button iConnectButton;
        /// <summary>
        /// Public so the caller can read the address after ShowDialog returns.
        /// </summary>
        public TextBox iIPNumberText;
        private Label _label;
        private Container components;

        public NetworkIP()
        {
            InitializeComponent();
            this.Icon = new Icon(Path.Combine(Application.StartupPath, "anaicon.ico"));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Connect is both the AcceptButton and an OK DialogResult, so once it is enabled a click
        /// or Enter closes the dialog with OK, and its Click handler needs no code.
        /// </summary>
        private void InitializeComponent()
        {
            this.iConnectButton = new Button();
            this.iIPNumberText = new TextBox();
            this._label = new Label();
            this.SuspendLayout();
            // 
            // iConnectButton
            // 
            this.iConnectButton.DialogResult = DialogResult.OK;
            this.iConnectButton.Enabled = false;
            this.iConnectButton.Location = new Point(295, 35);
            this.iConnectButton.Name = "iConnectButton";
            this.iConnectButton.Size = new Size(75, 23);
            this.iConnectButton.TabIndex = 0;
            this.iConnectButton.Text = "Connect";
            this.iConnectButton.UseVisualStyleBackColor = true;
            this.iConnectButton.Click += new EventHandler(this.iConnectButton_Click);
            // 
            // iIPNumberText
            // 
            this.iIPNumberText.Location = new Point(22, 37);
            this.iIPNumberText.Name = "iIPNumberText";
            this.iIPNumberText.Size = new Size(267, 20);
            this.iIPNumberText.TabIndex = 2;
            this.iIPNumberText.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // _label
            // 
            this._label.AutoSize = true;
            this._label.Location = new Point(22, 13);
            this._label.Name = "_label";
            this._label.Size = new Size(137, 13);
            this._label.TabIndex = 3;
            this._label.Text = "Enter Network IP of Server:";
            // 
            // NetworkIP
            // 
            this.AcceptButton = this.iConnectButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(390, 79);
            this.Controls.Add(this._label);
            this.Controls.Add(this.iIPNumberText);
            this.Controls.Add(this.iConnectButton);
            this.Name = "NetworkIP";
            this.Text = "AALauncher Network Connection";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Connect stays disabled while no address is typed: empty text or spaces alone.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Text such as "   " trims to length 0 and keeps Connect disabled.
            if (iIPNumberText.Text.Trim().Length == 0)
            {
                iConnectButton.Enabled = false;
            }
            else
            {
                iConnectButton.Enabled = true;
            }
        }

        private void iConnectButton_Click(object sender, EventArgs e)
        {

        }
    }
}
