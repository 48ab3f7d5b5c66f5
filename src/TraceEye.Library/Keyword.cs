namespace TraceEye.Library
{
	/// <summary>
	/// A word that colours every log message containing it.
	/// </summary>
	public class Keyword
	{
		private string name = string.Empty;
		private string color = string.Empty;





		/// <summary>
		/// Parameterless constructor needed by XmlSerializer.
		/// </summary>
		public Keyword()
		{ }





		public Keyword(string name, string color)
		{
			this.name = name;
			this.color = color;
		}





		public string Name
		{
			get { return this.name; }

			set { this.name = value; }
		}





		/// <summary>
		/// Stored as text and read with ColorTranslator.FromHtml.
		/// </summary>
		public string Color
		{
			get { return this.color; }

			set { this.color = value; }
		}
	}
}
