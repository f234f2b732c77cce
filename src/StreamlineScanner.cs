using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Runtime.Remoting;
using System.Threading;
using Microsoft.Win32;
using std;

public class StreamlineConnect
{
	public StreamlineConnect()
	{
	}
}

public partial class StreamlineScan
{
	int threadrunning;
	StreamlineScanner.Form1 uiform;
	private Thread scanThread;
	
	public StreamlineScan()
	{
		this.threadrunning = 0;
	}
	
	/// <summary>
	/// threadrunning 1 means a scan thread was started, so a second call does not start another
	/// thread.
	/// </summary>
	public int startscan()
	{
		if (this.threadrunning == 0)
		{
			this.threadrunning = 1;
			Thread thread = new Thread(new ThreadStart(scanProc));
			this.scanThread = thread;
			thread.Start();
		}
		return 0;
	}
	
	/// <summary>
	/// Clearing the flag before Join presumes scanProc checks threadrunning and returns; otherwise
	/// Join waits forever.
	/// </summary>
	public int stopscan()
	{
		if (this.threadrunning == 1)
		{
			this.threadrunning = 0;
			this.scanThread.Join();
		}
		return 0;
	}
	
	public int setUIForm(StreamlineScanner.Form1 ui)
	{
		this.uiform = ui;
		return 0;
	}
	
	public unsafe std.l* ScanRegistry()
	{
		return Module1.media_enum_devices();
	}
}
