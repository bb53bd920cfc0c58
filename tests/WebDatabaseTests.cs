/*
 * Tests that a web database keeps the name, file and size it was built with. An emitted
 * quota-exceeded signal hands that same object to a view handler. Remove deletes a database's
 * file, and a database with a file then reports size 0.
 */
using System.IO;
using Xunit;

namespace WebKit.Tests {
	// Manage web databases.
	public class WebDatabaseTests {
		// A database as the renderer makes one when a page opens it.
		class Database : WebDatabase {
			/// <summary>
			/// Sets the three values as GObject properties by name. A null filename gives a
			/// database with no file behind it.
			/// </summary>
			public Database (string name, string filename, ulong size)
			{
				SetProperty ("name", new GLib.Value (name));
				SetProperty ("filename", new GLib.Value (filename));
				SetProperty ("size", new GLib.Value (size));
			}
		}

		[Fact]
		public void KeepsItsValuesAndRemovesItsFile ()
		{
			string file = new System.Uri (Gtk.Page ("notes.db", "0123456789")).LocalPath;
			WebDatabase notes = new Database ("notes", file, 0), memory = new Database ("memory", null, 42);
			var view = Gtk.NewView ();
			object exceeded = null;
			view.DatabaseQuotaExceeded += (o, a) => exceeded = a.Database;
			// The signal is emitted directly with the main frame and the database, so the handler
			// should receive that exact object.
			GLib.Signal.Emit (view, "database-quota-exceeded", view.MainFrame, notes);
			Assert.Same (notes, exceeded);

			Assert.Equal ("notes", notes.Name);
			Assert.Equal (file, notes.Filename);
			// Size reads 10, the length of the file's ten characters, not the 0 passed in. The
			// file-less database keeps its given 42.
			Assert.Equal (10UL, notes.Size);
			Assert.Equal ("memory", memory.Name);
			Assert.Equal (42UL, memory.Size);

			// After Remove the file is gone and notes reads 0. Memory, having no file, still reads
			// 42.
			notes.Remove ();
			memory.Remove ();
			Assert.False (File.Exists (file));
			Assert.Equal (0UL, notes.Size);
			Assert.Equal (42UL, memory.Size);
		}
	}
}
