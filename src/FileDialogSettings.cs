/*
 * Builds folder paths for user documents, shared application data and logs, and builds file-dialog
 * filter strings. Each path is assembled once and cached in a static field. It starts from a
 * special folder, adds the company and product names when they are not blank, and appends a
 * looked-up string after each part. Later calls reuse the cached text but still recreate the
 * folder if it no longer exists. FormatLogPath builds on DefaultDirectory, so calling it also
 * creates the user folder.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.IO;

internal sealed class FileDialogSettings
{
	private static string csUserPath;
	private static string csCommonAppDataPath;
	private static string csLogPath;

	#region GetPath
	public static string DefaultDirectory()
	{
		if (String.IsNullOrWhiteSpace(csUserPath))
		{
			csUserPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + ResourceStringLoader.LookupString(-833901410);
			if (!String.IsNullOrWhiteSpace(Application.CompanyName))
			{
				csUserPath += Application.CompanyName + ResourceStringLoader.LookupString(-833901410);
			}
			if (!String.IsNullOrWhiteSpace(Application.ProductName))
			{
				csUserPath += Application.ProductName + ResourceStringLoader.LookupString(-833901410);
			}
		}
		// This check runs on every call, cached or not, so a folder deleted while the program runs
		// is created again before the path is returned.
		if (!Directory.Exists(csUserPath))
			Directory.CreateDirectory(csUserPath);
		return csUserPath;
	}
	public static string GetInitialDirectory()
	{
		if (String.IsNullOrWhiteSpace(csCommonAppDataPath))
		{
			csCommonAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ResourceStringLoader.LookupString(-833901410);
			if (!String.IsNullOrWhiteSpace(Application.CompanyName))
			{
				csCommonAppDataPath += Application.CompanyName + ResourceStringLoader.LookupString(-833901410);
			}
			if (!String.IsNullOrWhiteSpace(Application.ProductName))
			{
				csCommonAppDataPath += Application.ProductName + ResourceStringLoader.LookupString(-833901410);
			}
			// One more looked-up part is appended only to the shared path, so it differs from the
			// user path at its end as well as its root.
			csCommonAppDataPath += ResourceStringLoader.LookupString(-833901418);
		}
		if (!Directory.Exists(csCommonAppDataPath))
			Directory.CreateDirectory(csCommonAppDataPath);
		return csCommonAppDataPath;
	}
	public static string FormatLogPath(string code, int width, int height)
	{
		if (String.IsNullOrWhiteSpace(csLogPath))
		{
			// The log folder sits under the user folder, and DefaultDirectory creates that folder
			// as a side effect.
			csLogPath = DefaultDirectory();
			csLogPath += ResourceStringLoader.LookupString(-833901341);
		}
		if (!Directory.Exists(csLogPath))
			Directory.CreateDirectory(csLogPath);

		// The looked-up format receives the log folder, the code, the width and the height as
		// arguments 0 to 3.
		return String.Format(ResourceStringLoader.LookupString(-833901313), csLogPath, code, width, height);
	}
	public static string GetProjectExtension()
	{
		return ResourceStringLoader.LookupString(-833901371);
	}
	public static string GetXmlExtension()
	{
		return ResourceStringLoader.LookupString(-833901346);
	}
	public static string GetLogDirectoryName()
	{
		return ResourceStringLoader.LookupString(-833900740);
	}
	public static string GetTempDirectoryName()
	{
		return ResourceStringLoader.LookupString(-833900780);
	}
	#endregion

	public static string FileExtension()
	{
		// Prefixes a dot, so an extension of "abc" gives ".abc".
		return "." + GetProjectExtension();
	}
	public static string OpenFilter()
	{
		// With ".abc" this gives "*.abc|*.abc|*.*|*.*": two description|pattern pairs, each using
		// its pattern as its own description, as Windows Forms file dialogs expect.
		return "*" + FileExtension() + "|*" + FileExtension() + "|*.*|*.*";
	}
	public static string GetXmlFilter()
	{
		// Builds the same two-pair shape, but inserts "*." itself because the XML extension has no
		// dot-prefixing helper.
		return "*." + GetXmlExtension() + "|*." + GetXmlExtension() + "|*.*|*.*";
	}
}
