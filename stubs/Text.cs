// Stand-in for UnityEngine.UI.Text: a label on the screen; the host prints it.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}
