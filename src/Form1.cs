/*
 * Shows a web page above a bottom panel of three buttons that start the server, the single-player
 * game, or the game aimed at a typed server address. The network button opens the NetworkIP dialog
 * modally and reads its text box only when the dialog returns OK. Every start goes through
 * StartGameProgram, which takes both the executable path and the working folder from the
 * launcher's own folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace AALauncher
{
    public partial class Form1 : Form
    {
        private Panel panel1;
        private Button PlayNetworkGame;
        private Button PlaySinglePlayer;
        private Button StartServerButton;
        private WebBrowser webBrowser1;
        private Container components;

        public Form1()
        {
            InitializeComponent();
            // The icon sits in the launcher's own folder, whatever the working folder is.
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
        /// The browser docks to fill the space above the 100-pixel bottom panel. Enter presses Play
        /// Single Player. In the captions, &amp; marks an Alt shortcut and &amp;&amp; shows a
        /// literal ampersand.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.PlayNetworkGame = new Button();
            this.PlaySinglePlayer = new Button();
            this.StartServerButton = new Button();
            this.webBrowser1 = new WebBrowser();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.PlayNetworkGame);
            this.panel1.Controls.Add(this.PlaySinglePlayer);
            this.panel1.Controls.Add(this.StartServerButton);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 462);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1049, 100);
            this.panel1.TabIndex = 0;
            // 
            // PlayNetworkGame
            // 
            this.PlayNetworkGame.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.PlayNetworkGame.Location = new Point(406, 21);
            this.PlayNetworkGame.Name = "PlayNetworkGame";
            this.PlayNetworkGame.Size = new Size(234, 58);
            this.PlayNetworkGame.TabIndex = 2;
            this.PlayNetworkGame.Text = "Play &Network Game";
            this.PlayNetworkGame.UseVisualStyleBackColor = true;
            this.PlayNetworkGame.Click += new EventHandler(this.button3_Click);
            // 
            // PlaySinglePlayer
            // 
            this.PlaySinglePlayer.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.PlaySinglePlayer.Location = new Point(665, 21);
            this.PlaySinglePlayer.Name = "PlaySinglePlayer";
            this.PlaySinglePlayer.Size = new Size(234, 58);
            this.PlaySinglePlayer.TabIndex = 0;
            this.PlaySinglePlayer.Text = "&Play Single Player";
            this.PlaySinglePlayer.UseVisualStyleBackColor = true;
            this.PlaySinglePlayer.Click += new EventHandler(this.button2_Click);
            // 
            // StartServerButton
            // 
            this.StartServerButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.StartServerButton.Location = new Point(148, 21);
            this.StartServerButton.Name = "StartServerButton";
            this.StartServerButton.Size = new Size(234, 58);
            this.StartServerButton.TabIndex = 1;
            this.StartServerButton.Text = "Start A&&A &Server";
            this.StartServerButton.UseVisualStyleBackColor = true;
            this.StartServerButton.Click += new EventHandler(this.button1_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new Size(1049, 462);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.Url = new Uri("http://www.game-portal.example/index.htm?launcher=1&classic=1", UriKind.Absolute);
            // 
            // Form1
            // 
            this.AcceptButton = this.PlaySinglePlayer;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1049, 562);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.panel1);
            this.Name = "Form1";
            this.Text = "Amulets & Armor Windows Launcher v1.00";
            this.Load += new EventHandler(this.Form1_Load);
            this.Shown += new EventHandler(this.Form1_Shown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void Form1_Load(object sender, EventArgs e)
        {
            webBrowser1.Refresh();
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            webBrowser1.Refresh();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            StartGameProgram("AAServer.exe", "");
        }

        private void button2_Click(object sender, EventArgs e)
        {
            StartGameProgram("AA.exe", "");
        }

        private void button3_Click(object sender, EventArgs e)
        {
            NetworkIP networkIP = new NetworkIP();
            if (networkIP.ShowDialog(this) == DialogResult.OK)
            {
                StartGameProgram("AA.exe", networkIP.iIPNumberText.Text);
            }
        }

        /// <summary>
        /// The game and its server sit beside the launcher and run from its folder.
        /// </summary>
        private void StartGameProgram(string fileName, string arguments)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(Path.Combine(Application.StartupPath, fileName), arguments);
            // Relative paths used by the started program then resolve in the launcher's folder,
            // not in the folder the launcher was run from.
            startInfo.WorkingDirectory = Application.StartupPath;
            Process.Start(startInfo);
        }

    }
}
