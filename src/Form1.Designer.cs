using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

namespace R4YSauto_GUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.form_ysinstall_wantcheats = new System.Windows.Forms.ComboBox();
            this.form_ysinstall_boottype = new System.Windows.Forms.ComboBox();
            this.form_ysinstall_ysdl = new System.Windows.Forms.LinkLabel();
            this.form_ysmenu_browse = new System.Windows.Forms.Button();
            this.form_ysinstall_ysloc = new System.Windows.Forms.TextBox();
            this.form_infolib_dl = new System.Windows.Forms.LinkLabel();
            this.form_infolib_browse = new System.Windows.Forms.Button();
            this.form_infolib_loc = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.form_ysinstall_status = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.form_ysinstall_progress = new System.Windows.Forms.ToolStripProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.form_ysinstall_start = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // form_ysinstall_wantcheats
            // 
            this.form_ysinstall_wantcheats.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.form_ysinstall_wantcheats.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.form_ysinstall_wantcheats.FormattingEnabled = true;
            this.form_ysinstall_wantcheats.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.form_ysinstall_wantcheats.Location = new System.Drawing.Point(151, 165);
            this.form_ysinstall_wantcheats.Name = "form_ysinstall_wantcheats";
            this.form_ysinstall_wantcheats.Size = new System.Drawing.Size(180, 21);
            this.form_ysinstall_wantcheats.TabIndex = 41;
            // 
            // form_ysinstall_boottype
            // 
            this.form_ysinstall_boottype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.form_ysinstall_boottype.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.form_ysinstall_boottype.FormattingEnabled = true;
            this.form_ysinstall_boottype.Items.AddRange(new object[] {
            "Firmware replacement",
            "Media replacement",
            "Through filebrowser"});
            this.form_ysinstall_boottype.Location = new System.Drawing.Point(151, 284);
            this.form_ysinstall_boottype.Name = "form_ysinstall_boottype";
            this.form_ysinstall_boottype.Size = new System.Drawing.Size(180, 21);
            this.form_ysinstall_boottype.TabIndex = 39;
            this.form_ysinstall_boottype.SelectedIndexChanged += new System.EventHandler(this.form_ysinstall_boottype_SelectedIndexChanged);
            // 
            // form_ysinstall_ysdl
            // 
            this.form_ysinstall_ysdl.AutoSize = true;
            this.form_ysinstall_ysdl.BackColor = System.Drawing.Color.Transparent;
            this.form_ysinstall_ysdl.Location = new System.Drawing.Point(464, 371);
            this.form_ysinstall_ysdl.Name = "form_ysinstall_ysdl";
            this.form_ysinstall_ysdl.Size = new System.Drawing.Size(48, 13);
            this.form_ysinstall_ysdl.TabIndex = 37;
            this.form_ysinstall_ysdl.TabStop = true;
            this.form_ysinstall_ysdl.Text = "go here.";
            this.form_ysinstall_ysdl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.form_ysinstall_ysdl_LinkClicked);
            // 
            // form_ysmenu_browse
            // 
            this.form_ysmenu_browse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.form_ysmenu_browse.Location = new System.Drawing.Point(267, 401);
            this.form_ysmenu_browse.Name = "form_ysmenu_browse";
            this.form_ysmenu_browse.Size = new System.Drawing.Size(64, 21);
            this.form_ysmenu_browse.TabIndex = 36;
            this.form_ysmenu_browse.Text = "Browse...";
            this.form_ysmenu_browse.UseVisualStyleBackColor = true;
            this.form_ysmenu_browse.Click += new System.EventHandler(this.form_ysmenu_browse_Click);
            // 
            // form_ysinstall_ysloc
            // 
            this.form_ysinstall_ysloc.Location = new System.Drawing.Point(151, 401);
            this.form_ysinstall_ysloc.Name = "form_ysinstall_ysloc";
            this.form_ysinstall_ysloc.Size = new System.Drawing.Size(110, 21);
            this.form_ysinstall_ysloc.TabIndex = 35;
            // 
            // form_infolib_dl
            // 
            this.form_infolib_dl.AutoSize = true;
            this.form_infolib_dl.BackColor = System.Drawing.Color.Transparent;
            this.form_infolib_dl.Location = new System.Drawing.Point(542, 486);
            this.form_infolib_dl.Name = "form_infolib_dl";
            this.form_infolib_dl.Size = new System.Drawing.Size(33, 13);
            this.form_infolib_dl.TabIndex = 49;
            this.form_infolib_dl.TabStop = true;
            this.form_infolib_dl.Text = "here.";
            this.form_infolib_dl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.form_infolib_dl_LinkClicked);
            // 
            // form_infolib_browse
            // 
            this.form_infolib_browse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.form_infolib_browse.Location = new System.Drawing.Point(267, 509);
            this.form_infolib_browse.Name = "form_infolib_browse";
            this.form_infolib_browse.Size = new System.Drawing.Size(64, 21);
            this.form_infolib_browse.TabIndex = 48;
            this.form_infolib_browse.Text = "Browse...";
            this.form_infolib_browse.UseVisualStyleBackColor = true;
            this.form_infolib_browse.Click += new System.EventHandler(this.form_infolib_browse_Click);
            // 
            // form_infolib_loc
            // 
            this.form_infolib_loc.Location = new System.Drawing.Point(151, 509);
            this.form_infolib_loc.Name = "form_infolib_loc";
            this.form_infolib_loc.Size = new System.Drawing.Size(110, 21);
            this.form_infolib_loc.TabIndex = 47;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(337, 513);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 50;
            this.label1.Text = "(optional)";
            // 
            // form_ysinstall_status
            // 
            this.form_ysinstall_status.BackColor = System.Drawing.Color.Transparent;
            this.form_ysinstall_status.Name = "form_ysinstall_status";
            this.form_ysinstall_status.Size = new System.Drawing.Size(104, 17);
            this.form_ysinstall_status.Text = "Waiting to begin...";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(573, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Text = " ";
            // 
            // form_ysinstall_progress
            // 
            this.form_ysinstall_progress.Name = "form_ysinstall_progress";
            this.form_ysinstall_progress.Size = new System.Drawing.Size(100, 16);
            this.form_ysinstall_progress.Step = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(723, 534);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 24);
            this.label2.TabIndex = 54;
            this.label2.Text = "Start";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.form_ysinstall_progress,
            this.form_ysinstall_status});
            this.statusStrip1.Location = new System.Drawing.Point(0, 578);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(794, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 56;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // form_ysinstall_start
            // 
            this.form_ysinstall_start.BackColor = System.Drawing.Color.Transparent;
            this.form_ysinstall_start.FlatAppearance.BorderSize = 0;
            this.form_ysinstall_start.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.form_ysinstall_start.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.form_ysinstall_start.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.form_ysinstall_start.Image = global::R4YSauto_GUI.Properties.Resources.start;
            this.form_ysinstall_start.Location = new System.Drawing.Point(718, 466);
            this.form_ysinstall_start.Name = "form_ysinstall_start";
            this.form_ysinstall_start.Size = new System.Drawing.Size(66, 66);
            this.form_ysinstall_start.TabIndex = 53;
            this.form_ysinstall_start.UseVisualStyleBackColor = false;
            this.form_ysinstall_start.Click += new System.EventHandler(this.form_ysinstall_start_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(794, 600);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.form_ysinstall_start);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.form_infolib_dl);
            this.Controls.Add(this.form_infolib_browse);
            this.Controls.Add(this.form_infolib_loc);
            this.Controls.Add(this.form_ysinstall_wantcheats);
            this.Controls.Add(this.form_ysinstall_boottype);
            this.Controls.Add(this.form_ysinstall_ysdl);
            this.Controls.Add(this.form_ysmenu_browse);
            this.Controls.Add(this.form_ysinstall_ysloc);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "melravik\'s YSMenu builder";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox form_ysinstall_wantcheats;
        private System.Windows.Forms.ComboBox form_ysinstall_boottype;
        private System.Windows.Forms.LinkLabel form_ysinstall_ysdl;
        private System.Windows.Forms.Button form_ysmenu_browse;
        private System.Windows.Forms.TextBox form_ysinstall_ysloc;
        private System.Windows.Forms.LinkLabel form_infolib_dl;
        private System.Windows.Forms.Button form_infolib_browse;
        private System.Windows.Forms.TextBox form_infolib_loc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripStatusLabel form_ysinstall_status;
        private System.Windows.Forms.ToolStripProgressBar form_ysinstall_progress;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button form_ysinstall_start;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.StatusStrip statusStrip1;
    }
}
