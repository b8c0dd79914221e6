/*
 * Declares local PD communication over a COM port on top of IClientCommandProcessor: port and
 * speed setup, communication checks and autodetection, a timeout, reading and writing the PD's
 * time and options, reading its version, and reading element identities for the token key, key,
 * cylinder or a given port.
 */
using System;
using System.Collections.Generic;
using CLIQAPI;
using CLIQAPI.Types.Communication;
using CLIQAPI.Types.DateAndTime;
using CLIQAPI.Types.Diagnostics;
using CLIQAPI.Types.PD;
using Interfaces.PDCommandProcessor;
using Types;

namespace Interfaces.Services
{

    public interface ICLIQAPIService : IClientCommandProcessor
    {
        bool CheckCommunication(int comPort, int comPortSpeed);

        void SetComPortSettings(int comPort, int comPortSpeed);

        CLIQAPIAutodetectedLocalPDInformation TryToAutoDetect();

        /// <summary>
        /// The int lists returned by these two methods are the same kind of port and speed values
        /// that CheckCommunication and SetComPortSettings take.
        /// </summary>
        List<int> GetComPortList();

        List<int> GetComPortSpeedList();

        int GetComPortTimeOut();

        void SetComPortTimeOut(int timeOut);

        string NullCYMENEX { get; }

        void CloseComport();

        CLIQAPIElementIdentityExtended GetTokenKeyElementIdentity();

        CLIQAPILocalPDReadOptions ReadLocalPDOptions();

        CLIQAPIElementExtendedDateTime ReadLocalPDTime();

        byte ReadLocalPDVersion();

        void WriteLocalPDTime(DateTime dateTime);

        void WriteLocalPDOptions(CLIQAPILocalPDReadOptions localPDOptions);

        CLIQAPIElementIdentityExtended GetKeyElementIdentity();

        CLIQAPIElementIdentityExtended GetCylinderElementIdentity();

        CLIQAPIElementIdentityExtended GetElementCLIQAPIElementIdentityExtended(CLIQAPIPDPort port);

        bool IsOnlyDownloaderInElement(CLIQAPIPDPort port);

        /// <summary>
        /// Returns a further IClientCommandProcessor, the same base type this service itself
        /// extends.
        /// </summary>
        IClientCommandProcessor CreateNotClosingCommandProcessor();
    }
}
