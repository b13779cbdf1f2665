namespace Client.TargetServiceClient {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public class TargetServiceContractClient : System.ServiceModel.ClientBase<Client.TargetServiceClient.TargetServiceContract>, Client.TargetServiceClient.TargetServiceContract {
		public TargetServiceContractClient() {
		}

		public TargetServiceContractClient(string endpointConfigurationName) : 
				base(endpointConfigurationName) {
		}

		public TargetServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}

		public TargetServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}

		public TargetServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress) {
		}
		
		public string VerifyMessage(string message) {
			return base.Channel.VerifyMessage(message);
		}
	}
}
