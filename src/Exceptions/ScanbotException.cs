/*
 * General library exception that carries only a caller-supplied message.
 */
using System;

namespace BarcodeSDK.MAUI.Exceptions
{
	public class ScanbotException : Exception
	{
		public ScanbotException(string message) : base(message)
		{
		}
	}
}
