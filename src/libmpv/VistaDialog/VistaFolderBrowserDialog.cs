/*
 * Shows the Windows shell's folder picker through COM interop and returns the chosen file-system
 * path. ShowDialog creates the shell's file-open dialog object and sets options for folders that
 * live on the file system. It uses Description as the title only when UseDescriptionForTitle is
 * set, and starts in SelectedPath when the shell can parse it. The dialog is then shown modally
 * over the owner window. On success, the picked item's file-system path replaces SelectedPath.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace libmpv.VistaDialog
{
	/// <summary>
	/// The Windows Vista-style folder picker: the shell's file-open dialog in pick-folders mode,
	/// reached through COM interop.
	/// </summary>
	public sealed class VistaFolderBrowserDialog
	{
		public string Description { get; set; }

		public bool UseDescriptionForTitle { get; set; }

		public string SelectedPath { get; set; }

		public bool? ShowDialog(Window owner)
		{
			// GetTypeFromCLSID and Activator.CreateInstance build the shell's COM object; the cast
			// succeeds because that object implements the interface with IFileDialog's GUID.
			IFileDialog dialog = (IFileDialog)Activator.CreateInstance(Type.GetTypeFromCLSID(FileOpenDialogId));
			// Both flags together limit picks to folders that have a real file-system path, which
			// lets GetDisplayName with FileSystemPath return one.
			dialog.SetOptions(PickFolders | ForceFileSystem);
			if (this.UseDescriptionForTitle)
			{
				// Description is ignored unless UseDescriptionForTitle is set.
				dialog.SetTitle(this.Description);
			}
			Guid shellItemId = typeof(IShellItem).GUID;
			// A path the shell can't parse gives a nonzero HRESULT, and the dialog then opens in
			// its own default folder.
			if (!string.IsNullOrEmpty(this.SelectedPath) && SHCreateItemFromParsingName(this.SelectedPath, IntPtr.Zero, ref shellItemId, out IShellItem folder) == 0)
			{
				dialog.SetFolder(folder);
			}
			// Show is PreserveSig, so a cancel comes back as a nonzero HRESULT instead of an
			// exception; any nonzero result returns false and leaves SelectedPath unchanged.
			if (dialog.Show(new WindowInteropHelper(owner).Handle) != 0)
			{
				return false;
			}
			dialog.GetResult(out IShellItem result);
			result.GetDisplayName(FileSystemPath, out string path);
			this.SelectedPath = path;
			return true;
		}

		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		private static extern int SHCreateItemFromParsingName(string path, IntPtr bindContext, ref Guid interfaceId, out IShellItem item);

		/// <summary>
		/// COM calls methods by slot, so these must keep the native vtable order, unused ones
		/// included; Show comes first because the native interface inherits it from IModalWindow.
		/// </summary>
		[ComImport, Guid("42f85136-db7e-439c-85f1-e4075d135fc8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		private interface IFileDialog
		{
			[PreserveSig]
			int Show(IntPtr owner);

			void SetFileTypes(uint count, IntPtr filterSpecs);

			void SetFileTypeIndex(uint index);

			void GetFileTypeIndex(out uint index);

			void Advise(IntPtr events, out uint cookie);

			void Unadvise(uint cookie);

			void SetOptions(uint options);

			void GetOptions(out uint options);

			void SetDefaultFolder(IShellItem folder);

			void SetFolder(IShellItem folder);

			void GetFolder(out IShellItem folder);

			void GetCurrentSelection(out IShellItem item);

			void SetFileName([MarshalAs(UnmanagedType.LPWStr)] string name);

			void GetFileName([MarshalAs(UnmanagedType.LPWStr)] out string name);

			void SetTitle([MarshalAs(UnmanagedType.LPWStr)] string title);

			void SetOkButtonLabel([MarshalAs(UnmanagedType.LPWStr)] string label);

			void SetFileNameLabel([MarshalAs(UnmanagedType.LPWStr)] string label);

			void GetResult(out IShellItem item);
		}

		/// <summary>
		/// Only the leading slots of IShellItem are declared; their order must match the native
		/// interface, and later slots are never called here.
		/// </summary>
		[ComImport, Guid("43826d1e-e718-42ee-bc55-a1e261c37bfe"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		private interface IShellItem
		{
			void BindToHandler(IntPtr bindContext, ref Guid handlerId, ref Guid interfaceId, out IntPtr handler);

			void GetParent(out IShellItem parent);

			void GetDisplayName(uint form, [MarshalAs(UnmanagedType.LPWStr)] out string name);
		}

		private const uint PickFolders = 0x20;

		private const uint ForceFileSystem = 0x40;

		private const uint FileSystemPath = 0x80058000;

		private static readonly Guid FileOpenDialogId = new Guid("dc1c5a9c-e88a-4dde-a5a1-60f82a20aef7");
	}
}
