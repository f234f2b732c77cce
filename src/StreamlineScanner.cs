/*
 * Connects a form to native media calls: StreamlineConnect parses the id text and forwards mount,
 * unmount and mode changes, and StreamlineScan polls the network on its own thread and reports
 * each device to the form. setUIForm must come before startscan, since scanProc calls the form on
 * every pass. threadrunning is the stop signal that startscan, stopscan and the thread share.
 */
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
	
	public int registerClient(string ip, string id)
	{
		// int.Parse throws FormatException when the id text isn't a whole number, and the native
		// result is returned unchanged.
		return Module1.media_mount(ip, int.Parse(id));
	}
	
	public int unregisterClient(string host, string portid)
	{
		return Module1.media_unmount(host, int.Parse(portid));
	}
	
	public int UpdateDeviceMode(string host, string portid, string mode)
	{
		return Module1.media_set_mode(host, int.Parse(portid), mode);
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
	
	public int startscan()
	{
		// A second startscan while the thread runs does nothing, so at most one scan thread exists
		// at a time.
		if (this.threadrunning == 0)
		{
			this.threadrunning = 1;
			this.scanThread = new Thread(new ThreadStart(this.scanProc));
			this.scanThread.Start();
		}
		return 0;
	}
	
	public int stopscan()
	{
		if (this.threadrunning == 1)
		{
			this.threadrunning = 0;
			// Join waits for scanProc to see the cleared flag; its sleep loop checks the flag
			// every 100 ms, so the wait is about one scan plus up to 100 ms.
			this.scanThread.Join();
		}
		return 0;
	}
	
	public int setUIForm(StreamlineScanner.Form1 ui)
	{
		this.uiform = ui;
		return 0;
	}
	
	/// <summary>
	/// Lists the network's devices about once a second until stopscan clears threadrunning. A
	/// device that the previous scan had is sent with update 1, so only its Users is refreshed;
	/// one that the previous scan had and this one lacks is removed.
	/// </summary>
	private unsafe void scanProc()
	{
		std.l* previous = null;
		while (this.threadrunning == 1)
		{
			std.l* devices = Module1.media_scan_network();
			for (std.l* device = devices; device != null; device = device->next)
			{
				this.uiform.addEntry(device->ip, device->id, device->devicename, device->clients, device->capabilities, device->serial, device->connected, this.contains(previous, device));
			}
			for (std.l* device = previous; device != null; device = device->next)
			{
				if (this.contains(devices, device) == 0)
				{
					this.uiform.delEntry(device->ip, device->id, device->serial);
				}
			}
			Module1.media_free_devices(previous);
			previous = devices;
			for (int i = 0; i < 10 && this.threadrunning == 1; i++)
			{
				Thread.Sleep(100);
			}
		}
		Module1.media_free_devices(previous);
	}
	
	private unsafe int contains(std.l* list, std.l* device)
	{
		for (; list != null; list = list->next)
		{
			// The ip values are compared as copied strings, not as pointers.
			if (list->id == device->id && new string(list->ip) == new string(device->ip))
			{
				return 1;
			}
		}
		return 0;
	}
	
	public unsafe std.l* ScanRegistry()
	{
		return Module1.media_enum_devices();
	}
}
