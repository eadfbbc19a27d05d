/*
 * Exception type, derived from ApplicationException, whose only content is the message passed to
 * its constructor.
 */
namespace JALRAZO
{
	using System;
	public class IRIAggregate : System.ApplicationException
	{
		public IRIAggregate(string msg):base(msg)
		{
		}
	}
}
