// Stand-in for the USB signal generator's driver, which this machine lacks: a loopback device
// that answers each packet with the same bytes. With USBDRIVER_UNPLUGGED set, no device is
// attached and Open fails.
using System;

namespace USB
{
	public class USBDriver
	{
		private byte[] pending = new byte[0];

		public unsafe short Open(uint instance, sbyte* vid_pid, sbyte* outpipe, sbyte* inpipe)
		{
			if (Environment.GetEnvironmentVariable("USBDRIVER_UNPLUGGED") != null)
			{
				return -1;
			}
			Console.Error.WriteLine("USBDriver: opened device " + instance + " " + new string(vid_pid));
			return 0;
		}

		public unsafe short Write(byte* buf, uint len, uint timeout)
		{
			pending = new byte[len];
			for (int i = 0; i < len; i++)
			{
				pending[i] = buf[i];
			}
			return (short)len;
		}

		public unsafe short Read(byte* buf, uint len, uint timeout)
		{
			int n = (int)Math.Min(len, (uint)pending.Length);
			for (int i = 0; i < n; i++)
			{
				buf[i] = pending[i];
			}
			pending = new byte[0];
			return (short)n;
		}

		public void Close()
		{
			Console.Error.WriteLine("USBDriver: closed device");
		}
	}
}
