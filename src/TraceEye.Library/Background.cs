namespace TraceEye.Library
{
	/// <summary>
	/// Background of the main window and the dialogs: a solid colour, or a gradient from light
	/// gray to the colour at the given angle.
	/// </summary>
	public class Background
	{
		public bool UseShading
		{
			get;
			set;
		}

		/// <summary>
		/// An HTML colour or a colour name, read with ColorTranslator.FromHtml.
		/// </summary>
		public string Color
		{
			get;
			set;
		}

		/// <summary>
		/// Angle of the gradient in degrees.
		/// </summary>
		public float Angle
		{
			get;
			set;
		}
	}
}
