/*
 * Keeps a static instance slot that stays null until EstablishConnection stores the calling object
 * in it.
 */
using solsaBex;

namespace AchsManager
{
	public class amModuleUI
	{
		private static amModuleUI _instance;

		public amModuleUI()
		{
		}

		public static amModuleUI _Instance
		{
			get
			{
				return amModuleUI._instance;
			}
			set
			{
				amModuleUI._instance = value;
			}
		}

		public virtual void EstablishConnection()
		{
			amModuleUI._instance = this;
		}
	}
}
