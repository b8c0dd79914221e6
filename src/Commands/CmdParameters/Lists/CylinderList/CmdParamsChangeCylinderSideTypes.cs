/*
 * Bundles a cylinder, a system context and two CylinderSideType values into one parameter object
 * for a command. Each property reads and writes its field directly with no validation, so a caller
 * that leaves Cylinder or SystemContext unset passes null on to whatever reads it.
 */
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Services;
using Types.Entities.Systems;

namespace Commands.CmdParameters.Lists.CylinderList
{
    public class CmdParamsChangeCylinderSideTypes
    {
        private ICylinder _Cylinder;
        private ISystemContext _SystemContext;
        /// <summary>
        /// Both side fields hold the enum's default value until a caller assigns them.
        /// </summary>
        private CylinderSideType _SideTypeA;
        private CylinderSideType _SideTypeB;

        // ************************************************************************
        public ICylinder Cylinder
        {
            get { return _Cylinder; }
            set { _Cylinder = value; }
        }

        public ISystemContext SystemContext
        {
            get { return _SystemContext; }
            set { _SystemContext = value; }
        }

        public CylinderSideType SideTypeA
        {
            get { return _SideTypeA; }
            set { _SideTypeA = value; }
        }

        public CylinderSideType SideTypeB
        {
            get { return _SideTypeB; }
            set { _SideTypeB = value; }
        }
    }
}
