/*
 * Holds the viewer and security options for generated PDF output as plain mutable fields with
 * defaults, and the enums give the allowed choices for magnification, navigation pane, page layout
 * and permission bits. Nothing here validates or computes anything; other code reads the fields
 * directly.
 */
using System;
namespace GALRANIA.Common.PdfLib
{
	internal class PdfSettings
	{
		internal enum Magnification
		{
			Default,
			ActualSize,     // 100%
			Fit,            // whole page
			FitHorizontal,  // width
			FitVertical,    // height
			Scale10,        // 10%
			Scale25,
			Scale50,
			Scale75,
			Scale100,       // 100%
		}

		internal enum Navigation
		{
			None,
			Thumbnails,
			Bookmarks
		}

		internal enum PageLayout
		{
			Default,
			SinglePage,
			OneColumn,
			TwoPageLeft,
			TwoColumnLeft,
			TwoPageRight,
			TwoColumnRight,
		}

		/// <summary>
		/// Each member is a single distinct bit, so rights combine with | and are tested with
		/// &amp;; for example, Print | Copy is 5.
		/// </summary>
		[Flags]
		internal enum Permissions
		{
			Print = 1,
			PrintHiRes = 2,
			Copy = 4,
			Change = 8,
			Comment = 0x10,
			FillForms = 0x20,
			ContentAccessible = 0x40,
			Assemble = 0x80,
		}

		internal Guid Flavour = new Guid("{2b1f36cb-d295-45c4-85cb-11d743dfdbe4}");
		internal string UserPassword = String.Empty;
		internal string OwnerPassword = String.Empty;
		/// <summary>
		/// The default grants every defined permission bit, which is 0xFF in total
		/// (1+2+4+8+0x10+0x20+0x40+0x80).
		/// </summary>
		internal Permissions Allowed = Permissions.Print
		                               | Permissions.PrintHiRes
		                               | Permissions.Copy
		                               | Permissions.Change
		                               | Permissions.Comment
		                               | Permissions.FillForms
		                               | Permissions.ContentAccessible
		                               | Permissions.Assemble;
		internal PageLayout Layout = PageLayout.SinglePage;
		internal int StartPage = 1;
		internal Magnification Magnify = Magnification.Fit;
		internal string Title = String.Empty;
		internal bool ShowMenuBar = true;
		internal bool ShowToolBars = true;
		internal Navigation Navigate = Navigation.Thumbnails;
		internal bool ShowWindowControls = true;
		internal bool FullScreen;
		internal bool ResizeToPage;
		internal bool Center;
		internal bool ShowTitle;
		internal string Bookmarks = String.Empty;
		internal bool SplitFile;
		/// <summary>
		/// The angle-bracket tokens are kept as literal text; this class performs no substitution
		/// on them.
		/// </summary>
		internal string PartName = "_Part_<PartNumberWithZero[3]>_of_<PartCountWithZero[3]>";
		internal bool ClearPartName = true;
		internal int MaximumFileSize = 5000;
	}
}
