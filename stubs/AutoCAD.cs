// Stand-in for AutoCAD: what SPLoader calls, and a Main that starts a plug-in.
using System;

namespace Autodesk.AutoCAD.Runtime
{
	public interface IExtensionApplication { void Initialize(); void Terminate(); }

	public class SystemObjects { public static DynamicLinker DynamicLinker = new DynamicLinker(); }

	public class DynamicLinker { public string ProductKey = Environment.GetEnvironmentVariable("ACAD_PRODUCT_KEY"); }

	public class ExtensionLoader
	{
		/// <summary>
		/// Only prints the path; AutoCAD's version loads the assembly.
		/// </summary>
		public static void Load(string path) { Console.WriteLine("Loading " + path); }

		public static void Main(string[] args)
		{
			((IExtensionApplication)System.Reflection.Assembly.LoadFrom(args[0]).CreateInstance(args[1])).Initialize();
		}
	}
}

namespace Autodesk.AutoCAD.ApplicationServices
{
	public class Application { public static DocumentCollection DocumentManager = new DocumentCollection(); }

	public class DocumentCollection { public Document MdiActiveDocument = new Document(); }

	public class Document { public Editor Editor = new Editor(); }

	public class Editor { public void WriteMessage(string message) { Console.Write(message); } }
}
