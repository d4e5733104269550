/*
 * Wraps one enum value and exposes its integer, its name and its GetDescription text, each of
 * which a subclass can override.
 */
using System;
using System.ComponentModel;
using fennoNor;

namespace WeldeLin.FbsManholeOrder
{
	public class EnumInfo<T> where T : Enum
	{
		private readonly T _enum;

		public EnumInfo(T @enum)
		{
			_enum = @enum;
		}

		public virtual int Int => Convert.ToInt32(_enum);

		public virtual string String => _enum.ToString();

		public virtual string Description => _enum.GetDescription();
	}
}
