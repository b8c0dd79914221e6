/*
 * Holds two remote PD feature settings of an electronic product: an option type and a flag for
 * alternative PDF codes. Setting either one raises Changed with the property name, and neither
 * setter filters its value. The interface's OnChanged event is forwarded to PropertyChanged. Clone
 * and CopyTo carry both values through the setters, so the new instance or the target raises its
 * own notification for each value.
 */
using System.ComponentModel;
using Interfaces.Entities.ElectronicProducts.ElectronicProductsFeatures;
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;
using Utilities;

namespace DataModel.Misc.ElectronicProducts
{
	public class ElectronicProductRemotePDFeatures : PropertyChangedNotifierSource, IElectronicProductRemotePDFeatures
	{
		private RemotePDOptionsTypeSO _RemotePDOptionsType;
		private bool _HandleAlternativePDFCodes;


		#region IElectronicProductRemotePDFeatures methods

		public RemotePDOptionsTypeSO RemotePDOptionsType
		{
			get { return _RemotePDOptionsType; }
			set { _RemotePDOptionsType = value; Changed("RemotePDOptionsType"); }
		}
		public bool HandleAlternativePDFCodes
		{
			get { return _HandleAlternativePDFCodes; }
			set { _HandleAlternativePDFCodes = value; Changed("HandleAlternativePDFCodes"); }
		}

		#endregion

		#region IChangeable methods

		/// <summary>
		/// Subscribing through the interface attaches the handler straight to PropertyChanged.
		/// </summary>
		event PropertyChangedEventHandler IElectronicProductRemotePDFeatures.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public IElectronicProductRemotePDFeatures Clone()
		{
			// The casts reach the same public setters, so each assignment raises Changed on
			// output, which has no subscribers yet.
			ElectronicProductRemotePDFeatures output = new ElectronicProductRemotePDFeatures();

			((IElectronicProductRemotePDFeatures) output).RemotePDOptionsType = RemotePDOptionsType;
			((IElectronicProductRemotePDFeatures) output).HandleAlternativePDFCodes = HandleAlternativePDFCodes;

			return output;
		}
		
		public void CopyTo(IElectronicProductRemotePDFeatures target)
		{
			target.RemotePDOptionsType = RemotePDOptionsType;
			target.HandleAlternativePDFCodes = HandleAlternativePDFCodes;
		}

		#endregion
	}
}
