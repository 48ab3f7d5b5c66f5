/*
 * Holds miscellaneous settings: recently opened file paths, language, tray minimizing and search
 * result color, with the strings defaulting to empty.
 */
using System.Collections.ObjectModel;

namespace TraceEye.Library
{
	public class Other
	{
		/// <summary>
		/// This collection is getter-only and readonly, so callers add or remove paths in place and
		/// the list is never null.
		/// </summary>
		private readonly Collection<string> lastOpenedFiles = new Collection<string>();
		private string searchResultColor = string.Empty;
		private string language = string.Empty;
		private bool minimizeToTray;





		public Collection<string> LastOpenedFiles
		{
			get { return this.lastOpenedFiles; }
		}





		public string Language
		{
			get { return this.language; }

			set { this.language = value; }
		}





		public bool MinimizeToTray
		{
			get { return this.minimizeToTray; }

			set { this.minimizeToTray = value; }
		}





		public string SearchResultColor
		{
			get { return this.searchResultColor; }

			set { this.searchResultColor = value; }
		}
	}
}
