namespace TraceEye.Library.UserControls
{
	//! Color selector overloaded event handler
	/*! Allows linkage of the color selection with user defined event code
	 */
	public delegate void ColorChangedEventHandler(object sender, ColorChangedEventArgs e);

	//! Event data of a colour change
	/*! Carries nothing: the handlers read the new colour from the picker itself
	 */
	public class ColorChangedEventArgs : System.EventArgs
	{
	}

	//! Color map axis directions
	public enum ZAxis
	{
		/// <summary>
		/// Declaration order sets values RED 0, BLUE 1, GREEN 2, not RGB order.
		/// </summary>
		RED, BLUE, GREEN
	}
}
