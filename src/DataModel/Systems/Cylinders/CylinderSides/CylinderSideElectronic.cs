/*
 * Represents an electronic cylinder side that owns a CLIQ identity and CLIQ programming
 * information and passes their changes on as its own property changes. The constructor creates
 * both child objects and subscribes to them, so a change inside either reaches listeners of
 * OnChanged under the owning property's name. Clone builds a new side through that constructor and
 * then fills it. CopyTo writes into an existing side's child objects in place, so that side keeps
 * its subscriptions.
 */
using CustomExceptions.Entities.Cylinders;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel;
using Types.Entities.Systems;
using Interfaces.ClassFactory;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.Systems.Cylinders;
using DataModel.Misc.CLIQ;
using DataModel.Systems.CLIQ;
using Utilities;

namespace DataModel.Systems.Cylinders.CylinderSides
{
    public class CylinderSideElectronic : PropertyChangedNotifierSource, ICylinderSide
    {
        public static IClassFactory ClassFactory = null;

        private ICLIQIdentity _CLIQIdentity = null;
        private ICLIQProgrammingInformation _ProgrammingInfo = null;

        /// <summary>
        /// Subscribes to the child objects created here; a replacement identity assigned through its
        /// setter is not subscribed.
        /// </summary>
        public CylinderSideElectronic()
        {
            _CLIQIdentity = new CLIQIdentity();
            _CLIQIdentity.OnChanged += OnCLIQIdentityChanged;

            _ProgrammingInfo = new CLIQProgrammingInformation();
            _ProgrammingInfo.OnChanged += OnProgrammingInfoChanged;
        }

        private CylinderSideType _SideType = CylinderSideType.electronic;
        public CylinderSideType SideType
        {
            get
            {
                return _SideType;
            }
            set
            {
                // An equal value returns early, so assigning the current type again raises no
                // notification.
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
                // Unlike SideType, every set raises a notification, even when the value is
                // unchanged.
                _Length = value;

                Changed(nameof(Length));
            }
        }

        public ICLIQProgrammingInformation CLIQProgrammingInformation
        {
            get
            {
                return _ProgrammingInfo;
            }

            set
            {
                // Detaching from the old object before the swap stops it from still raising this
                // side's notification. A null value is accepted and leaves the side with no
                // subscription.
                if (_ProgrammingInfo != null) _ProgrammingInfo.OnChanged -= OnProgrammingInfoChanged;

                _ProgrammingInfo = value;

                if (_ProgrammingInfo != null) _ProgrammingInfo.OnChanged += OnProgrammingInfoChanged;

                Changed(nameof(CLIQProgrammingInformation));
            }
        }

        private int _Ref_IDElectronicProductAssigned = 0;
        public int Ref_IDElectronicProductAssigned
        {
            get
            {
                return _Ref_IDElectronicProductAssigned;
            }

            set
            {
                // Every set raises a change named ElectronicProductAssigned, whatever the value.
                _Ref_IDElectronicProductAssigned = value;

                Changed("ElectronicProductAssigned");
            }
        }

        public ICLIQIdentity CLIQIdentity
        {
            get
            {
                return _CLIQIdentity;
            }

            set
            {
                _CLIQIdentity = value;

                Changed(nameof(CLIQIdentity));
            }
        }

        event PropertyChangedEventHandler ICylinderSide.OnChanged
        {
            add { PropertyChanged += value; }
            remove { PropertyChanged -= value; }
        }

        public ICylinderSide Clone()
        {
            CylinderSideElectronic result;

            // The constructor has already subscribed the new side to its own identity and
            // programming information. The identity is then filled in place through SetData, which
            // needs it to be the concrete CLIQIdentity, because the as-cast yields null otherwise.
            result = new CylinderSideElectronic() { SideType = SideType, Length = Length };
            ((result.CLIQIdentity as CLIQIdentity)).SetData(CLIQIdentity.Clone());
            result.Ref_IDElectronicProductAssigned = Ref_IDElectronicProductAssigned;
            // Assigning a cloned programming information replaces the object the constructor
            // subscribed to; the setter moves the subscription to the new object.
            result.CLIQProgrammingInformation = CLIQProgrammingInformation.Clone();

            return result;
        }

        public void CopyTo(ICylinderSide target)
        {
            // The target must be a side whose CLIQIdentity is a CLIQIdentity and whose
            // CLIQProgrammingInformation is non-null, as on an electronic side. The other side
            // types return null for both, so the call fails partway, after the earlier fields are
            // already written.
            target.SideType = SideType;
            target.Length = Length;

            ((target.CLIQIdentity as CLIQIdentity)).SetData(CLIQIdentity.Clone());

            target.Ref_IDElectronicProductAssigned = Ref_IDElectronicProductAssigned;
            // Copying into the target's existing object, instead of assigning a clone, keeps the
            // target's subscription to that object in place.
            CLIQProgrammingInformation.CopyTo(target.CLIQProgrammingInformation);

        }

        private void OnProgrammingInfoChanged(object sender,PropertyChangedEventArgs e)
        {
            Changed(nameof(CLIQProgrammingInformation));
        }

        private void OnCLIQIdentityChanged(object sender, PropertyChangedEventArgs e)
        {
            Changed(nameof(CLIQIdentity));
        }

        /// <summary>
        /// False when the programming information is null or does not implement
        /// ICLIQBaseProgrammingInformation.
        /// </summary>
        public bool IsProgrammed => ((CLIQProgrammingInformation as ICLIQBaseProgrammingInformation)?.Programmed ?? false);
    }
}
