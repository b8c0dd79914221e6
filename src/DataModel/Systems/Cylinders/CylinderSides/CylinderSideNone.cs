/*
 * Represents a cylinder position with no side, holding only a side type. Length always reads as an
 * empty string and accepts only null or empty. The electronic-only members read as -1 or null, and
 * their setters always throw CylinderSideTypeDoesNotSupportSetThisValueException. Clone and CopyTo
 * carry only the side type.
 */
using CustomExceptions.Entities.Cylinders;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.Systems.Cylinders;
using System.ComponentModel;
using Types.Entities.Systems;
using Utilities;

namespace DataModel.Systems.Cylinders.CylinderSides
{
    public class CylinderSideNone : PropertyChangedNotifierSource, ICylinderSide
    {
        private CylinderSideType _SideType = CylinderSideType.none;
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

        public string Length
        {
            get
            {
                // Always empty, because no length is stored.
                return "";
            }

            set
            {
                // Null or empty is ignored without any notification, so copying from a side with
                // an empty length succeeds. Any other text, for example "30", throws.
                if (!string.IsNullOrEmpty(value))
                    throw new CylinderSideTypeDoesNotSupportSetThisValueException(GetType(), nameof(Length));
            }
        }

        public int Ref_IDElectronicProductAssigned
        {
            get
            {
                // A placeholder value. The setter throws for every value.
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
                return null;
            }

            set
            {
                // Throws even for null.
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
            // Length is left out, since it is always empty here.
            return new CylinderSideNone() { SideType = SideType };
        }

        public void CopyTo(ICylinderSide target)
        {
            // Only SideType is written, so the target keeps its own length and electronic data.
            target.SideType = SideType;
        }

        /// <summary>
        /// Always false, because this side has no programming information.
        /// </summary>
        public bool IsProgrammed => false;
    }
}
