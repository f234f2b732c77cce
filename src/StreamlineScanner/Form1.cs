/*
 * Holds the form's controls and the two helpers it works with. setSLC must be called before any
 * connect, unload or mode action, and setScanner lets disposal stop the scan thread. page tracks
 * the selected tab for the Connect button.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using std;

namespace StreamlineScanner
{
	public partial class Form1 : Form
	{
		private ListView listView2;
		public int page;
		public StreamlineConnect slc;
		public StreamlineScan scan;
		public ComboBox lastDropdown;
		public ComboBox[] cbarray;
		private Label label1;
		private PictureBox aboutpictureBox1;
		private ColumnHeader filterMode;
		private ColumnHeader filterCapabilities;
		private TabPage tabPage4;
		private ListView listView3;
		private CheckBox checkBox1;
		private ColumnHeader columnHeader1;
		private Label label2;
		private ColumnHeader filterDevicename;
		private ColumnHeader filterHost;
		private ColumnHeader filterPortID;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private Button ConnectButton;
		private TabPage tabPage2;
		private ListView listView1;
		private ColumnHeader IP;
		private ColumnHeader ID;
		private ColumnHeader Devicename;
		private ColumnHeader Users;
		private ColumnHeader Capabilities;
		private ColumnHeader Serial;
		private ColumnHeader Connected;
		private Button CloseButton;
		private TabPage tabPage3;
		private Container components;
		
		public Form1()
		{
			// scan starts null so Dispose skips stopscan when no scanner was attached.
			scan = null;
			cbarray = null;
			InitializeComponent();
		}
		
		public int setScanner(StreamlineScan scan)
		{
			this.scan = scan;
			return 0;
		}
		
		public int setSLC(StreamlineConnect slc)
		{
			this.slc = slc;
			return 0;
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The scan thread is stopped before the base dispose destroys the controls
					// that addEntry and delEntry post to. The finally block runs the base dispose
					// even if stopping throws.
					this.ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}
		
		private void ReleaseResources()
		{
			if (this.scan != null)
			{
				this.scan.stopscan();
			}
			
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
		
	}
}
