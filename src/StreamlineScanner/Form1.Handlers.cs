/*
 * Handles the form's user actions. Network Scan rows give an IP and ID to registerClient, while
 * Local Devices rows give a host and port id to unregisterClient and UpdateDeviceMode. Each Local
 * Devices row gets a mode dropdown, kept in cbarray at the same index as its row. The mode handler
 * relies on that index to find the row from the dropdown that raised it. Removing a row rebuilds
 * every dropdown so the indexes and positions match the rows again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using std;

namespace StreamlineScanner
{
	public partial class Form1
	{
		private void Close_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		
		/// <summary>
		/// On the Local Devices tab, a row is removed only when unregisterClient returns 0, so rows
		/// that fail stay listed. The dropdowns are rebuilt after a removal, as in the double-click
		/// path.
		/// </summary>
		private void ConnectButton_Click(object sender, EventArgs e)
		{
			if (this.page == 1)
			{
				ListView.SelectedListViewItemCollection selectedItems = this.listView2.SelectedItems;
				if (selectedItems.Count != 0)
				{
					if (MessageBox.Show("Do you really want to disconnect the selected device from your system?", "Delete Entry", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						foreach (ListViewItem listViewItem in selectedItems)
						{
							// Column 1 is the host and column 2 the port id, in the order
							// update_table fills them.
							if (this.slc.unregisterClient(listViewItem.SubItems[1].Text, listViewItem.SubItems[2].Text) == 0)
							{
								this.listView2.Items.Remove(listViewItem);
								this.update_dropdownboxes();
							}
						}
					}
				}
			}
			else
			{
				ListView.SelectedListViewItemCollection selectedItems = this.listView1.SelectedItems;
				if (selectedItems.Count != 0)
				{
					if (MessageBox.Show("Do you want to connect the selected device to your system?", "Connect", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						foreach (ListViewItem listViewItem in selectedItems)
						{
							// Column 0 is the IP and column 1 the ID, in the order setaddEntry
							// fills them.
							this.slc.registerClient(listViewItem.SubItems[0].Text, listViewItem.SubItems[1].Text);
						}
					}
				}
			}
		}
		
		private void listView1_DoubleClick(object sender, EventArgs e)
		{
			ListView.SelectedListViewItemCollection selectedItems = this.listView1.SelectedItems;
			if (selectedItems.Count != 0)
			{
				if (MessageBox.Show("Do you want to connect the selected device to your system?", "Connect", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					foreach (ListViewItem listViewItem in selectedItems)
					{
						this.slc.registerClient(listViewItem.SubItems[0].Text, listViewItem.SubItems[1].Text);
					}
				}
			}
		}
		
		private void listView1_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		
		private void tabControl1_TabIndexChanged(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Disposes the old dropdowns and builds one for each row, placed over that row's
		/// Devicemode cell, so cbarray[row] always belongs to listView2.Items[row]. The bits of the
		/// capabilities column choose which modes are offered; for example 6 has bits 4 and 2 set
		/// and offers DVB-C and DVB-T.
		/// </summary>
		private void update_dropdownboxes()
		{
			if (this.cbarray != null)
			{
				for (int i = 0; i < this.cbarray.Length; i++)
				{
					if (this.cbarray[i] != null)
					{
						this.cbarray[i].Dispose();
					}
				}
				this.cbarray = null;
			}
			if (this.listView2.Items.Count > 0)
			{
				this.cbarray = new ComboBox[this.listView2.Items.Count];
				for (int row = 0; row < this.listView2.Items.Count; row++)
				{
					Rectangle bounds = this.listView2.Items[row].SubItems[3].Bounds;
					// Convert.ToInt32 throws FormatException if the zero-width capabilities column
					// doesn't hold a whole number.
					int capabilities = Convert.ToInt32(this.listView2.Items[row].SubItems[4].Text);
					this.lastDropdown = new ComboBox();
					this.cbarray[row] = this.lastDropdown;
					if ((capabilities & 4) != 0)
					{
						this.lastDropdown.Items.Add("DVB-C");
					}
					if ((capabilities & 2) != 0)
					{
						this.lastDropdown.Items.Add("DVB-T");
					}
					if ((capabilities & 65536) != 0)
					{
						this.lastDropdown.Items.Add("DVB-S/S2");
					}
					if ((capabilities & 128) != 0)
					{
						this.lastDropdown.Items.Add("ATSC");
					}
					if ((capabilities & 8) != 0)
					{
						this.lastDropdown.Items.Add("ISDB-T");
					}
					this.lastDropdown.Text = this.listView2.Items[row].SubItems[3].Text;
					this.lastDropdown.Location = new Point(bounds.X, bounds.Y);
					this.lastDropdown.Size = new Size(bounds.Width, bounds.Height);
					this.lastDropdown.DropDownStyle = ComboBoxStyle.DropDownList;
					this.lastDropdown.Margin = new Padding(0);
					this.lastDropdown.Font = new Font("Arial", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
					// As a child of the list view, the dropdown's location is in the list view's
					// coordinates, the same ones the subitem bounds use.
					this.listView2.Controls.Add(this.lastDropdown);
					this.lastDropdown.Show();
					this.lastDropdown.Visible = true;
					this.lastDropdown.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
					this.lastDropdown.SelectionChangeCommitted += new EventHandler(this.comboBox1_SelectionChangeCommitted);
				}
			}
		}
		
		/// <summary>
		/// The selected tab index is stored in page, which ConnectButton_Click uses to choose
		/// between connect (0) and unload (1). Tab 1 re-enumerates the local devices each time it
		/// is shown. The button stays disabled until a row is selected, and on the other tabs.
		/// </summary>
		private unsafe void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.page = this.tabControl1.SelectedIndex;
			switch (this.page)
			{
				case 0:
					this.ConnectButton.Enabled = true;
					this.ConnectButton.Text = "Connect";
					return;
				case 1:
				{
					std.l* devices = Module1.media_enum_devices();
					// update_table frees this list, so it must not be used after this call.
					this.update_table(devices);
					this.ConnectButton.Enabled = false;
					this.ConnectButton.Text = "Unload";
					return;
				}
				default:
					this.ConnectButton.Enabled = false;
					return;
			}
		}
		
		private void listView2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.listView2.SelectedItems.Count > 0)
			{
				this.ConnectButton.Enabled = true;
				return;
			}
			this.ConnectButton.Enabled = false;
		}
		
		private void listView2_DoubleClick(object sender, EventArgs e)
		{
			// There is no selection count check here; with nothing selected the prompt still shows
			// and the loop does nothing.
			if (MessageBox.Show("Do you really want to disconnect the selected device from your system?", "Delete Entry", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				foreach (ListViewItem listViewItem in this.listView2.SelectedItems)
				{
					if (this.slc.unregisterClient(listViewItem.SubItems[1].Text, listViewItem.SubItems[2].Text) == 0)
					{
						this.listView2.Items.Remove(listViewItem);
						this.update_dropdownboxes();
					}
				}
			}
		}
		
		private void listView2_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
			e.Cancel = true;
			// Cancelling keeps every column at its width, so the dropdowns placed from the
			// Devicemode cell bounds stay over their column.
			e.NewWidth = this.listView2.Columns[e.ColumnIndex].Width;
		}
		
		private void listView2_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
		}
		
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		
		private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// row counts the dropdowns passed over, so when the sender is found it equals the list
			// view row that update_dropdownboxes built it for. A sender not in cbarray leaves
			// comboBox null and ends the handler.
			int row = 0;
			ComboBox comboBox = null;
			foreach (ComboBox candidate in this.cbarray)
			{
				if (candidate == sender)
				{
					comboBox = candidate;
					break;
				}
				row++;
			}
			if (comboBox == null)
			{
				return;
			}
			
			// The row number is shown as the message box caption.
			if (MessageBox.Show("Do you really want to change the device mode to " + comboBox.Text + "?", Convert.ToString(row), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// The new mode is written to the row first, because UpdateDeviceMode below reads
				// it from column 3.
				this.listView2.Items[row].SubItems[3].Text = comboBox.Text;
				
				// These recording programs are killed before the mode is changed. One that has
				// already exited, or may not be killed, is passed over so that the mode is still set.
				foreach (string processName in new string[] { "ehrecvr", "TvService", "dvbviewer" })
				{
					foreach (Process process in Process.GetProcessesByName(processName))
					{
						try
						{
							process.Kill();
						}
						catch (InvalidOperationException)
						{
						}
						catch (Win32Exception)
						{
						}
						process.Dispose();
					}
				}
				this.slc.UpdateDeviceMode(this.listView2.Items[row].SubItems[1].Text, this.listView2.Items[row].SubItems[2].Text, this.listView2.Items[row].SubItems[3].Text);
			}
			else
			{
				// Declining sets the dropdown back to the mode the row still holds.
				comboBox.Text = this.listView2.Items[row].SubItems[3].Text;
			}
		}
	}
}
