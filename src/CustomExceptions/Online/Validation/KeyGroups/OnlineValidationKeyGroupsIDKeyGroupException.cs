/*
 * Key-group validation exception carrying a key group ID that defaults to -255 and can be changed
 * through IDKeyGroup. ToString appends "ID KeyGroup = n" to the ExceptionData output only for IDs
 * other than -255.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.KeyGroups
{
	public class OnlineValidationKeyGroupsIDKeyGroupException : OnlineValidationException
	{
		private Int32 _IDKeyGroup = -255;

		public OnlineValidationKeyGroupsIDKeyGroupException(Exception innerException = null) : base(innerException) { }

		public OnlineValidationKeyGroupsIDKeyGroupException(Int32 idKeyGroup, Exception innerException = null) : base(innerException)
		{
			_IDKeyGroup = idKeyGroup;
		}

		public Int32 IDKeyGroup
		{
			get { return _IDKeyGroup; }
			set { _IDKeyGroup = value; }
		}

		public override String ToString()
		{
		  ExceptionData exData = new ExceptionData(this);

		  if (this.IDKeyGroup != -255)
		    exData.AddCustomData("ID KeyGroup = " + this.IDKeyGroup.ToString());

		  return exData.ToString();
		}
	}
}
