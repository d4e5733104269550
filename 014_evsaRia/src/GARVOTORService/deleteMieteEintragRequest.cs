namespace evsaRia.GARVOTORService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class deleteMieteEintragRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="deleteMieteEintrag", Namespace="http://tempuri.org/", Order=0)]
        public deleteMieteEintragRequestBody Body;
        
        public deleteMieteEintragRequest() {
        }

        public deleteMieteEintragRequest(deleteMieteEintragRequestBody Body) {
            this.Body = Body;
        }
    }
}
