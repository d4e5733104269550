/*
 * Bundles a Teigha drawing database with the FormChild reinitialized after layout changes.
 */
namespace telnoVex
{
	public class DatabaseContainer
	{
		public Teigha.DatabaseServices.Database database;
		public FormChild displayform;
		
		public DatabaseContainer()
		{
			
		}
	}
}
