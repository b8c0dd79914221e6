namespace Transceivers.Online.HeimdalBusinessServicesClient {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.ICylindersServiceContract")]
    public interface ICylindersServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/GetCylinderRangeBySystem", ReplyAction="http://tempuri.org/ICylindersServiceContract/GetCylinderRangeBySystemResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICylindersServiceContract/GetCylinderRangeBySystemHeimdalServices" +
            "FaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.RangeInformation<OnlineSOs.Entities.CylinderSO> GetCylinderRangeBySystem(OnlineSOs.Messages.ElectronicKeys.GetCylinderRangeBySystemServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/GetCylinderRangeBySystem", ReplyAction="http://tempuri.org/ICylindersServiceContract/GetCylinderRangeBySystemResponse" +
            "")]
        System.Threading.Tasks.Task<OnlineSOs.RangeInformation<OnlineSOs.Entities.CylinderSO>> GetCylinderRangeBySystemAsync(OnlineSOs.Messages.ElectronicKeys.GetCylinderRangeBySystemServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/GetCylinderByID", ReplyAction="http://tempuri.org/ICylindersServiceContract/GetCylinderByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICylindersServiceContract/GetCylinderByIDHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.CylinderSO GetCylinderByID(OnlineSOs.Messages.Cylinders.GetCylinderByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/GetCylinderByID", ReplyAction="http://tempuri.org/ICylindersServiceContract/GetCylinderByIDResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.CylinderSO> GetCylinderByIDAsync(OnlineSOs.Messages.Cylinders.GetCylinderByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/SetCylinderField", ReplyAction="http://tempuri.org/ICylindersServiceContract/SetCylinderFieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICylindersServiceContract/SetCylinderFieldHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetCylinderField(OnlineSOs.Messages.Cylinders.SetCylinderFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/SetCylinderField", ReplyAction="http://tempuri.org/ICylindersServiceContract/SetCylinderFieldResponse")]
        System.Threading.Tasks.Task<int> SetCylinderFieldAsync(OnlineSOs.Messages.Cylinders.SetCylinderFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/CreateCylinder", ReplyAction="http://tempuri.org/ICylindersServiceContract/CreateCylinderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICylindersServiceContract/CreateCylinderHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.CylinderSO CreateCylinder(OnlineSOs.Messages.Cylinders.CreateCylinderServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/CreateCylinder", ReplyAction="http://tempuri.org/ICylindersServiceContract/CreateCylinderResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.CylinderSO> CreateCylinderAsync(OnlineSOs.Messages.Cylinders.CreateCylinderServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/SetCylinderType", ReplyAction="http://tempuri.org/ICylindersServiceContract/SetCylinderTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICylindersServiceContract/SetCylinderTypeHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetCylinderType(OnlineSOs.Messages.Cylinders.SetCylinderTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/SetCylinderType", ReplyAction="http://tempuri.org/ICylindersServiceContract/SetCylinderTypeResponse")]
        System.Threading.Tasks.Task<int> SetCylinderTypeAsync(OnlineSOs.Messages.Cylinders.SetCylinderTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/CreateCylinderRange", ReplyAction="http://tempuri.org/ICylindersServiceContract/CreateCylinderRangeRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICylindersServiceContract/CreateCylinderRangeHeimdalServicesFaul" +
            "tFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int[] CreateCylinderRange(OnlineSOs.Messages.Cylinders.CreateCylinderRangeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/CreateCylinderRange", ReplyAction="http://tempuri.org/ICylindersServiceContract/CreateCylinderRangeRespo" +
            "nse")]
        System.Threading.Tasks.Task<int[]> CreateCylinderRangeAsync(OnlineSOs.Messages.Cylinders.CreateCylinderRangeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/DeleteCylinder", ReplyAction="http://tempuri.org/ICylindersServiceContract/DeleteCylinderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICylindersServiceContract/DeleteCylinderHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        void DeleteCylinder(OnlineSOs.Messages.Cylinders.DeleteCylinderServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/DeleteCylinder", ReplyAction="http://tempuri.org/ICylindersServiceContract/DeleteCylinderResponse")]
        System.Threading.Tasks.Task DeleteCylinderAsync(OnlineSOs.Messages.Cylinders.DeleteCylinderServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/ProgramCylinderSide", ReplyAction="http://tempuri.org/ICylindersServiceContract/ProgramCylinderSideResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICylindersServiceContract/ProgramCylinderSideHeimdalServicesFaul" +
            "tFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply ProgramCylinderSide(OnlineSOs.Messages.ElectronicKeys.ProgramCylinderSideServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/ProgramCylinderSide", ReplyAction="http://tempuri.org/ICylindersServiceContract/ProgramCylinderSideResponse" +
            "")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ProgramCylinderSideAsync(OnlineSOs.Messages.ElectronicKeys.ProgramCylinderSideServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/GetCylindersToProgram", ReplyAction="http://tempuri.org/ICylindersServiceContract/GetCylindersToProgramRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICylindersServiceContract/GetCylindersToProgramHeimdalServicesFa" +
            "ultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Cylinders.GetCylindersToProgramServerReply GetCylindersToProgram(OnlineSOs.Messages.ElectronicKeys.GetElementsToProgramServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/GetCylindersToProgram", ReplyAction="http://tempuri.org/ICylindersServiceContract/GetCylindersToProgramRe" +
            "sponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Cylinders.GetCylindersToProgramServerReply> GetCylindersToProgramAsync(OnlineSOs.Messages.ElectronicKeys.GetElementsToProgramServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/GetGroupedCylindersRangeBySystem", ReplyAction="http://tempuri.org/ICylindersServiceContract/GetGroupedCylindersRangeB" +
            "ySystemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICylindersServiceContract/GetGroupedCylindersRangeBySystemHeimdalSe" +
            "rvicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnlineSOs.Entities.ElementsGrouping<OnlineSOs.Entities.CylinderSO>))]
        OnlineSOs.GroupedCylinderRangeInformation GetGroupedCylindersRangeBySystem(OnlineSOs.Messages.ElectronicKeys.GetCylinderRangeBySystemServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylindersServiceContract/GetGroupedCylindersRangeBySystem", ReplyAction="http://tempuri.org/ICylindersServiceContract/GetGroupedCylindersRangeB" +
            "ySystemResponse")]
        System.Threading.Tasks.Task<OnlineSOs.GroupedCylinderRangeInformation> GetGroupedCylindersRangeBySystemAsync(OnlineSOs.Messages.ElectronicKeys.GetCylinderRangeBySystemServerMessage msg);
    }
}
