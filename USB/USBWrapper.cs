/*
 * Exposes the USB driver's pointer-based calls to managed code: each method pins its byte arrays
 * with fixed only for the duration of one driver call and returns the driver's short status
 * unchanged.
 */
namespace USB
{
	public class USBWrapper
	{
		private USBDriver drv;
		public USBWrapper()
		{
			drv = new USBDriver();
		}
		public short Write(byte [] buf, int timeout)
		{
			short status = 0;
			unsafe 
			{
				fixed (byte * buf_ptr = buf)
				{
					status = drv.Write(buf_ptr, (uint)buf.Length, (uint) timeout);   
				}
			}
			return status;
		}

		public short Read(ref byte [] buf, int timeout)
		{
			short status = 0;
			unsafe
			{
				
				// The driver writes at most buf.Length bytes into the pinned array, so the caller
				// must size buf before calling.
				fixed (byte * buf_ptr = buf)
				{
					status = drv.Read(buf_ptr, (uint)buf.Length, (uint) timeout); 
				}
			}

			return status;
	    }
		public short Open(int instance, string vid_pid, string outpipe, string inpipe, bool multithread)
		{
			short status = 0;
			// The appended NUL gives the driver C-style terminated strings, and Encoding.ASCII
			// turns non-ASCII characters into '?'.
			byte []vid_pid_ar = System.Text.Encoding.ASCII.GetBytes(vid_pid + "\0");
			byte []outpipe_ar = System.Text.Encoding.ASCII.GetBytes(outpipe + "\0");
			byte []inpipe_ar = System.Text.Encoding.ASCII.GetBytes(inpipe + "\0");

			unsafe
			{
				fixed (byte * vid_pid_ptr = vid_pid_ar, 
					outpipe_ptr = outpipe_ar,
					inpipe_ptr = inpipe_ar)
				{
					status = drv.Open((uint)instance, (sbyte *) vid_pid_ptr, 
					                  (sbyte *) outpipe_ptr, (sbyte *) inpipe_ptr);
				}
			}
		
			return status;
		}

		public void Close()
		{
			drv.Close();
		}
	}
}
