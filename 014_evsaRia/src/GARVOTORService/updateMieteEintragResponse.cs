namespace evsaRia.GARVOTORService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class updateMieteEintragResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="updateMieteEintragResponse", Namespace="http://tempuri.org/", Order=0)]
        public updateMieteEintragResponseBody Body;
        
        public updateMieteEintragResponse() {
        }

        public updateMieteEintragResponse(updateMieteEintragResponseBody Body) {
            this.Body = Body;
        }
    }
}
