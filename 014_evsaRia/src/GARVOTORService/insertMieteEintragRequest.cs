namespace evsaRia.GARVOTORService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class insertMieteEintragRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="insertMieteEintrag", Namespace="http://tempuri.org/", Order=0)]
        public insertMieteEintragRequestBody Body;
        
        public insertMieteEintragRequest() {
        }

        public insertMieteEintragRequest(insertMieteEintragRequestBody Body) {
            this.Body = Body;
        }
    }
}
