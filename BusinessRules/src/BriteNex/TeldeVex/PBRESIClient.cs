using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ServiceModel;

namespace BriteNex.TeldeVex
{
#pragma warning disable 1591

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DataContractAttribute(Name="RequestResponseBase", Namespace="http://schemas.datacontract.org/2004/07/JALREVIK.BPMSuite.Designer.Services.JalrevikDB" +
	    "PMNServ")]
	[DebuggerStepThroughAttribute()]
	[KnownTypeAttribute(typeof(InvokeRequest))]
	[KnownTypeAttribute(typeof(InvokeResponse))]
	[System.SerializableAttribute()]
	public class RequestResponseBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
		
		[System.NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string MethodNameField;
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string MethodName {
			get {
				return this.MethodNameField;
			}
			set {
				if ((object.ReferenceEquals(this.MethodNameField, value) != true)) {
					this.MethodNameField = value;
					this.RaisePropertyChanged("MethodName");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DataContractAttribute(Name="InvokeResponse", Namespace="http://schemas.datacontract.org/2004/07/JALREVIK.BPMSuite.Designer.Services.JalrevikDB" +
	    "PMNServ")]
	[DebuggerStepThroughAttribute()]
	[System.SerializableAttribute()]
	public class InvokeResponse : RequestResponseBase {
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ResultField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ResultTypeField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Result {
			get {
				return this.ResultField;
			}
			set {
				if ((object.ReferenceEquals(this.ResultField, value) != true)) {
					this.ResultField = value;
					this.RaisePropertyChanged("Result");
				}
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string ResultType {
			get {
				return this.ResultTypeField;
			}
			set {
				if ((object.ReferenceEquals(this.ResultTypeField, value) != true)) {
					this.ResultTypeField = value;
					this.RaisePropertyChanged("ResultType");
				}
			}
		}
	}
	
	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DataContractAttribute(Name="InvokeRequest", Namespace="http://schemas.datacontract.org/2004/07/JALREVIK.BPMSuite.Designer.Services.JalrevikDB" +
	    "PMNServ")]
	[DebuggerStepThroughAttribute()]
	[System.SerializableAttribute()]
	public class InvokeRequest : RequestResponseBase {
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ParamListField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string ParamList {
			get {
				return this.ParamListField;
			}
			set {
				if ((object.ReferenceEquals(this.ParamListField, value) != true)) {
					this.ParamListField = value;
					this.RaisePropertyChanged("ParamList");
				}
			}
		}
	}
	
	[GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[DebuggerStepThroughAttribute()]
	public class PBRESIClient : System.ServiceModel.ClientBase<IPBRESI>, IPBRESI {
		
		public PBRESIClient() {
		}
		
		public PBRESIClient(string endpointConfigurationName) : 
				base(endpointConfigurationName) {
		}
		
		public PBRESIClient(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}
		
		public PBRESIClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}
		
		public PBRESIClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress) {
		}

		public string InvokeESB(string request) {
			return base.Channel.InvokeESB(request);
		}
		
		public RequestResponseBase Invoke(RequestResponseBase request) {
			// Mono's HTTP client resumes on the caller's SynchronizationContext: a UI thread blocked in this call would wait for itself.
			System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
			System.Threading.SynchronizationContext.SetSynchronizationContext(null);
			try {
				return base.Channel.Invoke(request);
			}
			finally {
				System.Threading.SynchronizationContext.SetSynchronizationContext(context);
			}
		}
	}

#pragma warning restore 1591
}
