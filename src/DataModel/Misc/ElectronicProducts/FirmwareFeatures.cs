/*
 * Holds firmware feature flags and a remote PD option, and announces each change by calling
 * Changed with the property's name. The interface's OnChanged event forwards subscriptions to the
 * inherited PropertyChanged event. Clone and CopyTo move values through the property setters, so
 * the receiving object announces each value it gets.
 */
using System.ComponentModel;
using Interfaces.Entities.ElectronicProducts.FirmwareFeatures;
using Types.ElectronicProducts.Firmwares;
using Utilities;

namespace DataModel.Misc.ElectronicProducts
{
	/// <summary>
	/// Firmware feature flags; a new object starts with everything but ForCLIQConnectKeys set to
	/// true.
	/// </summary>
	public class FirmwareFeatures : PropertyChangedNotifierSource, IFirmwareFeatures
	{
		private bool _SupportRemotePDAlternativeFCodes = true;
		private bool _Unreleased = true;
		private bool _SupportCLIQGO = true;
		private bool _ForCLIQConnectKeys = false;
		/// <summary>
		/// None until set.
		/// </summary>
		private RemotePDOptionsType _RemotePDOptions = RemotePDOptionsType.None;


		#region IFirmwareFeatures Methods

		public bool SupportRemotePDAlternativeFCodes
		{
			get { return _SupportRemotePDAlternativeFCodes; }
			// Changed is called after every store, even when the new value equals the old one, so
			// listeners can get notifications that change nothing.
			set { _SupportRemotePDAlternativeFCodes = value; Changed("SupportRemotePDAlternativeFCodes"); }
		}

		public bool Unreleased
		{
			get { return _Unreleased; }
			set { _Unreleased = value; Changed("Unreleased"); }
		}
		public bool SupportCLIQGO
		{
			get { return _SupportCLIQGO; }
			set { _SupportCLIQGO = value; Changed("SupportCLIQGO"); }
		}
		public bool ForCLIQConnectKeys
		{
			get { return _ForCLIQConnectKeys; }
			set { _ForCLIQConnectKeys = value; Changed("ForCLIQConnectKeys"); }
		}
		public RemotePDOptionsType RemotePDOptions
		{
			get { return _RemotePDOptions; }
			set { _RemotePDOptions = value; Changed("RemotePDOptions"); }
		}


		#endregion

		#region IChangeable methods

		/// <summary>
		/// This is an explicit interface member, so it is reached only through an IFirmwareFeatures
		/// reference. Adding or removing a handler here does the same to PropertyChanged.
		/// </summary>
		event PropertyChangedEventHandler IFirmwareFeatures.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		/// <summary>
		/// Copies every feature flag, including ForCLIQConnectKeys, into a new object.
		/// </summary>
		public IFirmwareFeatures Clone()
		{
			// The new object starts with the class defaults, and every one of those defaults is
			// overwritten below. The interface casts reach the same public setters as plain calls
			// would.
			FirmwareFeatures output = new FirmwareFeatures();
			output.ForCLIQConnectKeys = ForCLIQConnectKeys;

			((IFirmwareFeatures) output).SupportRemotePDAlternativeFCodes = SupportRemotePDAlternativeFCodes;
			((IFirmwareFeatures) output).Unreleased = Unreleased;
			((IFirmwareFeatures) output).SupportCLIQGO = SupportCLIQGO;
			((IFirmwareFeatures) output).RemotePDOptions = RemotePDOptions;

			return output;
		}
		
		/// <summary>
		/// Copies every feature flag, including ForCLIQConnectKeys, onto the target.
		/// </summary>
		public void CopyTo(IFirmwareFeatures target)
		{
			// Each assignment fires the target's own change notification, five in all, in this
			// order.
			target.SupportRemotePDAlternativeFCodes = SupportRemotePDAlternativeFCodes;
			target.ForCLIQConnectKeys = ForCLIQConnectKeys;
			target.SupportCLIQGO = SupportCLIQGO;
			target.Unreleased = Unreleased;
			target.RemotePDOptions = RemotePDOptions;
		}

		#endregion

	}
}
