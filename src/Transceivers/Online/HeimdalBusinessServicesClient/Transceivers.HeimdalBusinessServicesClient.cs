namespace Transceivers.Online.HeimdalBusinessServicesClient {

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class KeyGroupsServiceContractClient : System.ServiceModel.ClientBase<Online.HeimdalBusinessServicesClient.IKeyGroupsServiceContract>, Online.HeimdalBusinessServicesClient.IKeyGroupsServiceContract {

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyGroupsServiceContractClient"/> class.
        /// </summary>
        public KeyGroupsServiceContractClient() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyGroupsServiceContractClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Endpoint configuration name.</param>
        public KeyGroupsServiceContractClient(string endpointConfigurationName) : base(endpointConfigurationName) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyGroupsServiceContractClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Endpoint configuration name.</param>
        /// <param name="remoteAddress">Remote address.</param>
        public KeyGroupsServiceContractClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyGroupsServiceContractClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Endpoint configuration name.</param>
        /// <param name="remoteAddress">Remote address.</param>
        public KeyGroupsServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyGroupsServiceContractClient"/> class.
        /// </summary>
        /// <param name="binding">Binding.</param>
        /// <param name="remoteAddress">Remote address.</param>
        public KeyGroupsServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) {
        }

        /// <inheritdoc/>
        public OnlineSOs.RangeInformation<OnlineSOs.Entities.KeyGroupSO> GetKeyGroupsRange(OnlineSOs.Messages.KeyGroups.GetGroupsRangeServerMessage message) {
            return base.Channel.GetKeyGroupsRange(message);
        }

        /// <inheritdoc/>
        public System.Threading.Tasks.Task<OnlineSOs.RangeInformation<OnlineSOs.Entities.KeyGroupSO>> GetKeyGroupsRangeAsync(OnlineSOs.Messages.KeyGroups.GetGroupsRangeServerMessage message) {
            return base.Channel.GetKeyGroupsRangeAsync(message);
        }

        /// <inheritdoc/>
        public OnlineSOs.Replies.KeyGroups.GetKeyGroupsRangeBySystemServerReply GetKeyGroupsRangeBySystem(OnlineSOs.Messages.KeyGroups.GetKeyGroupsRangeBySystemServerMessage msg) {
            return base.Channel.GetKeyGroupsRangeBySystem(msg);
        }

        /// <inheritdoc/>
        public System.Threading.Tasks.Task<OnlineSOs.Replies.KeyGroups.GetKeyGroupsRangeBySystemServerReply> GetKeyGroupsRangeBySystemAsync(OnlineSOs.Messages.KeyGroups.GetKeyGroupsRangeBySystemServerMessage msg) {
            return base.Channel.GetKeyGroupsRangeBySystemAsync(msg);
        }

        /// <inheritdoc />
        public OnlineSOs.Entities.KeyGroupWithKeyCountSo GetKeyGroupByID(OnlineSOs.Messages.KeyGroups.GetKeyGroupByIDServerMessage msg)
        {
            return base.Channel.GetKeyGroupByID(msg);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<OnlineSOs.Entities.KeyGroupWithKeyCountSo> GetKeyGroupByIDAsync(OnlineSOs.Messages.KeyGroups.GetKeyGroupByIDServerMessage msg)
        {
            return base.Channel.GetKeyGroupByIDAsync(msg);
        }

        public int SetKeyGroupField(OnlineSOs.Messages.ElectronicKeys.SetKeyGroupFieldServerMessage msg) {
            return base.Channel.SetKeyGroupField(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetKeyGroupFieldAsync(OnlineSOs.Messages.ElectronicKeys.SetKeyGroupFieldServerMessage msg) {
            return base.Channel.SetKeyGroupFieldAsync(msg);
        }

        public int ChangeKeyGroupType(OnlineSOs.Messages.ElectronicKeys.ChangeKeyGroupTypeServerMessage msg) {
            return base.Channel.ChangeKeyGroupType(msg);
        }
        
        public System.Threading.Tasks.Task<int> ChangeKeyGroupTypeAsync(OnlineSOs.Messages.ElectronicKeys.ChangeKeyGroupTypeServerMessage msg) {
            return base.Channel.ChangeKeyGroupTypeAsync(msg);
        }


        /// <inheritdoc />
        public OnlineSOs.Entities.KeyGroupWithKeyCountSo CreateKeyGroup(OnlineSOs.Messages.KeyGroups.CreateKeyGroupServerMessage msg)
        {
            return base.Channel.CreateKeyGroup(msg);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<OnlineSOs.Entities.KeyGroupWithKeyCountSo> CreateKeyGroupAsync(OnlineSOs.Messages.KeyGroups.CreateKeyGroupServerMessage msg)
        {
            return base.Channel.CreateKeyGroupAsync(msg);
        }

        public int CreateKeyGroupsRange(OnlineSOs.Messages.KeyGroups.CreateKeyGroupsRangeServerMessage msg) {
            return base.Channel.CreateKeyGroupsRange(msg);
        }
        
        public System.Threading.Tasks.Task<int> CreateKeyGroupsRangeAsync(OnlineSOs.Messages.KeyGroups.CreateKeyGroupsRangeServerMessage msg) {
            return base.Channel.CreateKeyGroupsRangeAsync(msg);
        }

        public int DeleteKeyGroup(OnlineSOs.Messages.KeyGroups.DeleteKeyGroupServerMessage msg) {
            return base.Channel.DeleteKeyGroup(msg);
        }
        
        public System.Threading.Tasks.Task<int> DeleteKeyGroupAsync(OnlineSOs.Messages.KeyGroups.DeleteKeyGroupServerMessage msg) {
            return base.Channel.DeleteKeyGroupAsync(msg);
        }
    }
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CylindersServiceContractClient : System.ServiceModel.ClientBase<Online.HeimdalBusinessServicesClient.ICylindersServiceContract>, Online.HeimdalBusinessServicesClient.ICylindersServiceContract {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CylindersServiceContractClient"/> class.
        /// </summary>
        public CylindersServiceContractClient() {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CylindersServiceContractClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Endpoint configuration name.</param>
        public CylindersServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CylindersServiceContractClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Endpoint configuration name.</param>
        /// <param name="remoteAddress">Remote address.</param>
        public CylindersServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CylindersServiceContractClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Endpoint configuration name.</param>
        /// <param name="remoteAddress">Remote address.</param>
        public CylindersServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CylindersServiceContractClient"/> class.
        /// </summary>
        /// <param name="binding">Binding.</param>
        /// <param name="remoteAddress">Remote address.</param>
        public CylindersServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <inheritdoc/>
        public OnlineSOs.RangeInformation<OnlineSOs.Entities.CylinderSO> GetCylinderRangeBySystem(OnlineSOs.Messages.ElectronicKeys.GetCylinderRangeBySystemServerMessage msg) {
            return base.Channel.GetCylinderRangeBySystem(msg);
        }

        /// <inheritdoc/>
        public System.Threading.Tasks.Task<OnlineSOs.RangeInformation<OnlineSOs.Entities.CylinderSO>> GetCylinderRangeBySystemAsync(OnlineSOs.Messages.ElectronicKeys.GetCylinderRangeBySystemServerMessage msg) {
            return base.Channel.GetCylinderRangeBySystemAsync(msg);
        }
        

        /// <inheritdoc/>
        public OnlineSOs.Entities.CylinderSO GetCylinderByID(OnlineSOs.Messages.Cylinders.GetCylinderByIDServerMessage msg) {
            return base.Channel.GetCylinderByID(msg);
        }
        
        /// <inheritdoc/>
        public System.Threading.Tasks.Task<OnlineSOs.Entities.CylinderSO> GetCylinderByIDAsync(OnlineSOs.Messages.Cylinders.GetCylinderByIDServerMessage msg) {
            return base.Channel.GetCylinderByIDAsync(msg);
        }
        
        public int SetCylinderField(OnlineSOs.Messages.Cylinders.SetCylinderFieldServerMessage msg) {
            return base.Channel.SetCylinderField(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetCylinderFieldAsync(OnlineSOs.Messages.Cylinders.SetCylinderFieldServerMessage msg) {
            return base.Channel.SetCylinderFieldAsync(msg);
        }

        public OnlineSOs.Entities.CylinderSO CreateCylinder(OnlineSOs.Messages.Cylinders.CreateCylinderServerMessage msg) {
            return base.Channel.CreateCylinder(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.CylinderSO> CreateCylinderAsync(OnlineSOs.Messages.Cylinders.CreateCylinderServerMessage msg) {
            return base.Channel.CreateCylinderAsync(msg);
        }

        public int SetCylinderType(OnlineSOs.Messages.Cylinders.SetCylinderTypeServerMessage msg) {
            return base.Channel.SetCylinderType(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetCylinderTypeAsync(OnlineSOs.Messages.Cylinders.SetCylinderTypeServerMessage msg) {
            return base.Channel.SetCylinderTypeAsync(msg);
        }

        public int[] CreateCylinderRange(OnlineSOs.Messages.Cylinders.CreateCylinderRangeServerMessage msg) {
            return base.Channel.CreateCylinderRange(msg);
        }
        
        public System.Threading.Tasks.Task<int[]> CreateCylinderRangeAsync(OnlineSOs.Messages.Cylinders.CreateCylinderRangeServerMessage msg) {
            return base.Channel.CreateCylinderRangeAsync(msg);
        }
        
        public void DeleteCylinder(OnlineSOs.Messages.Cylinders.DeleteCylinderServerMessage msg) {
            base.Channel.DeleteCylinder(msg);
        }
        
        public System.Threading.Tasks.Task DeleteCylinderAsync(OnlineSOs.Messages.Cylinders.DeleteCylinderServerMessage msg) {
            return base.Channel.DeleteCylinderAsync(msg);
        }

        public OnlineSOs.Replies.Special.MulticommandServerReply ProgramCylinderSide(OnlineSOs.Messages.ElectronicKeys.ProgramCylinderSideServerMessage msg) {
            return base.Channel.ProgramCylinderSide(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ProgramCylinderSideAsync(OnlineSOs.Messages.ElectronicKeys.ProgramCylinderSideServerMessage msg) {
            return base.Channel.ProgramCylinderSideAsync(msg);
        }
        
        public OnlineSOs.Replies.Cylinders.GetCylindersToProgramServerReply GetCylindersToProgram(OnlineSOs.Messages.ElectronicKeys.GetElementsToProgramServerMessage msg) {
            return base.Channel.GetCylindersToProgram(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Cylinders.GetCylindersToProgramServerReply> GetCylindersToProgramAsync(OnlineSOs.Messages.ElectronicKeys.GetElementsToProgramServerMessage msg) {
            return base.Channel.GetCylindersToProgramAsync(msg);
        }

        public OnlineSOs.GroupedCylinderRangeInformation GetGroupedCylindersRangeBySystem(OnlineSOs.Messages.ElectronicKeys.GetCylinderRangeBySystemServerMessage msg)
        {
            return base.Channel.GetGroupedCylindersRangeBySystem(msg);
        }

        public System.Threading.Tasks.Task<OnlineSOs.GroupedCylinderRangeInformation> GetGroupedCylindersRangeBySystemAsync(OnlineSOs.Messages.ElectronicKeys.GetCylinderRangeBySystemServerMessage msg)
        {
            return base.Channel.GetGroupedCylindersRangeBySystemAsync(msg);
        }
    }
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CKeysServiceContractClient : System.ServiceModel.ClientBase<Online.HeimdalBusinessServicesClient.ICKeysServiceContract>, Online.HeimdalBusinessServicesClient.ICKeysServiceContract {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CKeysServiceContractClient"/> class.
        /// </summary>
        public CKeysServiceContractClient() {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CKeysServiceContractClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Endpoint configuration name.</param>
        public CKeysServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CKeysServiceContractClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Endpoint configuration name.</param>
        /// <param name="remoteAddress">Remote address.</param>
        public CKeysServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CKeysServiceContractClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Endpoint configuration name.</param>
        /// <param name="remoteAddress">Remote address.</param>
        public CKeysServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CKeysServiceContractClient"/> class.
        /// </summary>
        /// <param name="binding">Binding.</param>
        /// <param name="remoteAddress">Remote address.</param>
        public CKeysServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <inheritdoc />
        public OnlineSOs.Replies.CKeys.GetCKeysRangeBySystemServerReply GetCKeysRangeBySystem(OnlineSOs.Messages.CKeys.GetCKeysRangeBySystemServerMessage msg) {
            return base.Channel.GetCKeysRangeBySystem(msg);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<OnlineSOs.Replies.CKeys.GetCKeysRangeBySystemServerReply> GetCKeysRangeBySystemAsync(OnlineSOs.Messages.CKeys.GetCKeysRangeBySystemServerMessage msg) {
            return base.Channel.GetCKeysRangeBySystemAsync(msg);
        }


        /// <inheritdoc />
        public OnlineSOs.Entities.CKeySO GetCKeyByID(OnlineSOs.Messages.CKeys.GetCKeyByIDServerMessage msg) {
            return base.Channel.GetCKeyByID(msg);
        }
        
        /// <inheritdoc />
        public System.Threading.Tasks.Task<OnlineSOs.Entities.CKeySO> GetCKeyByIDAsync(OnlineSOs.Messages.CKeys.GetCKeyByIDServerMessage msg) {
            return base.Channel.GetCKeyByIDAsync(msg);
        }
        
        public int GetCKeyPosition(OnlineSOs.Messages.CKeys.GetCKeyPositionServerMessage msg) {
            return base.Channel.GetCKeyPosition(msg);
        }
        
        public System.Threading.Tasks.Task<int> GetCKeyPositionAsync(OnlineSOs.Messages.CKeys.GetCKeyPositionServerMessage msg) {
            return base.Channel.GetCKeyPositionAsync(msg);
        }
        
        public int SetCKeyField(OnlineSOs.Messages.CKeys.SetCKeyFieldServerMessage msg) {
            return base.Channel.SetCKeyField(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetCKeyFieldAsync(OnlineSOs.Messages.CKeys.SetCKeyFieldServerMessage msg) {
            return base.Channel.SetCKeyFieldAsync(msg);
        }

        /// <inheritdoc />
        public OnlineSOs.Entities.CKeySO CreateNormalCKey(OnlineSOs.Messages.CKeys.CreateCKeyServerMessage msg)
        {
            return base.Channel.CreateNormalCKey(msg);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<OnlineSOs.Entities.CKeySO> CreateNormalCKeyAsync(OnlineSOs.Messages.CKeys.CreateCKeyServerMessage msg)
        {
            return base.Channel.CreateNormalCKeyAsync(msg);
        }

        public int CreateCKeysRange(OnlineSOs.Messages.CKeys.CreateCKeysRangeServerMessage msg) {
            return base.Channel.CreateCKeysRange(msg);
        }
        
        public System.Threading.Tasks.Task<int> CreateCKeysRangeAsync(OnlineSOs.Messages.CKeys.CreateCKeysRangeServerMessage msg) {
            return base.Channel.CreateCKeysRangeAsync(msg);
        }

        public void DeleteCKey(OnlineSOs.Messages.Cylinders.DeleteCKeyServerMessage msg) {
            base.Channel.DeleteCKey(msg);
        }
        
        public System.Threading.Tasks.Task DeleteCKeyAsync(OnlineSOs.Messages.Cylinders.DeleteCKeyServerMessage msg) {
            return base.Channel.DeleteCKeyAsync(msg);
        }

        public OnlineSOs.Entities.CKeySO CreateSubMasterCKey(OnlineSOs.Messages.CKeys.CreateCKeyServerMessage msg) {
            return base.Channel.CreateSubMasterCKey(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.CKeySO> CreateSubMasterCKeyAsync(OnlineSOs.Messages.CKeys.CreateCKeyServerMessage msg) {
            return base.Channel.CreateSubMasterCKeyAsync(msg);
        }

        public OnlineSOs.Replies.Special.MulticommandServerReply ProgramCKey(OnlineSOs.Messages.CKeys.ProgramCKeyServerMessage msg) {
            return base.Channel.ProgramCKey(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ProgramCKeyAsync(OnlineSOs.Messages.CKeys.ProgramCKeyServerMessage msg) {
            return base.Channel.ProgramCKeyAsync(msg);
        }

        /// <inheritdoc />
        public OnlineSOs.Replies.ElectronicKeys.GetCKeysToProgramServerReply GetCKeysToProgram(OnlineSOs.Messages.ElectronicKeys.GetElementsToProgramServerMessage msg) {
            return base.Channel.GetCKeysToProgram(msg);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<OnlineSOs.Replies.ElectronicKeys.GetCKeysToProgramServerReply> GetCKeysToProgramAsync(OnlineSOs.Messages.ElectronicKeys.GetElementsToProgramServerMessage msg) {
            return base.Channel.GetCKeysToProgramAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply CreateMasterCKey(OnlineSOs.Messages.CKeys.CreateMasterCKeyServerMessage msg) {
            return base.Channel.CreateMasterCKey(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> CreateMasterCKeyAsync(OnlineSOs.Messages.CKeys.CreateMasterCKeyServerMessage msg) {
            return base.Channel.CreateMasterCKeyAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply ListPINPUK(OnlineSOs.Messages.CKeys.CKeyListPINPUKServerMessage msg) {
            return base.Channel.ListPINPUK(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ListPINPUKAsync(OnlineSOs.Messages.CKeys.CKeyListPINPUKServerMessage msg) {
            return base.Channel.ListPINPUKAsync(msg);
        }
        

        /// <inheritdoc />
        public OnlineSOs.Replies.CKeys.GetCKeysIDRangeBySystemServerReply GetCKeysIDRangeBySystem(OnlineSOs.Messages.CKeys.GetCKeysIDRangeBySystemServerMessage msg) {
            return base.Channel.GetCKeysIDRangeBySystem(msg);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<OnlineSOs.Replies.CKeys.GetCKeysIDRangeBySystemServerReply> GetCKeysIDRangeBySystemAsync(OnlineSOs.Messages.CKeys.GetCKeysIDRangeBySystemServerMessage msg) {
            return base.Channel.GetCKeysIDRangeBySystemAsync(msg);
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class OthersServiceContractClient : System.ServiceModel.ClientBase<Online.HeimdalBusinessServicesClient.IOthersServiceContract>, Online.HeimdalBusinessServicesClient.IOthersServiceContract {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OthersServiceContractClient"/> class.
        /// </summary>
        public OthersServiceContractClient() {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OthersServiceContractClient"/> class.
        /// </summary>
        public OthersServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OthersServiceContractClient"/> class.
        /// </summary>
        public OthersServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OthersServiceContractClient"/> class.
        /// </summary>
        public OthersServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OthersServiceContractClient"/> class.
        /// </summary>
        public OthersServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <inheritdoc />
        public OnlineSOs.Replies.Others.CheckUserHasReadEULAServerReply CheckUserHasReadEULA(OnlineSOs.Messages.Others.CheckUserHasReadEULAServerMessage msg) {
            return base.Channel.CheckUserHasReadEULA(msg);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Others.CheckUserHasReadEULAServerReply> CheckUserHasReadEULAAsync(OnlineSOs.Messages.Others.CheckUserHasReadEULAServerMessage msg) {
            return base.Channel.CheckUserHasReadEULAAsync(msg);
        }

        /// <inheritdoc />
        public void SetUserHasReadEULA(OnlineSOs.Messages.Others.CheckUserHasReadEULAServerMessage msg) {
            base.Channel.SetUserHasReadEULA(msg);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task SetUserHasReadEULAAsync(OnlineSOs.Messages.Others.CheckUserHasReadEULAServerMessage msg) {
            return base.Channel.SetUserHasReadEULAAsync(msg);
        }

        /// <inheritdoc />
        public OnlineSOs.Replies.Others.CheckUserHasReadEULAServerReply GetEULAFiles(OnlineSOs.Messages.Others.CheckUserHasReadEULAServerMessage msg) {
            return base.Channel.GetEULAFiles(msg);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Others.CheckUserHasReadEULAServerReply> GetEULAFilesAsync(OnlineSOs.Messages.Others.CheckUserHasReadEULAServerMessage msg) {
            return base.Channel.GetEULAFilesAsync(msg);
        }


    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class KeyAccessesServiceContractClient : System.ServiceModel.ClientBase<Online.HeimdalBusinessServicesClient.IKeyAccessesServiceContract>, Online.HeimdalBusinessServicesClient.IKeyAccessesServiceContract {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="KeyAccessesServiceContractClient"/> class.
        /// </summary>
        public KeyAccessesServiceContractClient() {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="KeyAccessesServiceContractClient"/> class.
        /// </summary>
        public KeyAccessesServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="KeyAccessesServiceContractClient"/> class.
        /// </summary>
        public KeyAccessesServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="KeyAccessesServiceContractClient"/> class.
        /// </summary>
        public KeyAccessesServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="KeyAccessesServiceContractClient"/> class.
        /// </summary>
        public KeyAccessesServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply UpdateAccess(OnlineSOs.Messages.Accesses.UpdateAccessesServerMessageSo msg) {
            return base.Channel.UpdateAccess(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> UpdateAccessAsync(OnlineSOs.Messages.Accesses.UpdateAccessesServerMessageSo msg) {
            return base.Channel.UpdateAccessAsync(msg);
        }
        
        public bool NeedsToRemoveDynamicFullAccesses(OnlineSOs.Messages.Accesses.NeedsToRemoveDynamicFullAccessesServerMessage msg) {
            return base.Channel.NeedsToRemoveDynamicFullAccesses(msg);
        }
        
        public System.Threading.Tasks.Task<bool> NeedsToRemoveDynamicFullAccessesAsync(OnlineSOs.Messages.Accesses.NeedsToRemoveDynamicFullAccessesServerMessage msg) {
            return base.Channel.NeedsToRemoveDynamicFullAccessesAsync(msg);
        }

        /// <inheritdoc />
        public OnlineSOs.Entities.Lockchart.LockchartTotalItemsSo GetLockchartTotalItems(OnlineSOs.Messages.Accesses.ServerMessageWithSystemIdentitySo msg) {
            return base.Channel.GetLockchartTotalItems(msg);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<OnlineSOs.Entities.Lockchart.LockchartTotalItemsSo> GetLockchartTotalItemsAsync(OnlineSOs.Messages.Accesses.ServerMessageWithSystemIdentitySo msg) {
            return base.Channel.GetLockchartTotalItemsAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply GetKeyGroupLockchartFragment(OnlineSOs.Messages.Accesses.GetLockchartFragmentServerMessageSo msg) {
            return base.Channel.GetKeyGroupLockchartFragment(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> GetKeyGroupLockchartFragmentAsync(OnlineSOs.Messages.Accesses.GetLockchartFragmentServerMessageSo msg) {
            return base.Channel.GetKeyGroupLockchartFragmentAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply GetKeyGroupLockchartFragmentForExpandedCylinderGroup(OnlineSOs.Messages.Accesses.GetLockchartFragmentByCylinderGroupServerMessageSo msg) {
            return base.Channel.GetKeyGroupLockchartFragmentForExpandedCylinderGroup(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> GetKeyGroupLockchartFragmentForExpandedCylinderGroupAsync(OnlineSOs.Messages.Accesses.GetLockchartFragmentByCylinderGroupServerMessageSo msg) {
            return base.Channel.GetKeyGroupLockchartFragmentForExpandedCylinderGroupAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply GetCylinderGroupLockchartFragmentForExpandedKeyGroup(OnlineSOs.Messages.Accesses.GetLockchartFragmentByGroupServerMessageSo msg) {
            return base.Channel.GetCylinderGroupLockchartFragmentForExpandedKeyGroup(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> GetCylinderGroupLockchartFragmentForExpandedKeyGroupAsync(OnlineSOs.Messages.Accesses.GetLockchartFragmentByGroupServerMessageSo msg) {
            return base.Channel.GetCylinderGroupLockchartFragmentForExpandedKeyGroupAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply GetKeyLockchartFragmentForExpandedKeyGroup(OnlineSOs.Messages.Accesses.GetLockchartFragmentByGroupServerMessageSo msg) {
            return base.Channel.GetKeyLockchartFragmentForExpandedKeyGroup(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> GetKeyLockchartFragmentForExpandedKeyGroupAsync(OnlineSOs.Messages.Accesses.GetLockchartFragmentByGroupServerMessageSo msg) {
            return base.Channel.GetKeyLockchartFragmentForExpandedKeyGroupAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply GetLockchartFragmentForExpandedGroups(OnlineSOs.Messages.Accesses.GetLockchartFragmentByGroupsServerMessageSo msg) {
            return base.Channel.GetLockchartFragmentForExpandedGroups(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> GetLockchartFragmentForExpandedGroupsAsync(OnlineSOs.Messages.Accesses.GetLockchartFragmentByGroupsServerMessageSo msg) {
            return base.Channel.GetLockchartFragmentForExpandedGroupsAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply GetKeyAndCylinderGroupLockchartFragment(OnlineSOs.Messages.Accesses.GetLockchartFragmentServerMessageSo msg) {
            return base.Channel.GetKeyAndCylinderGroupLockchartFragment(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> GetKeyAndCylinderGroupLockchartFragmentAsync(OnlineSOs.Messages.Accesses.GetLockchartFragmentServerMessageSo msg) {
            return base.Channel.GetKeyAndCylinderGroupLockchartFragmentAsync(msg);
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class StatisticsServiceContractClient : System.ServiceModel.ClientBase<Online.HeimdalBusinessServicesClient.IStatisticsServiceContract>, Online.HeimdalBusinessServicesClient.IStatisticsServiceContract {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticsServiceContractClient"/> class.
        /// </summary>
        public StatisticsServiceContractClient() {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticsServiceContractClient"/> class.
        /// </summary>
        public StatisticsServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticsServiceContractClient"/> class.
        /// </summary>
        public StatisticsServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticsServiceContractClient"/> class.
        /// </summary>
        public StatisticsServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticsServiceContractClient"/> class.
        /// </summary>
        public StatisticsServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <inheritdoc />
        public OnlineSOs.Entities.SystemStatisticsSO GetSystemStatistics(OnlineSOs.Messages.Statistics.GetSystemStatisticsServerMessage msg) {
            return base.Channel.GetSystemStatistics(msg);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<OnlineSOs.Entities.SystemStatisticsSO> GetSystemStatisticsAsync(OnlineSOs.Messages.Statistics.GetSystemStatisticsServerMessage msg) {
            return base.Channel.GetSystemStatisticsAsync(msg);
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PublishingServiceContractClient : System.ServiceModel.ClientBase<Online.HeimdalBusinessServicesClient.IPublishingServiceContract>, Online.HeimdalBusinessServicesClient.IPublishingServiceContract {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PublishingServiceContractClient"/> class.
        /// </summary>
        public PublishingServiceContractClient() {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PublishingServiceContractClient"/> class.
        /// </summary>
        public PublishingServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PublishingServiceContractClient"/> class.
        /// </summary>
        public PublishingServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PublishingServiceContractClient"/> class.
        /// </summary>
        public PublishingServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PublishingServiceContractClient"/> class.
        /// </summary>
        public PublishingServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply PublishSystem(OnlineSOs.Messages.Publishing.PublishSystemServerMessage msg) {
            return base.Channel.PublishSystem(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> PublishSystemAsync(OnlineSOs.Messages.Publishing.PublishSystemServerMessage msg) {
            return base.Channel.PublishSystemAsync(msg);
        }
        
        public OnlineSOs.Replies.PublishingRequests.GetPublishingSystemsStatusByUserServerReply GetPublishingRequestsSummary(OnlineSOs.Messages.Publishing.PublishgSystemsStatusByUserMessage msg) {
            return base.Channel.GetPublishingRequestsSummary(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.PublishingRequests.GetPublishingSystemsStatusByUserServerReply> GetPublishingRequestsSummaryAsync(OnlineSOs.Messages.Publishing.PublishgSystemsStatusByUserMessage msg) {
            return base.Channel.GetPublishingRequestsSummaryAsync(msg);
        }
    }
}
