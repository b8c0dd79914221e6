namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the Programming group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_Programming : StringGroupBase
    {
        private string _action_ConnectCylinder;
        private string _action_DisconnectCylinder;
        private string _action_Done;
        private string _action_InsertKey;
        private string _action_None;
        private string _action_RemoveKey;
        private string _action_Unknown;
        private string _action_Wait;
        private string _enterTheCorrectWords;
        private string _enterTheCorrectWords2;
        private string _programmingCKeys;
        private string _programmingCylinders;
        private string _programmingElementxOfy;
        private string _programmingKeys;
        private string _programmingRemotePDs;
        private string _programmingSelectedElements;
        private string _status_Aborted;
        private string _status_AuthenticateIndirect;
        private string _status_BuildLOAKAndLOUK;
        private string _status_BuildLOAL;
        private string _status_CheckingConnectedCylinder;
        private string _status_CheckingInsertedElement;
        private string _status_CheckingKeyInserted;
        private string _status_DefineMarking;
        private string _status_Delay;
        private string _status_DownloadFirmware;
        private string _status_GenerateSecureInformation;
        private string _status_HandleSerialNumber;
        private string _status_None;
        private string _status_ProgAAMode;
        private string _status_ProgDCMode;
        private string _status_ProgID;
        private string _status_ProgKAES;
        private string _status_ProgKFw;
        private string _status_ProgKrm;
        private string _status_ProgLOAK;
        private string _status_ProgLOAL;
        private string _status_ProgLOUK;
        private string _status_ProgSK;
        private string _status_ProgramAAOptions;
        private string _status_ProgramCOptions;
        private string _status_ProgramNormalSchedule;
        private string _status_Programmed;
        private string _status_ReadHwData;
        private string _status_SaveChangesToDatabase;
        private string _status_SetMultiWindowSchedule;
        private string _status_SetPIN;
        private string _status_SetTime;
        private string _status_ShowPINAndPUK;
        private string _status_Skiped;
        private string _status_Unknown;
        private string _status_VerifyIdentity;
        private string _status_Wipe;
        private string _status_WriteExpirationTime;
        private string _status_WriteFCode;
        private string _status_WriteFwData;
        private string _status_WriteListSizes;
        private string _symbols;
        private string _thereAreSomeCharactersNotAllowedInTheMarking;
        private string _updatingBootloader;
        private string _updatingFirmware;

        public StringGroup_Programming()
        {
            GetDefaultValues(typeof(StringGroup_Programming));
        }

        [DefaultValue("Action connect cylinder")]
        public string Action_ConnectCylinder
        {
            get { return _action_ConnectCylinder; }
            set { _action_ConnectCylinder = value; Changed("Action_ConnectCylinder"); }
        }

        [DefaultValue("Action disconnect cylinder")]
        public string Action_DisconnectCylinder
        {
            get { return _action_DisconnectCylinder; }
            set { _action_DisconnectCylinder = value; Changed("Action_DisconnectCylinder"); }
        }

        [DefaultValue("Action done")]
        public string Action_Done
        {
            get { return _action_Done; }
            set { _action_Done = value; Changed("Action_Done"); }
        }

        [DefaultValue("Action insert key")]
        public string Action_InsertKey
        {
            get { return _action_InsertKey; }
            set { _action_InsertKey = value; Changed("Action_InsertKey"); }
        }

        [DefaultValue("Action none")]
        public string Action_None
        {
            get { return _action_None; }
            set { _action_None = value; Changed("Action_None"); }
        }

        [DefaultValue("Action remove key")]
        public string Action_RemoveKey
        {
            get { return _action_RemoveKey; }
            set { _action_RemoveKey = value; Changed("Action_RemoveKey"); }
        }

        [DefaultValue("Action unknown")]
        public string Action_Unknown
        {
            get { return _action_Unknown; }
            set { _action_Unknown = value; Changed("Action_Unknown"); }
        }

        [DefaultValue("Action wait")]
        public string Action_Wait
        {
            get { return _action_Wait; }
            set { _action_Wait = value; Changed("Action_Wait"); }
        }

        [DefaultValue("Enter the correct words")]
        public string EnterTheCorrectWords
        {
            get { return _enterTheCorrectWords; }
            set { _enterTheCorrectWords = value; Changed("EnterTheCorrectWords"); }
        }

        [DefaultValue("Enter the correct words 2")]
        public string EnterTheCorrectWords2
        {
            get { return _enterTheCorrectWords2; }
            set { _enterTheCorrectWords2 = value; Changed("EnterTheCorrectWords2"); }
        }

        [DefaultValue("Programming c keys")]
        public string ProgrammingCKeys
        {
            get { return _programmingCKeys; }
            set { _programmingCKeys = value; Changed("ProgrammingCKeys"); }
        }

        [DefaultValue("Programming cylinders")]
        public string ProgrammingCylinders
        {
            get { return _programmingCylinders; }
            set { _programmingCylinders = value; Changed("ProgrammingCylinders"); }
        }

        [DefaultValue("Programming element {0} of {1}")]
        public string ProgrammingElementxOfy
        {
            get { return _programmingElementxOfy; }
            set { _programmingElementxOfy = value; Changed("ProgrammingElementxOfy"); }
        }

        [DefaultValue("Programming keys")]
        public string ProgrammingKeys
        {
            get { return _programmingKeys; }
            set { _programmingKeys = value; Changed("ProgrammingKeys"); }
        }

        [DefaultValue("Programming remote PDs")]
        public string ProgrammingRemotePDs
        {
            get { return _programmingRemotePDs; }
            set { _programmingRemotePDs = value; Changed("ProgrammingRemotePDs"); }
        }

        [DefaultValue("Programming selected elements")]
        public string ProgrammingSelectedElements
        {
            get { return _programmingSelectedElements; }
            set { _programmingSelectedElements = value; Changed("ProgrammingSelectedElements"); }
        }

        [DefaultValue("Status aborted")]
        public string Status_Aborted
        {
            get { return _status_Aborted; }
            set { _status_Aborted = value; Changed("Status_Aborted"); }
        }

        [DefaultValue("Status authenticate indirect")]
        public string Status_AuthenticateIndirect
        {
            get { return _status_AuthenticateIndirect; }
            set { _status_AuthenticateIndirect = value; Changed("Status_AuthenticateIndirect"); }
        }

        [DefaultValue("Status build LOAK and LOUK")]
        public string Status_BuildLOAKAndLOUK
        {
            get { return _status_BuildLOAKAndLOUK; }
            set { _status_BuildLOAKAndLOUK = value; Changed("Status_BuildLOAKAndLOUK"); }
        }

        [DefaultValue("Status build LOAL")]
        public string Status_BuildLOAL
        {
            get { return _status_BuildLOAL; }
            set { _status_BuildLOAL = value; Changed("Status_BuildLOAL"); }
        }

        [DefaultValue("Status checking connected cylinder")]
        public string Status_CheckingConnectedCylinder
        {
            get { return _status_CheckingConnectedCylinder; }
            set { _status_CheckingConnectedCylinder = value; Changed("Status_CheckingConnectedCylinder"); }
        }

        [DefaultValue("Status checking inserted element")]
        public string Status_CheckingInsertedElement
        {
            get { return _status_CheckingInsertedElement; }
            set { _status_CheckingInsertedElement = value; Changed("Status_CheckingInsertedElement"); }
        }

        [DefaultValue("Status checking key inserted")]
        public string Status_CheckingKeyInserted
        {
            get { return _status_CheckingKeyInserted; }
            set { _status_CheckingKeyInserted = value; Changed("Status_CheckingKeyInserted"); }
        }

        [DefaultValue("Status define marking")]
        public string Status_DefineMarking
        {
            get { return _status_DefineMarking; }
            set { _status_DefineMarking = value; Changed("Status_DefineMarking"); }
        }

        [DefaultValue("Status delay")]
        public string Status_Delay
        {
            get { return _status_Delay; }
            set { _status_Delay = value; Changed("Status_Delay"); }
        }

        [DefaultValue("Status download firmware")]
        public string Status_DownloadFirmware
        {
            get { return _status_DownloadFirmware; }
            set { _status_DownloadFirmware = value; Changed("Status_DownloadFirmware"); }
        }

        [DefaultValue("Status generate secure information")]
        public string Status_GenerateSecureInformation
        {
            get { return _status_GenerateSecureInformation; }
            set { _status_GenerateSecureInformation = value; Changed("Status_GenerateSecureInformation"); }
        }

        [DefaultValue("Status handle serial number")]
        public string Status_HandleSerialNumber
        {
            get { return _status_HandleSerialNumber; }
            set { _status_HandleSerialNumber = value; Changed("Status_HandleSerialNumber"); }
        }

        [DefaultValue("Status none")]
        public string Status_None
        {
            get { return _status_None; }
            set { _status_None = value; Changed("Status_None"); }
        }

        [DefaultValue("Status prog AA mode")]
        public string Status_ProgAAMode
        {
            get { return _status_ProgAAMode; }
            set { _status_ProgAAMode = value; Changed("Status_ProgAAMode"); }
        }

        [DefaultValue("Status prog DC mode")]
        public string Status_ProgDCMode
        {
            get { return _status_ProgDCMode; }
            set { _status_ProgDCMode = value; Changed("Status_ProgDCMode"); }
        }

        [DefaultValue("Status prog ID")]
        public string Status_ProgID
        {
            get { return _status_ProgID; }
            set { _status_ProgID = value; Changed("Status_ProgID"); }
        }

        [DefaultValue("Status prog KAES")]
        public string Status_ProgKAES
        {
            get { return _status_ProgKAES; }
            set { _status_ProgKAES = value; Changed("Status_ProgKAES"); }
        }

        [DefaultValue("Status prog k fw")]
        public string Status_ProgKFw
        {
            get { return _status_ProgKFw; }
            set { _status_ProgKFw = value; Changed("Status_ProgKFw"); }
        }

        [DefaultValue("Status prog krm")]
        public string Status_ProgKrm
        {
            get { return _status_ProgKrm; }
            set { _status_ProgKrm = value; Changed("Status_ProgKrm"); }
        }

        [DefaultValue("Status prog LOAK")]
        public string Status_ProgLOAK
        {
            get { return _status_ProgLOAK; }
            set { _status_ProgLOAK = value; Changed("Status_ProgLOAK"); }
        }

        [DefaultValue("Status prog LOAL")]
        public string Status_ProgLOAL
        {
            get { return _status_ProgLOAL; }
            set { _status_ProgLOAL = value; Changed("Status_ProgLOAL"); }
        }

        [DefaultValue("Status prog LOUK")]
        public string Status_ProgLOUK
        {
            get { return _status_ProgLOUK; }
            set { _status_ProgLOUK = value; Changed("Status_ProgLOUK"); }
        }

        [DefaultValue("Status prog SK")]
        public string Status_ProgSK
        {
            get { return _status_ProgSK; }
            set { _status_ProgSK = value; Changed("Status_ProgSK"); }
        }

        [DefaultValue("Status program AA options")]
        public string Status_ProgramAAOptions
        {
            get { return _status_ProgramAAOptions; }
            set { _status_ProgramAAOptions = value; Changed("Status_ProgramAAOptions"); }
        }

        [DefaultValue("Status program c options")]
        public string Status_ProgramCOptions
        {
            get { return _status_ProgramCOptions; }
            set { _status_ProgramCOptions = value; Changed("Status_ProgramCOptions"); }
        }

        [DefaultValue("Status program normal schedule")]
        public string Status_ProgramNormalSchedule
        {
            get { return _status_ProgramNormalSchedule; }
            set { _status_ProgramNormalSchedule = value; Changed("Status_ProgramNormalSchedule"); }
        }

        [DefaultValue("Status programmed")]
        public string Status_Programmed
        {
            get { return _status_Programmed; }
            set { _status_Programmed = value; Changed("Status_Programmed"); }
        }

        [DefaultValue("Status read hw data")]
        public string Status_ReadHwData
        {
            get { return _status_ReadHwData; }
            set { _status_ReadHwData = value; Changed("Status_ReadHwData"); }
        }

        [DefaultValue("Status save changes to database")]
        public string Status_SaveChangesToDatabase
        {
            get { return _status_SaveChangesToDatabase; }
            set { _status_SaveChangesToDatabase = value; Changed("Status_SaveChangesToDatabase"); }
        }

        [DefaultValue("Status set multi window schedule")]
        public string Status_SetMultiWindowSchedule
        {
            get { return _status_SetMultiWindowSchedule; }
            set { _status_SetMultiWindowSchedule = value; Changed("Status_SetMultiWindowSchedule"); }
        }

        [DefaultValue("Status set PIN")]
        public string Status_SetPIN
        {
            get { return _status_SetPIN; }
            set { _status_SetPIN = value; Changed("Status_SetPIN"); }
        }

        [DefaultValue("Status set time")]
        public string Status_SetTime
        {
            get { return _status_SetTime; }
            set { _status_SetTime = value; Changed("Status_SetTime"); }
        }

        [DefaultValue("Status show PIN and PUK")]
        public string Status_ShowPINAndPUK
        {
            get { return _status_ShowPINAndPUK; }
            set { _status_ShowPINAndPUK = value; Changed("Status_ShowPINAndPUK"); }
        }

        [DefaultValue("Status skiped")]
        public string Status_Skiped
        {
            get { return _status_Skiped; }
            set { _status_Skiped = value; Changed("Status_Skiped"); }
        }

        [DefaultValue("Status unknown")]
        public string Status_Unknown
        {
            get { return _status_Unknown; }
            set { _status_Unknown = value; Changed("Status_Unknown"); }
        }

        [DefaultValue("Status verify identity")]
        public string Status_VerifyIdentity
        {
            get { return _status_VerifyIdentity; }
            set { _status_VerifyIdentity = value; Changed("Status_VerifyIdentity"); }
        }

        [DefaultValue("Status wipe")]
        public string Status_Wipe
        {
            get { return _status_Wipe; }
            set { _status_Wipe = value; Changed("Status_Wipe"); }
        }

        [DefaultValue("Status write expiration time")]
        public string Status_WriteExpirationTime
        {
            get { return _status_WriteExpirationTime; }
            set { _status_WriteExpirationTime = value; Changed("Status_WriteExpirationTime"); }
        }

        [DefaultValue("Status write f code")]
        public string Status_WriteFCode
        {
            get { return _status_WriteFCode; }
            set { _status_WriteFCode = value; Changed("Status_WriteFCode"); }
        }

        [DefaultValue("Status write fw data")]
        public string Status_WriteFwData
        {
            get { return _status_WriteFwData; }
            set { _status_WriteFwData = value; Changed("Status_WriteFwData"); }
        }

        [DefaultValue("Status write list sizes")]
        public string Status_WriteListSizes
        {
            get { return _status_WriteListSizes; }
            set { _status_WriteListSizes = value; Changed("Status_WriteListSizes"); }
        }

        [DefaultValue("Symbols")]
        public string Symbols
        {
            get { return _symbols; }
            set { _symbols = value; Changed("Symbols"); }
        }

        [DefaultValue("There are some characters not allowed in the marking")]
        public string ThereAreSomeCharactersNotAllowedInTheMarking
        {
            get { return _thereAreSomeCharactersNotAllowedInTheMarking; }
            set { _thereAreSomeCharactersNotAllowedInTheMarking = value; Changed("ThereAreSomeCharactersNotAllowedInTheMarking"); }
        }

        [DefaultValue("Updating bootloader")]
        public string UpdatingBootloader
        {
            get { return _updatingBootloader; }
            set { _updatingBootloader = value; Changed("UpdatingBootloader"); }
        }

        [DefaultValue("Updating firmware")]
        public string UpdatingFirmware
        {
            get { return _updatingFirmware; }
            set { _updatingFirmware = value; Changed("UpdatingFirmware"); }
        }
    }
}
