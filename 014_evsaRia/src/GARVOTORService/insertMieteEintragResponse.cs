namespace evsaRia.GARVOTORService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class insertMieteEintragResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="insertMieteEintragResponse", Namespace="http://tempuri.org/", Order=0)]
        public insertMieteEintragResponseBody Body;
        
        public insertMieteEintragResponse() {
        }

        public insertMieteEintragResponse(insertMieteEintragResponseBody Body) {
            this.Body = Body;
        }
    }
}
