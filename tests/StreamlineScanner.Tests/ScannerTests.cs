using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using StreamlineScanner;
using Xunit;

// The stand-in keeps the mounted devices in static state, so the tests run one at a time, each
// on its own addresses.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScannerTests
{
	StreamlineConnect slc = new StreamlineConnect();

	/// <summary>
	/// The temp file is left in place and stays named by the variable, so a later write to it
	/// changes what the next scan reads.
	/// </summary>
	static string table(params string[] lines)
	{
		string file = Path.GetTempFileName();
		File.WriteAllLines(file, lines);
		Environment.SetEnvironmentVariable("STREAMLINE_NETWORK", file);
		return file;
	}

	// Joined as Program joins them; the scan is started by the test that needs it.
	Form1 open(StreamlineScan scan)
	{
		Form1 form = new Form1();
		form.setScanner(scan);
		form.setSLC(this.slc);
		scan.setUIForm(form);
		form.Show();
		return form;
	}

	static T control<T>(Form form, string name) where T : Control
	{
		return (T)form.Controls.Find(name, true)[0];
	}

	/// <summary>
	/// Pumps window messages while polling for up to 10 seconds, then returns one last check, so a
	/// missing update fails the assert instead of hanging.
	/// </summary>
	static bool wait(Func<bool> done)
	{
		DateTime end = DateTime.Now.AddSeconds(10);
		while (!done() && DateTime.Now < end)
		{
			Application.DoEvents();
		}
		return done();
	}

	// Presses Yes on the confirmation that the next click opens, as a user would.
	static void answerYes()
	{
		// A Forms timer ticks on the UI thread, which the confirmation's modal loop keeps pumping;
		// disposing before the click keeps it from firing again.
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		timer.Interval = 100;
		timer.Tick += delegate
		{
			foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
			{
				foreach (Button yes in box.Controls.OfType<Button>().Where(b => b.Text == "Yes"))
				{
					timer.Dispose();
					yes.PerformClick();
				}
			}
		};
		timer.Start();
	}

	static ListView localDevices(Form1 form)
	{
		TabControl tabs = control<TabControl>(form, "tabControl1");
		// Passing through tab 0 makes choosing tab 1 a real change each time, even when tab 1 was
		// already selected.
		tabs.SelectedIndex = 0;
		tabs.SelectedIndex = 1;
		return control<ListView>(form, "listView2");
	}

	[Fact]
	public void NetworkScanAddsRefreshesAndRemovesRows()
	{
		string file = table("192.0.2.31;0;Tuner A;0;6;SN-A;DVB-C", "192.0.2.31;1;Tuner B;2;2;SN-B;DVB-T");
		StreamlineScan scan = new StreamlineScan();
		using (Form1 form = this.open(scan))
		{
			scan.startscan();
			ListView rows = control<ListView>(form, "listView1");
			Assert.True(wait(() => rows.Items.Count == 2));

			Assert.Equal(0, this.slc.registerClient("192.0.2.31", "1"));
			Assert.True(wait(() => rows.Items[1].SubItems[3].Text == "3"));
			Assert.Equal(2, rows.Items.Count);

			File.WriteAllLines(file, new[] { "192.0.2.31;0;Tuner A;0;6;SN-A;DVB-C" });
			Assert.True(wait(() => rows.Items.Count == 1));
			Assert.Equal("Tuner A", rows.Items[0].SubItems[2].Text);

			// The bounded Join makes a stopscan that never returns fail the test.
			Thread stop = new Thread(() => scan.stopscan());
			stop.Start();
			Assert.True(stop.Join(5000));
		}
	}

	[Fact]
	public void LocalDevicesListsAConnectedDeviceWithItsModes()
	{
		table("192.0.2.41;0;Tuner C;0;6;SN-C;DVB-T", "192.0.2.41;1;Tuner D;0;2;SN-D;DVB-T");
		using (Form1 form = this.open(new StreamlineScan()))
		{
			Assert.Equal(0, this.slc.registerClient("192.0.2.41", "0"));
			ListView rows = localDevices(form);
			Assert.Single(rows.Items);
			// Capabilities 6 are bits 4 and 2, so DVB-C and DVB-T are both offered, with the
			// table's DVB-T selected.
			Assert.Equal(new[] { "Tuner C", "192.0.2.41", "0", "DVB-T", "6" }, rows.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
			Assert.Equal(new object[] { "DVB-C", "DVB-T" }, form.cbarray[0].Items.Cast<object>());
			Assert.Equal("DVB-T", form.cbarray[0].Text);
		}
	}

	[Fact]
	public void EachCapabilityBitOffersItsModeInOrder()
	{
		string[] modes = { "DVB-C", "DVB-T", "DVB-S/S2", "ATSC", "ISDB-T" };
		// The last entry ORs all five bits and expects all five modes, in the same order as the
		// single bits.
		int[] bits = { 4, 2, 65536, 128, 8, 4 | 2 | 65536 | 128 | 8 };
		table(bits.Select((bit, i) => "192.0.2.51;" + i + ";Tuner;0;" + bit + ";SN;DVB-C").ToArray());
		using (Form1 form = this.open(new StreamlineScan()))
		{
			for (int i = 0; i < bits.Length; i++)
			{
				Assert.Equal(0, this.slc.registerClient("192.0.2.51", i.ToString()));
			}
			Assert.Equal(bits.Length, localDevices(form).Items.Count);
			for (int i = 0; i < 5; i++)
			{
				Assert.Equal(new object[] { modes[i] }, form.cbarray[i].Items.Cast<object>());
			}
			Assert.Equal(modes, form.cbarray[5].Items.Cast<object>());
		}
	}

	[Fact]
	public void UnloadButtonRemovesTheRowAndItsDropdown()
	{
		table("192.0.2.61;0;Tuner E;0;6;SN-E;DVB-C", "192.0.2.61;1;Tuner G;0;65536;SN-G;DVB-S/S2");
		using (Form1 form = this.open(new StreamlineScan()))
		{
			Assert.Equal(0, this.slc.registerClient("192.0.2.61", "0"));
			Assert.Equal(0, this.slc.registerClient("192.0.2.61", "1"));
			ListView rows = localDevices(form);
			rows.Items[0].Selected = true;
			answerYes();
			// Confirming unloads the selected Tuner E, leaving only Tuner G and its one dropdown.
			control<Button>(form, "ConnectButton").PerformClick();
			Assert.Equal("Tuner G", rows.Items.Cast<ListViewItem>().Single().Text);
			Assert.Equal("DVB-S/S2", form.cbarray.Single().Text);
			Assert.Equal("Tuner G", localDevices(form).Items.Cast<ListViewItem>().Single().Text);
		}
	}

	[Fact]
	public void NewModeIsShownOnLocalDevices()
	{
		table("192.0.2.71;0;Tuner F;0;6;SN-F;DVB-C");
		using (Form1 form = this.open(new StreamlineScan()))
		{
			Assert.Equal(0, this.slc.registerClient("192.0.2.71", "0"));
			Assert.Equal(0, this.slc.UpdateDeviceMode("192.0.2.71", "0", "DVB-T"));
			Assert.Equal("DVB-T", localDevices(form).Items[0].SubItems[3].Text);
		}
	}
}
