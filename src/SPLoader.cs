/*
 * Picks a version-specific module from the product registry key, checks whether the active profile
 * is flagged as plain AutoCAD, and either loads that module from this assembly's folder or prints
 * a cancellation message.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

using Autodesk.AutoCAD;
using Autodesk.AutoCAD.Runtime;

using Microsoft.Win32;

namespace SPLoader
{
	public class SPLoader : IExtensionApplication
	{
		public void Initialize()
		{
			bool pureAcadProfile = false;
			string key = SystemObjects.DynamicLinker.ProductKey;
			string extModuleName;
			// A key containing \R18.1\ selects the 2011 module and \R18.0\ the 2010 one; any other
			// key gets the unversioned module.
			if (key.Contains("\\R18.1\\"))
				extModuleName = @"\Quux.SincpacC3D2011.dll";
			else if (key.Contains("\\R18.0\\"))
				extModuleName = @"\Quux.SincpacC3D2010.dll";
			else
				extModuleName = @"\Quux.SincpacC3D.dll";

			key += "\\Profiles";
			RegistryKey rkroot = Registry.CurrentUser;
			rkroot = rkroot.OpenSubKey(key, false);
			// The default value of the Profiles key names the active profile.
			string currentProfile = rkroot.GetValue("").ToString();
			rkroot = rkroot.OpenSubKey(currentProfile, false);
			foreach (string val in rkroot.GetValueNames())
			{
				// Only a value of exactly "1" cancels loading; if the value is absent, loading
				// goes ahead.
				if (val == "IsPureAcadProfile" && rkroot.GetValue(val).ToString() == "1")
					pureAcadProfile = true;
			}

			if (!pureAcadProfile)
			{
				// extModuleName starts with a backslash, so plain concatenation forms the full
				// path.
				string currentLoc = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)
					+ extModuleName;
				ExtensionLoader.Load(currentLoc);
			}
			else
			{
				Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor
					.WriteMessage("\nSincpac-C3D Load cancelled - product appears to be running 'As Autocad'\n");
			}
		}

		public void Terminate() { }
	}
}
