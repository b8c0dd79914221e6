using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Dialogs;
using Optional;
using ViewModels.ElectronicProducts.ElectronicProductMappingCard;
using ViewModels.SystemCard;

namespace ViewModels.Frames.Lists.ElectronicProducts
{
    public interface IMappingRulesLoader
    {
        Task<IReadOnlyList<MappingRuleViewModel>> LoadAsync();
    }

    /// <summary>
    /// Reads the mapping rules from the server into rows; a row's delete command asks for
    /// confirmation, deletes the rule and tells the row.
    /// </summary>
    public class MappingRulesLoader : IMappingRulesLoader
    {
        private readonly IElectronicProductsMappingDispatcher _dispatcher;
        private readonly UiCommandsFactory _commandsFactory;
        private readonly IElectronicProductMappingActions _actions;
        private readonly DeleteMappingRuleConfirmationAction _deletionConfirmation;

        public MappingRulesLoader(IElectronicProductsMappingDispatcher dispatcher, UiCommandsFactory commandsFactory, IElectronicProductMappingActions actions, DeleteMappingRuleConfirmationAction deletionConfirmation)
        {
            _dispatcher = dispatcher;
            _commandsFactory = commandsFactory;
            _actions = actions;
            _deletionConfirmation = deletionConfirmation;
        }

        public async Task<IReadOnlyList<MappingRuleViewModel>> LoadAsync()
        {
            var rules = await _dispatcher.GetAllElectronicProductMappingsAsync();
            return rules.Select(Row).ToList();
        }

        private MappingRuleViewModel Row(OnlineSOs.Entities.ElectronicProductMapping.ExistingElectronicProductMappingSo rule)
        {
            var row = new MappingRuleViewModel(rule);
            row.CmdDelete = _commandsFactory.Create(_ => row.CanDelete, async () =>
            {
                if (_deletionConfirmation.Confirm() && await _actions.DeleteAsync(rule))
                {
                    row.OnDeleted();
                }
            });
            return row;
        }
    }

    /// <summary>
    /// A failed read is logged and told to the user, and gives no rows.
    /// </summary>
    public class MappingRulesLoaderExceptionHandling : IMappingRulesLoader
    {
        private readonly IMappingRulesLoader _inner;
        private readonly IGeneralExceptionUtils _exceptionUtils;
        private readonly MappingRuleLoaderIssueFactory _issueFactory;

        public MappingRulesLoaderExceptionHandling(IMappingRulesLoader inner, IGeneralExceptionUtils exceptionUtils, MappingRuleLoaderIssueFactory issueFactory)
        {
            _inner = inner;
            _exceptionUtils = exceptionUtils;
            _issueFactory = issueFactory;
        }

        public async Task<IReadOnlyList<MappingRuleViewModel>> LoadAsync()
        {
            try
            {
                return await _inner.LoadAsync();
            }
            catch (System.Exception e)
            {
                _exceptionUtils.LogException(e);
                _issueFactory.LoadingFailed().Show();
                return new MappingRuleViewModel[0];
            }
        }
    }

    public class MappingRuleLoaderIssueFactory
    {
        private readonly IMessageDialog _messageDialog;

        public MappingRuleLoaderIssueFactory(IMessageDialog messageDialog)
        {
            _messageDialog = messageDialog;
        }

        public Interfaces.Communication.IRequestIssue LoadingFailed() => new ErrorIssue(_messageDialog, new[] { "The mapping rules could not be read." });
    }

    public interface ICancelableMappingRulesLoader
    {
        /// <summary>
        /// None when a later load or Cancel came first.
        /// </summary>
        Task<Option<IReadOnlyList<MappingRuleViewModel>>> LoadAsync();

        void Cancel();
    }

    /// <summary>
    /// Only the rows of the load started last are handed on.
    /// </summary>
    public class CancelableMappingRulesLoader : ICancelableMappingRulesLoader
    {
        private readonly IMappingRulesLoader _inner;
        private int _load;

        public CancelableMappingRulesLoader(IMappingRulesLoader inner)
        {
            _inner = inner;
        }

        public async Task<Option<IReadOnlyList<MappingRuleViewModel>>> LoadAsync()
        {
            int load = ++_load;
            var rows = await _inner.LoadAsync();
            return rows.SomeWhen(_ => load == _load);
        }

        public void Cancel() => _load++;
    }
}
