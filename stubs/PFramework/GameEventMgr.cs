// Stand-in for PFramework's game event manager, an SDK module that can't be had here: it keeps the
// settings it is started with.
namespace PFramework
{
	public class TGameEventMgrSettings
	{
	}

	public class GameEventMgr
	{
		public static readonly GameEventMgr Instance = new GameEventMgr();

		public TGameEventMgrSettings settings { get; private set; }

		public void InitModule(TGameEventMgrSettings settings)
		{
			this.settings = settings;
		}
	}
}
