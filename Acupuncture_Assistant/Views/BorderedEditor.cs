/*
 * Editor subclass that adds nothing beyond the base Editor.
 */
using Xamarin.Forms;

namespace Acupuncture_Assistant.Views
{
	public class BorderedEditor : Editor
	{
		public BorderedEditor()
		{
		}
	}
}
