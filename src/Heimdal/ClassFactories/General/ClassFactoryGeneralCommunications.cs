/*
 * Hands out one transceiver, built on first request from the container's class factory and a
 * client multicommand processor that gets the constructor's program-dependent strings.
 */
using Interfaces.ClassFactory.General;
using Interfaces.Communication;
using Interfaces.Services.IO.LanguagesService;
using IoCContainer;
using System;
using Interfaces.ClassFactory;
using Transceivers.Online;
using TransceiverUtils.Multicommands;

namespace Heimdal.ClassFactories.General
{
    public class ClassFactoryGeneralCommunications : IClassFactoryGeneralCommunications
    {
        private readonly Lazy<ITransceiver> _transciever;

        public ClassFactoryGeneralCommunications(IProgramDependentStrings programDependentStrings)
        {
            _transciever = new Lazy<ITransceiver>(
                ()=> new OnlineTransceiver(IoC.Resolve<IClassFactory>(), new ClientMulticommandProcessor(programDependentStrings)));
        }

        /// <summary>
        /// Every call returns the same instance; Lazy's default mode builds it at most once, even
        /// under concurrent first calls.
        /// </summary>
        public ITransceiver GenerateTransceiver() => 
            _transciever.Value;
    }
}
