namespace Client.TargetServiceClient {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.ServiceContractAttribute(Namespace="http://Example/IntermediateService", ConfigurationName="TargetServiceClient.TargetServiceContract")]
	public interface TargetServiceContract {
		
		[System.ServiceModel.OperationContractAttribute(Action="http://Example/IntermediateService/TargetServiceContract/VerifyMessage", ReplyAction="http://Example/IntermediateService/TargetServiceContract/VerifyMessageResponse")]
		string VerifyMessage(string message);
	}
}
