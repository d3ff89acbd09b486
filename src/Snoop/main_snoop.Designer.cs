using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace snoop
{
    partial class main_snoop : Form
    {

        private IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TextBox tbInput;
        private System.Windows.Forms.TextBox tbDisplay;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Button buttonDo;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem actionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem extractLogsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cleanStorageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updatePatchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem softwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateEmbeddedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem installPeripheralsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem installMOSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem installFeederToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog;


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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(main_snoop));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tbInput = new System.Windows.Forms.TextBox();
            this.buttonDo = new System.Windows.Forms.Button();
            this.tbDisplay = new System.Windows.Forms.TextBox();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.actionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extractLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cleanStorageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updatePatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.softwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateEmbeddedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installPeripheralsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installMOSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installFeederToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 28);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel1MinSize = 32;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tbDisplay);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.splitContainer1.Panel2MinSize = 32;
            this.splitContainer1.Size = new System.Drawing.Size(797, 359);
            this.splitContainer1.SplitterDistance = 44;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer2.MaximumSize = new System.Drawing.Size(0, 40);
            this.splitContainer2.MinimumSize = new System.Drawing.Size(0, 32);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tbInput);
            this.splitContainer2.Panel1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.buttonDo);
            this.splitContainer2.Panel2.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.splitContainer2.Size = new System.Drawing.Size(797, 40);
            this.splitContainer2.SplitterDistance = 639;
            this.splitContainer2.TabIndex = 0;
            // 
            // tbInput
            // 
            this.tbInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbInput.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbInput.Location = new System.Drawing.Point(4, 4);
            this.tbInput.Name = "tbInput";
#if NETCOREAPP
            this.tbInput.PlaceholderText = "Enter the printer IP address";
#endif
            this.tbInput.Size = new System.Drawing.Size(631, 30);
            this.tbInput.TabIndex = 0;
            // 
            // buttonDo
            // 
            this.buttonDo.BackColor = System.Drawing.Color.FromArgb(0, 164, 189);
            this.buttonDo.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonDo.ForeColor = System.Drawing.Color.White;
            this.buttonDo.Location = new System.Drawing.Point(3, 4);
            this.buttonDo.Name = "buttonDo";
            this.buttonDo.Size = new System.Drawing.Size(147, 32);
            this.buttonDo.TabIndex = 2;
            this.buttonDo.Text = "Extract logs";
            this.buttonDo.UseVisualStyleBackColor = false;
            this.buttonDo.Click += new System.EventHandler(this.buttonDo_Click);
            // 
            // tbDisplay
            // 
            this.tbDisplay.BackColor = System.Drawing.Color.White;
            this.tbDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDisplay.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDisplay.ForeColor = System.Drawing.Color.FromArgb(0, 164, 189);
            this.tbDisplay.Location = new System.Drawing.Point(4, 4);
            this.tbDisplay.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbDisplay.Multiline = true;
            this.tbDisplay.Name = "tbDisplay";
            this.tbDisplay.ReadOnly = true;
            this.tbDisplay.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbDisplay.Size = new System.Drawing.Size(789, 306);
            this.tbDisplay.TabIndex = 2;
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.actionToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(797, 28);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.menuStrip1_MouseDoubleClick);
            // 
            // actionToolStripMenuItem
            // 
            this.actionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.extractLogsToolStripMenuItem,
            this.cleanStorageToolStripMenuItem,
            this.updatePatchToolStripMenuItem,
            this.softwareToolStripMenuItem});
            this.actionToolStripMenuItem.Name = "actionToolStripMenuItem";
            this.actionToolStripMenuItem.Size = new System.Drawing.Size(66, 24);
            this.actionToolStripMenuItem.Text = "Action";
            // 
            // extractLogsToolStripMenuItem
            // 
            this.extractLogsToolStripMenuItem.Checked = true;
            this.extractLogsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.extractLogsToolStripMenuItem.Name = "extractLogsToolStripMenuItem";
            this.extractLogsToolStripMenuItem.Size = new System.Drawing.Size(224, 26);
            this.extractLogsToolStripMenuItem.Text = "Extract logs";
            this.extractLogsToolStripMenuItem.Click += new System.EventHandler(this.extractLogsToolStripMenuItem_Click);
            // 
            // cleanStorageToolStripMenuItem
            // 
            this.cleanStorageToolStripMenuItem.Name = "cleanStorageToolStripMenuItem";
            this.cleanStorageToolStripMenuItem.Size = new System.Drawing.Size(224, 26);
            this.cleanStorageToolStripMenuItem.Text = "Clean storage";
            this.cleanStorageToolStripMenuItem.Click += new System.EventHandler(this.cleanStorageToolStripMenuItem_Click);
            // 
            // updatePatchToolStripMenuItem
            // 
            this.updatePatchToolStripMenuItem.Name = "updatePatchToolStripMenuItem";
            this.updatePatchToolStripMenuItem.Size = new System.Drawing.Size(224, 26);
            this.updatePatchToolStripMenuItem.Text = "Update patch";
            this.updatePatchToolStripMenuItem.Click += new System.EventHandler(this.updatePatchToolStripMenuItem_Click);
            // 
            // softwareToolStripMenuItem
            // 
            this.softwareToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateEmbeddedToolStripMenuItem,
            this.installPeripheralsToolStripMenuItem,
            this.installMOSToolStripMenuItem,
            this.installFeederToolStripMenuItem});
            this.softwareToolStripMenuItem.Name = "softwareToolStripMenuItem";
            this.softwareToolStripMenuItem.Size = new System.Drawing.Size(224, 26);
            this.softwareToolStripMenuItem.Text = "Install Software";
            this.softwareToolStripMenuItem.Visible = false;
            // 
            // updateEmbeddedToolStripMenuItem
            // 
            this.updateEmbeddedToolStripMenuItem.Name = "updateEmbeddedToolStripMenuItem";
            this.updateEmbeddedToolStripMenuItem.Size = new System.Drawing.Size(224, 26);
            this.updateEmbeddedToolStripMenuItem.Text = "Embedded";
            this.updateEmbeddedToolStripMenuItem.Click += new System.EventHandler(this.updateEmbeddedToolStripMenuItem_Click);
            // 
            // installPeripheralsToolStripMenuItem
            // 
            this.installPeripheralsToolStripMenuItem.Name = "installPeripheralsToolStripMenuItem";
            this.installPeripheralsToolStripMenuItem.Size = new System.Drawing.Size(224, 26);
            this.installPeripheralsToolStripMenuItem.Text = "Peripherals";
            this.installPeripheralsToolStripMenuItem.Click += new System.EventHandler(this.installPeripheralsToolStripMenuItem_Click);
            // 
            // installMOSToolStripMenuItem
            // 
            this.installMOSToolStripMenuItem.Name = "installMOSToolStripMenuItem";
            this.installMOSToolStripMenuItem.Size = new System.Drawing.Size(224, 26);
            this.installMOSToolStripMenuItem.Text = "MOS";
            this.installMOSToolStripMenuItem.Click += new System.EventHandler(this.installMOSToolStripMenuItem_Click);
            // 
            // installFeederToolStripMenuItem
            // 
            this.installFeederToolStripMenuItem.Name = "installFeederToolStripMenuItem";
            this.installFeederToolStripMenuItem.Size = new System.Drawing.Size(224, 26);
            this.installFeederToolStripMenuItem.Text = "Feeder";
            this.installFeederToolStripMenuItem.Click += new System.EventHandler(this.installFeederToolStripMenuItem_Click);
            // 
            // main_snoop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(797, 387);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(320, 108);
            this.Name = "main_snoop";
            this.Text = "Snoop";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
