// Stand-in for the tuners' native media driver library, which can't be had here: the device
// list (std.l) and the Module1 calls that the program makes. The network is a text file named
// by the environment variable STREAMLINE_NETWORK, read at every scan, one device a line:
// ip;id;devicename;users;capabilities;serial;mode. The devices mounted on this PC and their
// modes are kept here for the run.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace std
{
	public unsafe struct l
	{
		public l* next;
		public sbyte* ip;
		public int id;
		public sbyte* devicename;
		public int clients;
		public sbyte* capabilities;
		public sbyte* serial;
		public sbyte* connected;
		public sbyte* mode;
	}
}

public static unsafe class Module1
{
	// "ip;id" of each mounted device, with the mode last set for it, or null.
	static Dictionary<string, string> mounted = new Dictionary<string, string>();

	static string key(string ip, object id)
	{
		return ip + ";" + id;
	}

	static sbyte* text(string s)
	{
		return (sbyte*)Marshal.StringToHGlobalAnsi(s);
	}

	static std.l* devices(int onlyMounted)
	{
		string file = Environment.GetEnvironmentVariable("STREAMLINE_NETWORK");
		if (file == null || !File.Exists(file))
		{
			return null;
		}
		std.l* list = null;
		std.l** tail = &list;
		lock (mounted)
		{
			foreach (string line in File.ReadAllLines(file))
			{
				string[] f = line.Split(';');
				if (f.Length < 7)
				{
					continue;
				}
				string mode;
				int isMounted = mounted.TryGetValue(key(f[0], f[1]), out mode) ? 1 : 0;
				if (onlyMounted == 1 && isMounted == 0)
				{
					continue;
				}
				std.l* device = (std.l*)Marshal.AllocHGlobal(sizeof(std.l));
				device->next = null;
				device->ip = text(f[0]);
				device->id = int.Parse(f[1]);
				device->devicename = text(f[2]);
				device->clients = int.Parse(f[3]) + isMounted;
				device->capabilities = text(f[4]);
				device->serial = text(f[5]);
				device->connected = text(isMounted == 1 ? "yes" : "no");
				device->mode = text(mode ?? f[6]);
				*tail = device;
				tail = &device->next;
			}
		}
		return list;
	}

	public static std.l* media_scan_network()
	{
		return devices(0);
	}

	public static std.l* media_enum_devices()
	{
		return devices(1);
	}

	public static int media_mount(string ip, int id)
	{
		lock (mounted)
		{
			if (mounted.ContainsKey(key(ip, id)))
			{
				return 1;
			}
			mounted.Add(key(ip, id), null);
			return 0;
		}
	}

	public static int media_unmount(string ip, int id)
	{
		lock (mounted)
		{
			return mounted.Remove(key(ip, id)) ? 0 : 1;
		}
	}

	public static int media_set_mode(string ip, int id, string mode)
	{
		lock (mounted)
		{
			if (!mounted.ContainsKey(key(ip, id)))
			{
				return 1;
			}
			mounted[key(ip, id)] = mode;
			return 0;
		}
	}

	public static void media_free_devices(std.l* list)
	{
		while (list != null)
		{
			std.l* next = list->next;
			Marshal.FreeHGlobal((IntPtr)list->ip);
			Marshal.FreeHGlobal((IntPtr)list->devicename);
			Marshal.FreeHGlobal((IntPtr)list->capabilities);
			Marshal.FreeHGlobal((IntPtr)list->serial);
			Marshal.FreeHGlobal((IntPtr)list->connected);
			Marshal.FreeHGlobal((IntPtr)list->mode);
			Marshal.FreeHGlobal((IntPtr)list);
			list = next;
		}
	}
}
