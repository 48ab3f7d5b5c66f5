/*
 * Describes one debug level by a name, a color string and a notification flag; Config keeps these
 * in its DebugLevel list.
 */
namespace TraceEye.Library
{
	public class DebugLevel
	{
		private string name = string.Empty;
		private string color = string.Empty;
		private bool notification;




		
		/// <summary>
		/// The public parameterless constructor lets XmlSerializer create instances while reading.
		/// </summary>
		public DebugLevel()
		{ }





		public DebugLevel(string name, string color, bool notification)
		{
			this.name = name;
			this.color = color;
			this.notification = notification;
		}





		public string Name
		{
			get { return this.name; }

			set { this.name = value; }
		}





		public string Color
		{
			get { return this.color; }

			set { this.color = value; }
		}





		public bool Notification
		{
			get { return this.notification; }

			set { this.notification = value; }
		}
	}
}
