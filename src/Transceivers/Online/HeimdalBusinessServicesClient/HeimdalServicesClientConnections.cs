namespace Transceivers.Online.HeimdalBusinessServicesClient {
    using System;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IKeyAccessesServiceContract")]
    public interface IKeyAccessesServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyAccessesServiceContract/UpdateAccess", ReplyAction="http://tempuri.org/IKeyAccessesServiceContract/UpdateAccessResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IKeyAccessesServiceContract/UpdateAccessHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply UpdateAccess(OnlineSOs.Messages.Accesses.UpdateAccessesServerMessageSo msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyAccessesServiceContract/UpdateAccess", ReplyAction="http://tempuri.org/IKeyAccessesServiceContract/UpdateAccessResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> UpdateAccessAsync(OnlineSOs.Messages.Accesses.UpdateAccessesServerMessageSo msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyAccessesServiceContract/NeedsToRemoveDynamicFullAccesses", ReplyAction="http://tempuri.org/IKeyAccessesServiceContract/NeedsToRemoveDynamicFullAccessesRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IKeyAccessesServiceContract/NeedsToRemoveDynamicFullAccessesHeimdalSer" +
            "vicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        bool NeedsToRemoveDynamicFullAccesses(OnlineSOs.Messages.Accesses.NeedsToRemoveDynamicFullAccessesServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyAccessesServiceContract/NeedsToRemoveDynamicFullAccesses", ReplyAction="http://tempuri.org/IKeyAccessesServiceContract/NeedsToRemoveDynamicFullAccessesRespons" +
            "e")]
        System.Threading.Tasks.Task<bool> NeedsToRemoveDynamicFullAccessesAsync(OnlineSOs.Messages.Accesses.NeedsToRemoveDynamicFullAccessesServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyAccessesServiceContract/GetLockchartTotalItems", ReplyAction="http://tempuri.org/IKeyAccessesServiceContract/GetLockchartTotalItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IKeyAccessesServiceContract/GetLockchartTotalItemsHeimdalServicesFaultFaul" +
            "t", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnlineSOs.Messages.Accesses.NeedsToRemoveDynamicFullAccessesServerMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnlineSOs.Messages.Accesses.GetLockchartFragmentServerMessageSo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnlineSOs.Messages.Accesses.GetLockchartFragmentByCylinderGroupServerMessageSo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnlineSOs.Messages.Accesses.GetLockchartFragmentByGroupServerMessageSo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnlineSOs.Messages.Accesses.GetLockchartFragmentByGroupsServerMessageSo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnlineSOs.Messages.Accesses.UpdateAccessesServerMessageSo))]
        OnlineSOs.Entities.Lockchart.LockchartTotalItemsSo GetLockchartTotalItems(OnlineSOs.Messages.Accesses.ServerMessageWithSystemIdentitySo msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyAccessesServiceContract/GetLockchartTotalItems", ReplyAction="http://tempuri.org/IKeyAccessesServiceContract/GetLockchartTotalItemsResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.Lockchart.LockchartTotalItemsSo> GetLockchartTotalItemsAsync(OnlineSOs.Messages.Accesses.ServerMessageWithSystemIdentitySo msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyAccessesServiceContract/GetKeyGroupLockchartFragment", ReplyAction="http://tempuri.org/IKeyAccessesServiceContract/GetKeyGroupLockchartFragmentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IKeyAccessesServiceContract/GetKeyGroupLockchartFragmentHeimdalServices" +
            "FaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnlineSOs.Messages.Accesses.GetLockchartFragmentByCylinderGroupServerMessageSo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnlineSOs.Messages.Accesses.GetLockchartFragmentByGroupServerMessageSo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnlineSOs.Messages.Accesses.GetLockchartFragmentByGroupsServerMessageSo))]
        OnlineSOs.Replies.Special.MulticommandServerReply GetKeyGroupLockchartFragment(OnlineSOs.Messages.Accesses.GetLockchartFragmentServerMessageSo msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyAccessesServiceContract/GetKeyGroupLockchartFragment", ReplyAction="http://tempuri.org/IKeyAccessesServiceContract/GetKeyGroupLockchartFragmentResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> GetKeyGroupLockchartFragmentAsync(OnlineSOs.Messages.Accesses.GetLockchartFragmentServerMessageSo msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyAccessesServiceContract/GetKeyGroupLockchartFragmentForExpandedCylinder" +
            "Group", ReplyAction="http://tempuri.org/IKeyAccessesServiceContract/GetKeyGroupLockchartFragmentForExpandedCylinderGroupRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IKeyAccessesServiceContract/GetKeyGroupLockchartFragmentForExpandedCylinderGroupHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply GetKeyGroupLockchartFragmentForExpandedCylinderGroup(OnlineSOs.Messages.Accesses.GetLockchartFragmentByCylinderGroupServerMessageSo msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyAccessesServiceContract/GetKeyGroupLockchartFragmentForExpandedCylinder" +
            "Group", ReplyAction="http://tempuri.org/IKeyAccessesServiceContract/GetKeyGroupLockchartFragmentForExpandedCylinderGroupRespo" +
            "nse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> GetKeyGroupLockchartFragmentForExpandedCylinderGroupAsync(OnlineSOs.Messages.Accesses.GetLockchartFragmentByCylinderGroupServerMessageSo msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyAccessesServiceContract/GetCylinderGroupLockchartFragmentForExpandedK" +
            "eyGroup", ReplyAction="http://tempuri.org/IKeyAccessesServiceContract/GetCylinderGroupLockchartFragmentForExpandedKeyGroupRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IKeyAccessesServiceContract/GetCylinderGroupLockchartFragmentForExpandedKeyGroupHeimd" +
            "alServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply GetCylinderGroupLockchartFragmentForExpandedKeyGroup(OnlineSOs.Messages.Accesses.GetLockchartFragmentByGroupServerMessageSo msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyAccessesServiceContract/GetCylinderGroupLockchartFragmentForExpandedK" +
            "eyGroup", ReplyAction="http://tempuri.org/IKeyAccessesServiceContract/GetCylinderGroupLockchartFragmentForExpandedKeyGroupRespons" +
            "e")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> GetCylinderGroupLockchartFragmentForExpandedKeyGroupAsync(OnlineSOs.Messages.Accesses.GetLockchartFragmentByGroupServerMessageSo msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyAccessesServiceContract/GetKeyLockchartFragmentForExpandedKeyGroup", ReplyAction="http://tempuri.org/IKeyAccessesServiceContract/GetKeyLockchartFragmentForExpandedKeyGroupResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IKeyAccessesServiceContract/GetKeyLockchartFragmentForExpandedKeyGroupHeimdal" +
            "ServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply GetKeyLockchartFragmentForExpandedKeyGroup(OnlineSOs.Messages.Accesses.GetLockchartFragmentByGroupServerMessageSo msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyAccessesServiceContract/GetKeyLockchartFragmentForExpandedKeyGroup", ReplyAction="http://tempuri.org/IKeyAccessesServiceContract/GetKeyLockchartFragmentForExpandedKeyGroupResponse" +
            "")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> GetKeyLockchartFragmentForExpandedKeyGroupAsync(OnlineSOs.Messages.Accesses.GetLockchartFragmentByGroupServerMessageSo msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyAccessesServiceContract/GetLockchartFragmentForExpandedGroups", ReplyAction="http://tempuri.org/IKeyAccessesServiceContract/GetLockchartFragmentForExpandedGroupsRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IKeyAccessesServiceContract/GetLockchartFragmentForExpandedGroupsHeimdalServicesF" +
            "aultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply GetLockchartFragmentForExpandedGroups(OnlineSOs.Messages.Accesses.GetLockchartFragmentByGroupsServerMessageSo msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyAccessesServiceContract/GetLockchartFragmentForExpandedGroups", ReplyAction="http://tempuri.org/IKeyAccessesServiceContract/GetLockchartFragmentForExpandedGroupsRespons" +
            "e")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> GetLockchartFragmentForExpandedGroupsAsync(OnlineSOs.Messages.Accesses.GetLockchartFragmentByGroupsServerMessageSo msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyAccessesServiceContract/GetKeyAndCylinderGroupLockchartFragment", ReplyAction="http://tempuri.org/IKeyAccessesServiceContract/GetKeyAndCylinderGroupLockchartFragmentResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IKeyAccessesServiceContract/GetKeyAndCylinderGroupLockchartFragmentHeimdal" +
            "ServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnlineSOs.Messages.Accesses.GetLockchartFragmentByCylinderGroupServerMessageSo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnlineSOs.Messages.Accesses.GetLockchartFragmentByGroupServerMessageSo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnlineSOs.Messages.Accesses.GetLockchartFragmentByGroupsServerMessageSo))]
        OnlineSOs.Replies.Special.MulticommandServerReply GetKeyAndCylinderGroupLockchartFragment(OnlineSOs.Messages.Accesses.GetLockchartFragmentServerMessageSo msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyAccessesServiceContract/GetKeyAndCylinderGroupLockchartFragment", ReplyAction="http://tempuri.org/IKeyAccessesServiceContract/GetKeyAndCylinderGroupLockchartFragmentResponse" +
            "")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> GetKeyAndCylinderGroupLockchartFragmentAsync(OnlineSOs.Messages.Accesses.GetLockchartFragmentServerMessageSo msg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IKeyGroupsServiceContract")]
    public interface IKeyGroupsServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyGroupsServiceContract/GetKeyGroupsRange", ReplyAction="http://tempuri.org/IKeyGroupsServiceContract/GetKeyGroupsRangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IKeyGroupsServiceContract/GetKeyGroupsRangeHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.RangeInformation<OnlineSOs.Entities.KeyGroupSO> GetKeyGroupsRange(OnlineSOs.Messages.KeyGroups.GetGroupsRangeServerMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyGroupsServiceContract/GetKeyGroupsRange", ReplyAction="http://tempuri.org/IKeyGroupsServiceContract/GetKeyGroupsRangeResponse")]
        System.Threading.Tasks.Task<OnlineSOs.RangeInformation<OnlineSOs.Entities.KeyGroupSO>> GetKeyGroupsRangeAsync(OnlineSOs.Messages.KeyGroups.GetGroupsRangeServerMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyGroupsServiceContract/GetKeyGroupsRangeBySystem", ReplyAction="http://tempuri.org/IKeyGroupsServiceContract/GetKeyGroupsRangeBySystemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IKeyGroupsServiceContract/GetKeyGroupsRangeBySystemHeimdalServicesFaultF" +
            "ault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.KeyGroups.GetKeyGroupsRangeBySystemServerReply GetKeyGroupsRangeBySystem(OnlineSOs.Messages.KeyGroups.GetKeyGroupsRangeBySystemServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyGroupsServiceContract/GetKeyGroupsRangeBySystem", ReplyAction="http://tempuri.org/IKeyGroupsServiceContract/GetKeyGroupsRangeBySystemResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.KeyGroups.GetKeyGroupsRangeBySystemServerReply> GetKeyGroupsRangeBySystemAsync(OnlineSOs.Messages.KeyGroups.GetKeyGroupsRangeBySystemServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyGroupsServiceContract/GetKeyGroupByID", ReplyAction="http://tempuri.org/IKeyGroupsServiceContract/GetKeyGroupByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IKeyGroupsServiceContract/GetKeyGroupByIDHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.KeyGroupWithKeyCountSo GetKeyGroupByID(OnlineSOs.Messages.KeyGroups.GetKeyGroupByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyGroupsServiceContract/GetKeyGroupByID", ReplyAction="http://tempuri.org/IKeyGroupsServiceContract/GetKeyGroupByIDResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.KeyGroupWithKeyCountSo> GetKeyGroupByIDAsync(OnlineSOs.Messages.KeyGroups.GetKeyGroupByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyGroupsServiceContract/SetKeyGroupField", ReplyAction="http://tempuri.org/IKeyGroupsServiceContract/SetKeyGroupFieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IKeyGroupsServiceContract/SetKeyGroupFieldHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetKeyGroupField(OnlineSOs.Messages.ElectronicKeys.SetKeyGroupFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyGroupsServiceContract/SetKeyGroupField", ReplyAction="http://tempuri.org/IKeyGroupsServiceContract/SetKeyGroupFieldResponse")]
        System.Threading.Tasks.Task<int> SetKeyGroupFieldAsync(OnlineSOs.Messages.ElectronicKeys.SetKeyGroupFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyGroupsServiceContract/ChangeKeyGroupType", ReplyAction="http://tempuri.org/IKeyGroupsServiceContract/ChangeKeyGroupTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IKeyGroupsServiceContract/ChangeKeyGroupTypeHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int ChangeKeyGroupType(OnlineSOs.Messages.ElectronicKeys.ChangeKeyGroupTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyGroupsServiceContract/ChangeKeyGroupType", ReplyAction="http://tempuri.org/IKeyGroupsServiceContract/ChangeKeyGroupTypeResponse")]
        System.Threading.Tasks.Task<int> ChangeKeyGroupTypeAsync(OnlineSOs.Messages.ElectronicKeys.ChangeKeyGroupTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyGroupsServiceContract/CreateKeyGroup", ReplyAction="http://tempuri.org/IKeyGroupsServiceContract/CreateKeyGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IKeyGroupsServiceContract/CreateKeyGroupHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.KeyGroupWithKeyCountSo CreateKeyGroup(OnlineSOs.Messages.KeyGroups.CreateKeyGroupServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyGroupsServiceContract/CreateKeyGroup", ReplyAction="http://tempuri.org/IKeyGroupsServiceContract/CreateKeyGroupResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.KeyGroupWithKeyCountSo> CreateKeyGroupAsync(OnlineSOs.Messages.KeyGroups.CreateKeyGroupServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyGroupsServiceContract/CreateKeyGroupsRange", ReplyAction="http://tempuri.org/IKeyGroupsServiceContract/CreateKeyGroupsRangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IKeyGroupsServiceContract/CreateKeyGroupsRangeHeimdalServicesFaultFau" +
            "lt", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int CreateKeyGroupsRange(OnlineSOs.Messages.KeyGroups.CreateKeyGroupsRangeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyGroupsServiceContract/CreateKeyGroupsRange", ReplyAction="http://tempuri.org/IKeyGroupsServiceContract/CreateKeyGroupsRangeResponse")]
        System.Threading.Tasks.Task<int> CreateKeyGroupsRangeAsync(OnlineSOs.Messages.KeyGroups.CreateKeyGroupsRangeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyGroupsServiceContract/DeleteKeyGroup", ReplyAction="http://tempuri.org/IKeyGroupsServiceContract/DeleteKeyGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IKeyGroupsServiceContract/DeleteKeyGroupHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int DeleteKeyGroup(OnlineSOs.Messages.KeyGroups.DeleteKeyGroupServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKeyGroupsServiceContract/DeleteKeyGroup", ReplyAction="http://tempuri.org/IKeyGroupsServiceContract/DeleteKeyGroupResponse")]
        System.Threading.Tasks.Task<int> DeleteKeyGroupAsync(OnlineSOs.Messages.KeyGroups.DeleteKeyGroupServerMessage msg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IMaintenanceServiceContract")]
    public interface IMaintenanceServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMaintenanceServiceContract/GetMaintenanceWindowsToInform", ReplyAction="http://tempuri.org/IMaintenanceServiceContract/GetMaintenanceWindowsToInformRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IMaintenanceServiceContract/GetMaintenanceWindowsToInformHeimdalServicesF" +
            "aultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Maintenance.MaintenanceListServerReply GetMaintenanceWindowsToInform(OnlineSOs.Messages.Maintenance.GetMaintenanceListServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMaintenanceServiceContract/GetMaintenanceWindowsToInform", ReplyAction="http://tempuri.org/IMaintenanceServiceContract/GetMaintenanceWindowsToInformRespons" +
            "e")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Maintenance.MaintenanceListServerReply> GetMaintenanceWindowsToInformAsync(OnlineSOs.Messages.Maintenance.GetMaintenanceListServerMessage msg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IOthersServiceContract")]
    public interface IOthersServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOthersServiceContract/CheckUserHasReadEULA", ReplyAction="http://tempuri.org/IOthersServiceContract/CheckUserHasReadEULAResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IOthersServiceContract/CheckUserHasReadEULAHeimdalServicesFaultFa" +
            "ult", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Others.CheckUserHasReadEULAServerReply CheckUserHasReadEULA(OnlineSOs.Messages.Others.CheckUserHasReadEULAServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOthersServiceContract/CheckUserHasReadEULA", ReplyAction="http://tempuri.org/IOthersServiceContract/CheckUserHasReadEULAResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Others.CheckUserHasReadEULAServerReply> CheckUserHasReadEULAAsync(OnlineSOs.Messages.Others.CheckUserHasReadEULAServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOthersServiceContract/SetUserHasReadEULA", ReplyAction="http://tempuri.org/IOthersServiceContract/SetUserHasReadEULAResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IOthersServiceContract/SetUserHasReadEULAHeimdalServicesFaultFau" +
            "lt", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        void SetUserHasReadEULA(OnlineSOs.Messages.Others.CheckUserHasReadEULAServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOthersServiceContract/SetUserHasReadEULA", ReplyAction="http://tempuri.org/IOthersServiceContract/SetUserHasReadEULAResponse")]
        System.Threading.Tasks.Task SetUserHasReadEULAAsync(OnlineSOs.Messages.Others.CheckUserHasReadEULAServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOthersServiceContract/GetEULAFiles", ReplyAction="http://tempuri.org/IOthersServiceContract/GetEULAFilesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IOthersServiceContract/GetEULAFilesHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Others.CheckUserHasReadEULAServerReply GetEULAFiles(OnlineSOs.Messages.Others.CheckUserHasReadEULAServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOthersServiceContract/GetEULAFiles", ReplyAction="http://tempuri.org/IOthersServiceContract/GetEULAFilesResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Others.CheckUserHasReadEULAServerReply> GetEULAFilesAsync(OnlineSOs.Messages.Others.CheckUserHasReadEULAServerMessage msg);
    }
}
