using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using std;

namespace StreamlineScanner
{
	public partial class Form1
	{
		/// <summary>
		/// Column order sets the SubItems indexes that other handlers read by position.
		/// </summary>
		public void InitializeComponent()
		{
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.listView1 = new ListView();
			this.IP = new ColumnHeader();
			this.ID = new ColumnHeader();
			this.Devicename = new ColumnHeader();
			this.Users = new ColumnHeader();
			this.Capabilities = new ColumnHeader();
			this.Serial = new ColumnHeader();
			this.Connected = new ColumnHeader();
			this.tabPage2 = new TabPage();
			this.listView2 = new ListView();
			this.filterDevicename = new ColumnHeader();
			this.filterHost = new ColumnHeader();
			this.filterPortID = new ColumnHeader();
			this.filterMode = new ColumnHeader();
			this.filterCapabilities = new ColumnHeader();
			this.tabPage4 = new TabPage();
			this.label2 = new Label();
			this.listView3 = new ListView();
			this.columnHeader1 = new ColumnHeader();
			this.checkBox1 = new CheckBox();
			this.tabPage3 = new TabPage();
			this.label1 = new Label();
			this.aboutpictureBox1 = new PictureBox();
			this.CloseButton = new Button();
			this.ConnectButton = new Button();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage3.SuspendLayout();
			((ISupportInitialize)this.aboutpictureBox1).BeginInit();
			base.SuspendLayout();
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Location = new Point(1, 1);
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(717, 291);
			this.tabControl1.SizeMode = TabSizeMode.FillToRight;
			this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
			this.tabControl1.TabIndexChanged += new EventHandler(this.tabControl1_TabIndexChanged);
			this.tabPage1.Controls.Add(this.listView1);
			this.tabPage1.Location = new Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(709, 265);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Network Scan";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.listView1.AutoArrange = false;
			this.listView1.Columns.AddRange(new ColumnHeader[]
			{
				this.IP,
				this.ID,
				this.Devicename,
				this.Users,
				this.Capabilities,
				this.Serial,
				this.Connected
			});
			this.listView1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.listView1.FullRowSelect = true;
			this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView1.LabelWrap = false;
			this.listView1.Location = new Point(8, 7);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new Size(692, 241);
			this.listView1.TabIndex = 2;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = View.Details;
			this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
			this.listView1.DoubleClick += new EventHandler(this.listView1_DoubleClick);
			this.IP.Text = "IP";
			this.IP.Width = 104;
			this.ID.Text = "ID";
			this.ID.Width = 33;
			this.Devicename.Text = "Devicename";
			this.Devicename.Width = 227;
			this.Users.Text = "Users";
			this.Users.Width = 45;
			this.Capabilities.Text = "Capabilities";
			this.Capabilities.Width = 87;
			this.Serial.Text = "Serial";
			this.Serial.Width = 120;
			this.Connected.Text = "Connected";
			this.Connected.Width = 69;
			this.tabPage2.Controls.Add(this.listView2);
			this.tabPage2.Location = new Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new Size(709, 265);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Local Devices";
			this.tabPage2.UseVisualStyleBackColor = true;
			this.listView2.AutoArrange = false;
			this.listView2.Columns.AddRange(new ColumnHeader[]
			{
				this.filterDevicename,
				this.filterHost,
				this.filterPortID,
				this.filterMode,
				this.filterCapabilities
			});
			this.listView2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.listView2.FullRowSelect = true;
			this.listView2.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView2.Location = new Point(8, 7);
			this.listView2.MultiSelect = false;
			this.listView2.Name = "listView2";
			this.listView2.RightToLeftLayout = true;
			this.listView2.Size = new Size(692, 241);
			this.listView2.TabIndex = 0;
			this.listView2.UseCompatibleStateImageBehavior = false;
			this.listView2.View = View.Details;
			this.listView2.ColumnWidthChanged += new ColumnWidthChangedEventHandler(this.listView2_ColumnWidthChanged);
			this.listView2.ColumnWidthChanging += new ColumnWidthChangingEventHandler(this.listView2_ColumnWidthChanging);
			this.listView2.SelectedIndexChanged += new EventHandler(this.listView2_SelectedIndexChanged);
			this.listView2.DoubleClick += new EventHandler(this.listView2_DoubleClick);
			this.filterDevicename.Text = "Devicename";
			this.filterDevicename.Width = 338;
			this.filterHost.Text = "Host";
			this.filterHost.Width = 161;
			this.filterPortID.Text = "PortID";
			this.filterPortID.Width = 78;
			this.filterMode.Text = "Devicemode";
			this.filterMode.Width = 111;
			this.filterCapabilities.Text = "filterCapabilities";
			this.filterCapabilities.Width = 0;
			this.tabPage4.Controls.Add(this.label2);
			this.tabPage4.Controls.Add(this.listView3);
			this.tabPage4.Controls.Add(this.checkBox1);
			this.tabPage4.Location = new Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new Padding(3);
			this.tabPage4.Size = new Size(709, 265);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Local Server";
			this.tabPage4.UseVisualStyleBackColor = true;
			this.listView3.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeader1
			});
			this.listView3.Location = new Point(7, 6);
			this.listView3.Name = "listView3";
			this.listView3.Size = new Size(531, 253);
			this.listView3.TabIndex = 1;
			this.listView3.UseCompatibleStateImageBehavior = false;
			this.listView3.View = View.Details;
			this.columnHeader1.Text = "Devicename";
			this.columnHeader1.Width = 527;
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new Point(544, 16);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new Size(122, 17);
			this.checkBox1.TabIndex = 0;
			this.checkBox1.Text = "Enable Local Server";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.tabPage3.Controls.Add(this.label1);
			this.tabPage3.Controls.Add(this.aboutpictureBox1);
			this.tabPage3.Location = new Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new Padding(3);
			this.tabPage3.Size = new Size(709, 265);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "About";
			this.tabPage3.UseVisualStyleBackColor = true;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(214, 182);
			this.label1.Name = "label1";
			this.label1.Size = new Size(282, 65);
			this.label1.TabIndex = 1;
			this.label1.Text = "StreamlineTV Scanner\r\n\r\n(C)opyright 2012 Ralrevik Ltd.\r\n\r\nIf you have any feedback or suggestion just let us know :-)";
			this.aboutpictureBox1.Location = new Point(19, 6);
			this.aboutpictureBox1.Name = "aboutpictureBox1";
			this.aboutpictureBox1.Size = new Size(189, 253);
			this.aboutpictureBox1.TabIndex = 0;
			this.aboutpictureBox1.TabStop = false;
			this.CloseButton.Location = new Point(630, 298);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new Size(75, 23);
			this.CloseButton.TabIndex = 1;
			this.CloseButton.Text = "Close";
			this.CloseButton.UseVisualStyleBackColor = true;
			this.CloseButton.Click += new EventHandler(this.Close_Click);
			this.ConnectButton.Location = new Point(549, 298);
			this.ConnectButton.Name = "ConnectButton";
			this.ConnectButton.Size = new Size(75, 23);
			this.ConnectButton.TabIndex = 0;
			this.ConnectButton.Text = "Connect";
			this.ConnectButton.UseVisualStyleBackColor = true;
			this.ConnectButton.Click += new EventHandler(this.ConnectButton_Click);
			this.label2.AutoSize = true;
			this.label2.Location = new Point(554, 92);
			this.label2.Name = "label2";
			this.label2.Size = new Size(87, 26);
			this.label2.TabIndex = 2;
			this.label2.Text = "Non Functional\r\nWork in progress\r\n";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(717, 329);
			base.Controls.Add(this.tabControl1);
			base.Controls.Add(this.ConnectButton);
			base.Controls.Add(this.CloseButton);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.Name = "Form1";
			this.Text = "Ralrevik StreamlineTV Scanner";
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			((ISupportInitialize)this.aboutpictureBox1).EndInit();
			base.ResumeLayout(false);
		}
	}
}
