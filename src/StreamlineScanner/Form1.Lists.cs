/*
 * Moves device results from the scan thread to listView1 and fills listView2 from a native list.
 * addEntry and delEntry run on the scan thread. They copy each native string into a managed string
 * at once and queue the setter with BeginInvoke. The UI thread then reads only copies, even after
 * scanProc has freed its list, and the scan thread never waits for the UI thread.
 */
using System;
using System.Windows.Forms;

namespace StreamlineScanner
{
	public partial class Form1
	{
		public delegate void EntryDelDelegate(string ip, string id, string serial);
		
		public delegate void EntryDelegate(string ip, string id, string devicename, string clients, string capabilities, string serial, string connected, ValueType update);
		
		public unsafe void delEntry(sbyte* ip, int id, sbyte* serial)
		{
			this.listView1.BeginInvoke(new EntryDelDelegate(this.setdelEntry), new object[]
			{
				new string(ip),
				Convert.ToString(id),
				new string(serial)
			});
		}
		
		public void setdelEntry(string ip, string id, string serial)
		{
			int row = 0;
			foreach (ListViewItem listViewItem in this.listView1.Items)
			{
				// A row is matched by IP and ID together, the same key that scanProc's contains
				// uses.
				if (listViewItem.SubItems[0].Text == ip)
				{
					if (listViewItem.SubItems[1].Text == id)
					{
						this.listView1.Items.RemoveAt(row);
						break;
					}
				}
				row++;
			}
		}
		
		public unsafe void addEntry(sbyte* ip, int id, sbyte* devicename, int clients, sbyte* capabilities, sbyte* serial, sbyte* connected, int update)
		{
			this.listView1.BeginInvoke(new EntryDelegate(this.setaddEntry), new object[]
			{
				new string(ip),
				Convert.ToString(id),
				new string(devicename),
				Convert.ToString(clients),
				new string(capabilities),
				new string(serial),
				new string(connected),
				update
			});
		}
		
		public void setaddEntry(string ip, string id, string devicename, string clients, string capabilities, string serial, string connected, ValueType update)
		{
			// update is 1 when the previous scan had the same IP and ID, and then only Users
			// changes. If no such row is found, a new one is added just as for update 0.
			if ((int)update == 1)
			{
				foreach (ListViewItem listViewItem in this.listView1.Items)
				{
					if (listViewItem.SubItems[0].Text == ip)
					{
						if (listViewItem.SubItems[1].Text == id)
						{
							listViewItem.SubItems[3].Text = clients;
							return;
						}
					}
				}
			}
			ListViewItem newItem = new ListViewItem(ip);
			newItem.SubItems.Add(id);
			newItem.SubItems.Add(devicename);
			newItem.SubItems.Add(clients);
			newItem.SubItems.Add(capabilities);
			newItem.SubItems.Add(serial);
			newItem.SubItems.Add(connected);
			this.listView1.Items.Add(newItem);
		}
		
		/// <summary>
		/// Lists the local devices in listView2, one row a device, then frees the list and gives
		/// each row its mode dropdown.
		/// </summary>
		public unsafe int update_table(std.l* devices)
		{
			this.listView2.Items.Clear();
			for (std.l* device = devices; device != null; device = device->next)
			{
				// The column order is name, host, port id, mode, capabilities, and the handlers
				// read the columns by these indexes.
				ListViewItem listViewItem = new ListViewItem(new string(device->devicename));
				listViewItem.SubItems.Add(new string(device->ip));
				listViewItem.SubItems.Add(Convert.ToString(device->id));
				listViewItem.SubItems.Add(new string(device->mode));
				listViewItem.SubItems.Add(new string(device->capabilities));
				this.listView2.Items.Add(listViewItem);
			}
			Module1.media_free_devices(devices);
			this.update_dropdownboxes();
			return 0;
		}
		
	}
}
