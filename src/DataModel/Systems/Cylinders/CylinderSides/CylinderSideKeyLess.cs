/*
 * Represents a keyless cylinder side that carries only a side type and a length. The
 * electronic-only members read as fixed placeholders, -1 or null, and their setters always throw
 * CylinderSideTypeDoesNotSupportSetThisValueException. Callers can therefore read any
 * ICylinderSide the same way but can write only what this kind supports. OnChanged subscriptions
 * are passed straight to the base class's PropertyChanged event.
 */
using CustomExceptions.Entities.Cylinders;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.Systems.Cylinders;
using System.ComponentModel;
using Types.Entities.Systems;
using Utilities;

namespace DataModel.Systems.Cylinders.CylinderSides
{
    public class CylinderSideKeyLess : PropertyChangedNotifierSource, ICylinderSide
    {
        private CylinderSideType _SideType = CylinderSideType.keyLess;
        public CylinderSideType SideType
        {
            get
            {
                return _SideType;
            }
            set
            {
                if (_SideType == value) return;

                _SideType = value;

                Changed(nameof(SideType));
            }
        }

        private string _Length = "";
        public string Length
        {
            get
            {
                return _Length;
            }
            set
            {
                _Length = value;

                Changed(nameof(Length));
            }
        }

        public int Ref_IDElectronicProductAssigned
        {
            get
            {
                // Returns -1 as a placeholder. The setter throws for every value, including -1.
                return -1;
            }

            set
            {
                throw new CylinderSideTypeDoesNotSupportSetThisValueException(GetType(), nameof(Ref_IDElectronicProductAssigned));
            }
        }

        public ICLIQProgrammingInformation CLIQProgrammingInformation
        {
            get
            {
                // Null, so IsProgrammed below stays false and nothing electronic is exposed.
                return null;
            }

            set
            {
                throw new CylinderSideTypeDoesNotSupportSetThisValueException(GetType(), nameof(CLIQProgrammingInformation));
            }
        }

        public ICLIQIdentity CLIQIdentity
        {
            get
            {
                return null;
            }

            set
            {
                throw new CylinderSideTypeDoesNotSupportSetThisValueException(GetType(), nameof(CLIQIdentity));
            }
        }

        event PropertyChangedEventHandler ICylinderSide.OnChanged
        {
            add { PropertyChanged += value; }
            remove { PropertyChanged -= value; }
        }

        public ICylinderSide Clone()
        {
            // Only SideType and Length are copied. A side whose SideType was set to another value
            // clones with that value, not keyLess.
            return new CylinderSideKeyLess() { SideType = SideType, Length = Length };
        }

        public void CopyTo(ICylinderSide target)
        {
            // Only SideType and Length are written, and the target's other data stays as it was. A
            // CylinderSideNone target throws on the next line if Length is not empty.
            target.SideType = SideType;
            target.Length = Length;
        }

        /// <summary>
        /// Always false, in line with the null programming information.
        /// </summary>
        public bool IsProgrammed => false;
    }
}
