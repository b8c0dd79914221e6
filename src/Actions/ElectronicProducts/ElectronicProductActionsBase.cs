using System;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Services.IO.LanguagesService;
using MessagesManager.Messages.FrameManager;
using MessagesManager.Messages.ViewManager;
using ParametersManager.Parameters.Base;
using Types.Views;

namespace Actions.ElectronicProducts
{
    /// <summary>
    /// What the firmware, downloader and bootloader actions share: their cards are frames opened
    /// with a parameter, their selections are views, and a field edit the server refuses puts the
    /// old value back.
    /// </summary>
    public abstract class ElectronicProductActionsBase : ActionBase
    {
        protected ElectronicProductActionsBase(IClassFactory classFactory, IProgramDependentStrings programDependentStrings)
        {
            ClassFactory = classFactory;
            ProgramDependentStrings = programDependentStrings;
        }

        protected IClassFactory ClassFactory { get; }

        protected IProgramDependentStrings ProgramDependentStrings { get; }

        protected IMessageManager MessageManager => ClassFactory.Managers.MessageManager();

        protected TService GetService<TService>() => ClassFactory.Managers.ServiceManager().GetService<TService>();

        protected void ShowFrame(BaseParameter parameter, FrameType frameType)
        {
            ClassFactory.Managers.ParameterManager().AddParameter(parameter);
            MessageManager.Send(new ShowFrameMessage(frameType));
        }

        protected void CloseFrame(FrameType frameType)
        {
            MessageManager.Send(new RemoveFrameMessage(frameType));
        }

        protected void OpenView(BaseParameter parameter, ViewType viewType)
        {
            ClassFactory.Managers.ParameterManager().AddParameter(parameter);
            MessageManager.Send(new OpenViewMessage(viewType));
        }

        /// <summary>
        /// setField returns the record version the server gives the entity after the edit. An edit
        /// that met another user's edit goes to conflict, where one is given; any other refusal to
        /// cancelled.
        /// </summary>
        protected void SetField(Func<int> setField, Action<int> setRecordVersion, Action changed, Action cancelled, Action conflict = null)
        {
            int recordVersion;
            try
            {
                recordVersion = setField();
            }
            catch (CustomExceptions.Online.Edit.OnlineEditConflictException) when (conflict != null)
            {
                conflict();
                return;
            }
            catch
            {
                cancelled();
                throw;
            }

            setRecordVersion(recordVersion);
            changed();
        }
    }
}
