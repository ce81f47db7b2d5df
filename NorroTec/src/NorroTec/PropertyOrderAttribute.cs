/*
 * Attaches an integer order to a property, which PropertySorter reads to sort the properties it
 * returns.
 */
using System;

namespace NorroTec
{
	[AttributeUsage(AttributeTargets.Property)]
	public class PropertyOrderAttribute : Attribute
	{
		private int _order;

		public PropertyOrderAttribute(int order)
		{
			_order = order;
		}

		public int Order
		{
			get
			{
				return _order;
			}
		}
	}
}
