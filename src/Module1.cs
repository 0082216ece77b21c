using System;
using System.Runtime.InteropServices;

namespace keymat_usb_encoder
{
	//
	//The link to the Nav-Pad through the hidapi library. Each exchange with the pad is one command
	//report written and its answer read: the answer echoes the command in byte 0 and holds its
	//status in byte 1, 0 when the pad took the command.
	//
	static class Module1
	{
		public const ushort NAVPAD_VID = 0x1209;
		public const ushort NAVPAD_PID = 0x0001;
		public const int REPORT_SIZE = 64;

		public const byte CMD_GET_STATUS = 1;
		public const byte CMD_SET_SETTING = 2;
		public const byte CMD_SET_KEYTABLE = 3;
		public const byte CMD_STORE = 4;
		public const byte CMD_FACTORY_RESET = 5;
		public const byte CMD_FIRMWARE_START = 6;
		public const byte CMD_FIRMWARE_BLOCK = 7;
		public const byte CMD_FIRMWARE_END = 8;

		public static IntPtr hid_handle;

		[DllImport("hidapi")]
		static extern int hid_init();
		[DllImport("hidapi")]
		static extern int hid_exit();
		[DllImport("hidapi")]
		static extern IntPtr hid_open(ushort vendor_id, ushort product_id, IntPtr serial_number);
		[DllImport("hidapi")]
		static extern int hid_write(IntPtr device, byte[] data, UIntPtr length);
		[DllImport("hidapi")]
		static extern int hid_read_timeout(IntPtr device, byte[] data, UIntPtr length, int milliseconds);
		[DllImport("hidapi")]
		static extern void hid_close(IntPtr device);

		//Opens the pad, or keeps the handle that is open; false when no pad is found
		public static bool hid_open_pad()
		{
			if (hid_handle == IntPtr.Zero){
				hid_init();
				hid_handle = hid_open(NAVPAD_VID, NAVPAD_PID, IntPtr.Zero);
			}
			return hid_handle != IntPtr.Zero;
		}

		//Sends one command with its data and returns the pad's answer, or null when the pad is not
		//open, does not answer or refuses the command
		public static byte[] hid_command(byte command, params byte[] data)
		{
			byte[] report = new byte[REPORT_SIZE + 1];
			byte[] answer = new byte[REPORT_SIZE];

			// Byte 0 is the report ID, which the pad does not number.
			report[1] = command;
			Array.Copy(data, 0, report, 2, data.Length);
			if (hid_handle == IntPtr.Zero
				|| hid_write(hid_handle, report, (UIntPtr)report.Length) < 0
				|| hid_read_timeout(hid_handle, answer, (UIntPtr)answer.Length, 1000) <= 0
				|| answer[0] != command || answer[1] != 0){
				return null;
			}
			return answer;
		}

		public static void hid_exit_safely(IntPtr handle)
		{
			hid_close(handle);
			hid_exit();
			hid_handle = IntPtr.Zero;
		}
	}
}
