/*
 * Holds a named point together with a point group; both are settable and stay null until assigned.
 */
namespace torvaRel
{
	public class  CommonDataPointInfoEntry
	{  
		CommonDataNamedPoint point;
		CommonDataPointGroupBase group;

		public CommonDataPointInfoEntry()
		{
		}

		
		public CommonDataNamedPoint Point { 
			get { return point; }
			set { point=value;}
		}
		public CommonDataPointGroupBase Group { 
			get { return group; }
			set { group=value;}
		}
	}
}
