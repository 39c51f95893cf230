using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

namespace SolleFen
{
	public class CenterWinDialog : IDisposable
	{
		private string windowCaption;
		private Point center;
		private System.Threading.Timer tmr;
		private bool disposed = false;

		// Constructors
		public CenterWinDialog(string windowCaption, Point center)
		{
			this.windowCaption = windowCaption;
			this.center = center;
			// One-shot timer: due after 1 ms with an infinite period, so findDialog runs once on a
			// pool thread and retries itself.
			tmr = new System.Threading.Timer(
				new TimerCallback(findDialog), null, 1 /*fast*/, System.Threading.Timeout.Infinite);
		}

		private void findDialog(object state)
		{
			// The timer has signaled so make sure we find the window
			int iDelay = 10;
			// 400 tries with sleeps of roughly 10–15 ms give up after about 4–6 seconds.
			for (int i = 0, max = 400; i < max; i++)
			{
				IntPtr hWnd;
				// #32770 is the standard dialog class used by message boxes.
				hWnd = Win32Api.FindWindow("#32770", windowCaption);
				if (((int)hWnd > 0) && (Win32Api.IsWindowVisible(hWnd) > 0))
				{
					Win32Api.RECT r;
					Win32Api.GetWindowRect(hWnd, out r);
					// Example: centre (500,400) and a 200x100 dialog give top-left (400,350).
					int x = center.X - ((r.Right - r.Left) / 2);
					int y = center.Y - ((r.Bottom - r.Top) / 2);
					// The flags make SetWindowPos ignore the zero size and the insert-after
					// handle.
					Win32Api.SetWindowPos(hWnd, IntPtr.Zero, x, y,
						0, 0, Win32Api.SWP_NOSIZE | Win32Api.SWP_NOZORDER);
					return;
				}
				else
				{
					// default windows timer resolution is about 15 milliseconds, 
					// so Sleep(10) is no use (15 will be used), but when window
					// layout is ready, SetWindowPos can still work.
					Thread.Sleep(iDelay);
					if (disposed)
						break; 	//make sure worker thread exits when it's timed out and the main thread is disposed.
				}
			}
		}

		public void Dispose()
		{
			disposed = true;
			this.tmr.Dispose();
		}
	}

	public class Win32Api
	{
		// winuser.h
		public const int SWP_NOSIZE = 0x0001;
		public const int SWP_NOZORDER = 0x0004;

		[StructLayout(LayoutKind.Sequential)]
		public struct RECT
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
		}

		[DllImport("user32", CharSet = CharSet.Auto)]
		public static extern IntPtr FindWindow(String lpClassName,
			String lpWindowName);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern bool GetWindowRect(IntPtr hWnd, out RECT rc);

		[DllImport("user32", CharSet = CharSet.Auto)]
		public static extern int IsWindowVisible(IntPtr hwnd);

		[DllImport("user32", CharSet = CharSet.Auto)]
		public static extern int SetWindowPos(IntPtr hwnd, IntPtr hwndInsertAfter,
			 int x, int y, int cx, int cy, int wFlags);
	}
}
