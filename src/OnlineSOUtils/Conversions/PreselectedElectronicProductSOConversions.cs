/*
 * Turns a local preselected electronic product type into its service-object counterpart, then
 * narrows that into the broader ElectronicProductTypeSO set. The first step is a one-to-one rename
 * that keeps every named type. The second step folds several product types into one target and
 * rejects others, so it loses information and has no inverse here. A caller that chains both can
 * pass the first step and still fail the second; for example, Handle becomes
 * PreselectedElectronicProductTypeSO.Handle and then ElectronicProductTypeSO.WallReader. Both
 * steps throw OnlineValidationPreselectedElectronicProductTypeNotValidException for input they do
 * not accept.
 */
using System;

using CustomExceptions.Online.Validation.Installations;

using OnlineSOs.Entities;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;

using Types.ElectronicProducts;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Conversion utilities for PreselectedElectronicProduct type entities
    /// </summary>
    public static class PreselectedElectronicProductSOConversions
    {
        /// <summary>
        /// PreselectedElectronicProductType to PreselectedElectronicProductTypeSO convertor
        /// </summary>
        /// <param name="preselectedtype">Preselected electronic product type</param>
        /// <returns><see cref="PreselectedElectronicProductTypeSO"/></returns>
        public static PreselectedElectronicProductTypeSO PreselectedElectronicProductTypeToPreselectedElectronicProductTypeSO(PreselectedElectronicProductType preselectedtype)
        {
            // Every case returns the service member with the same name, so each named local type,
            // including the BLE key variants, passes this step unchanged in meaning.
            switch (preselectedtype)
            {
                case PreselectedElectronicProductType.AAKey:
                    return PreselectedElectronicProductTypeSO.AAKey;
                case PreselectedElectronicProductType.CLIQGoKey:
                    return PreselectedElectronicProductTypeSO.CLIQGoKey;
                case PreselectedElectronicProductType.CLIQGoCylinder:
                    return PreselectedElectronicProductTypeSO.CLIQGoCylinder;
                case PreselectedElectronicProductType.CKey:
                    return PreselectedElectronicProductTypeSO.CKey;
                case PreselectedElectronicProductType.DynamicKey:
                    return PreselectedElectronicProductTypeSO.DynamicKey;
                case PreselectedElectronicProductType.NormalKey:
                    return PreselectedElectronicProductTypeSO.NormalKey;
                case PreselectedElectronicProductType.WallPD:
                    return PreselectedElectronicProductTypeSO.WallPD;
                case PreselectedElectronicProductType.MobilePD:
                    return PreselectedElectronicProductTypeSO.MobilePD;
                case PreselectedElectronicProductType.CLIQGoKeyBLE:
                    return PreselectedElectronicProductTypeSO.CLIQGoKeyBLE;
                case PreselectedElectronicProductType.DynamicKeyBLE:
                    return PreselectedElectronicProductTypeSO.DynamicKeyBLE;
                case PreselectedElectronicProductType.NormalKeyBLE:
                    return PreselectedElectronicProductTypeSO.NormalKeyBLE;
                case PreselectedElectronicProductType.CKeyBLE:
                    return PreselectedElectronicProductTypeSO.CKeyBLE;
                case PreselectedElectronicProductType.Cylinder:
                    return PreselectedElectronicProductTypeSO.Cylinder;

                case PreselectedElectronicProductType.Padlock:
                    return PreselectedElectronicProductTypeSO.Padlock;

                case PreselectedElectronicProductType.Module:
                    return PreselectedElectronicProductTypeSO.Module;

                case PreselectedElectronicProductType.PCProgrammingDevice:
                    return PreselectedElectronicProductTypeSO.PCProgrammingDevice;

                case PreselectedElectronicProductType.Handle:
                    return PreselectedElectronicProductTypeSO.Handle;

                case PreselectedElectronicProductType.ExternalPowerSupply:
                    return PreselectedElectronicProductTypeSO.ExternalPowerSupply;

                case PreselectedElectronicProductType.WallReader:
                    return PreselectedElectronicProductTypeSO.WallReader;

                case PreselectedElectronicProductType.MobileProgrammingDevice:
                    return PreselectedElectronicProductTypeSO.MobileProgrammingDevice;

                case PreselectedElectronicProductType.BleLock:
                    return PreselectedElectronicProductTypeSO.BleLock;

                case PreselectedElectronicProductType.FixedBleMobileProgrammingDevice:
                    return PreselectedElectronicProductTypeSO.FixedBleMobileProgrammingDevice;

                case PreselectedElectronicProductType.BleLockProgrammingAdapter:
                    return PreselectedElectronicProductTypeSO.BleLockProgrammingAdapter;

                case PreselectedElectronicProductType.EasyMobileProgrammingDevice:
                    return PreselectedElectronicProductTypeSO.EasyMobileProgrammingDevice;

                case PreselectedElectronicProductType.RemoteProgrammingDevice:
                    return PreselectedElectronicProductTypeSO.RemoteProgrammingDevice;

                default:
                    // Reached only by a value that is not a named member; the value is narrowed to
                    // a byte and carried in the exception.
                    throw new OnlineValidationPreselectedElectronicProductTypeNotValidException((Byte)preselectedtype);
            }
        }

        /// <summary>
        /// PreselectedElectronicProductTypeSO to ElectronicProductTypeSO convertor
        /// </summary>
        /// <param name="preselectedElectornicProductType">PreselectedElectornicProductType</param>
        /// <returns><see cref="ElectronicProductTypeSO"/></returns>
        public static ElectronicProductTypeSO PreselectedElectronicProductTypeSOToElectronicProductTypeSO(PreselectedElectronicProductTypeSO preselectedElectornicProductType)
        {
            // Only the members listed below are accepted; CLIQGoKey, CLIQGoCylinder, DynamicKey,
            // NormalKey and the four BLE key types reach the default and throw, so CKeyBLE, for
            // example, passes the first method but fails here.
            switch (preselectedElectornicProductType)
            {
                case PreselectedElectronicProductTypeSO.AAKey:
                    return ElectronicProductTypeSO.AAKey;

                case PreselectedElectronicProductTypeSO.CKey:
                    return ElectronicProductTypeSO.CKey;

                case PreselectedElectronicProductTypeSO.WallPD:
                    return ElectronicProductTypeSO.WallPD;

                case PreselectedElectronicProductTypeSO.MobilePD:
                    return ElectronicProductTypeSO.MobilePD;

                case PreselectedElectronicProductTypeSO.Cylinder:
                    return ElectronicProductTypeSO.Cylinder;

                // Padlock and BleLock both become BleCylinder, so the result no longer tells them
                // apart.
                case PreselectedElectronicProductTypeSO.Padlock:
                case PreselectedElectronicProductTypeSO.BleLock:
                    return ElectronicProductTypeSO.BleCylinder;

                case PreselectedElectronicProductTypeSO.Module:
                    return ElectronicProductTypeSO.Module;

                // Handle shares the WallReader result with WallReader itself.
                case PreselectedElectronicProductTypeSO.Handle:
                case PreselectedElectronicProductTypeSO.WallReader:
                    return ElectronicProductTypeSO.WallReader;

                // ExternalPowerSupply and BleLockProgrammingAdapter also map to BleCylinder, which
                // makes four inputs in all for that target.
                case PreselectedElectronicProductTypeSO.ExternalPowerSupply:
                case PreselectedElectronicProductTypeSO.BleLockProgrammingAdapter:
                    return ElectronicProductTypeSO.BleCylinder;

                // RemoteProgrammingDevice is reported as PCProgrammingDevice, the same result as
                // PCProgrammingDevice itself.
                case PreselectedElectronicProductTypeSO.PCProgrammingDevice:
                case PreselectedElectronicProductTypeSO.RemoteProgrammingDevice:
                    return ElectronicProductTypeSO.PCProgrammingDevice;

                // MobileProgrammingDevice yields Module, the same result as Module itself, so code
                // that switches on the result sees the two as one type.
                case PreselectedElectronicProductTypeSO.MobileProgrammingDevice:
                    return ElectronicProductTypeSO.Module;

                // The fixed BLE and easy mobile programming devices keep their own targets of the
                // same name.
                case PreselectedElectronicProductTypeSO.FixedBleMobileProgrammingDevice:
                    return ElectronicProductTypeSO.FixedBleMobileProgrammingDevice;

                case PreselectedElectronicProductTypeSO.EasyMobileProgrammingDevice:
                    return ElectronicProductTypeSO.EasyMobileProgrammingDevice;
                    
                default:
                    // Unlike the first method, this exception is built without the value, so the
                    // rejected type is not part of the error.
                    throw new OnlineValidationPreselectedElectronicProductTypeNotValidException();
            }
        }
    }
}
