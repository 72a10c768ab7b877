// Stand-in for UnityEngine.Behaviour: a component that can be turned on and off.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		internal bool live;
		internal bool started;
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				on = value;
				Engine.Refresh();
			}
		}
	}
}
