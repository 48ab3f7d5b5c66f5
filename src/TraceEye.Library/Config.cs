/*
 * Gathers the application's settings into one object shaped for XmlSerializer. Single-object
 * sections are settable properties, and list sections are getter-only collections created with the
 * object. Each list is written as a named element holding Entry children. When reading, the
 * serializer adds items into the existing collection instead of replacing it.
 */
using System.Xml.Serialization;
using System.Windows.Forms;

namespace TraceEye.Library
{
	public class Config
	{
		/// <summary>
		/// Section objects start null until assigned, so they must be set before use; FormBase
		/// reads Background on every background paint.
		/// </summary>
		private Background background;
		private FormState formState;
		private ChildState childState;
		private ViewFont viewFont;
		/// <summary>
		/// These readonly collections are never null; callers clear or add to them in place rather
		/// than replacing them.
		/// </summary>
		private readonly System.Collections.ObjectModel.Collection<Keyword> keywords = new System.Collections.ObjectModel.Collection<Keyword>();
		private readonly System.Collections.ObjectModel.Collection<DebugLevel> debugLevel = new System.Collections.ObjectModel.Collection<DebugLevel>();
		private Other other;
		private readonly System.Collections.ObjectModel.Collection<string> logHistory = new System.Collections.ObjectModel.Collection<string>();
		private readonly System.Collections.Generic.List<string> timeStampFormats = new System.Collections.Generic.List<string>();
		





		public Background Background
		{
			get { return background; }
			set { background = value; }
		}





		public FormState FormState
		{
			get { return formState; }
			set { formState = value; }
		}





		public ChildState ChildState
		{
			get { return childState; }
			set { childState = value; }
		}





		public ViewFont ViewFont
		{
			get { return viewFont; }
			set { viewFont = value; }
		}





		[XmlArray("Keywords"), XmlArrayItem("Entry")]
		public System.Collections.ObjectModel.Collection<Keyword> Keywords
		{
			get { return this.keywords; }
		}





		[XmlArray("DebugLevel"), XmlArrayItem("Entry")]
		public System.Collections.ObjectModel.Collection<DebugLevel> DebugLevel
		{
			get { return this.debugLevel; }
		}





		[XmlArray("TimeStampFormats"), XmlArrayItem("Entry")]
		public System.Collections.Generic.List<string> TimeStampFormats
		{
			get { return this.timeStampFormats; }
		}





		public Other Other
		{
			get { return other; }
			set { other = value; }
		}





		[XmlArray("LogHistory"), XmlArrayItem("Entry")]
		public System.Collections.ObjectModel.Collection<string> LogHistory
		{
			get { return this.logHistory; }
		}
	}
}
