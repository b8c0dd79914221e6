/*
 * Validation exception holding a rejected branding code, fixed at construction because the
 * property is read-only. ToString builds ExceptionData from the exception and adds "Branding Code
 * = n" unless the code is still the -255 default. For example, code 3 yields a "Branding Code = 3"
 * entry.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.General
{
	public class OnlineValidationGeneralBrandingCodeException : OnlineValidationException
	{
		private Int32 _BrandingCode = -255;

		#region Constructors
    public OnlineValidationGeneralBrandingCodeException(Exception innerException = null) : base(innerException)
		{
		}

    public OnlineValidationGeneralBrandingCodeException(Int32 brandingCode, Exception innerException = null) : base(innerException)
		{
			this._BrandingCode = brandingCode;
		}
		#endregion

		#region Properties
		public Int32 BrandingCode
		{
			get { return this._BrandingCode; }
		}
		#endregion

		#region Methods
		public override String ToString()
		{
		  ExceptionData exData = new ExceptionData(this);

		  if (this.BrandingCode != -255)
		    exData.AddCustomData("Branding Code = " + this.BrandingCode.ToString());

		  return exData.ToString();
		}
		#endregion
	}
}
