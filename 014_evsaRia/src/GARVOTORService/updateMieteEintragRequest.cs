namespace evsaRia.GARVOTORService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class updateMieteEintragRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="updateMieteEintrag", Namespace="http://tempuri.org/", Order=0)]
        public updateMieteEintragRequestBody Body;
        
        public updateMieteEintragRequest() {
        }

        public updateMieteEintragRequest(updateMieteEintragRequestBody Body) {
            this.Body = Body;
        }
    }
}
