namespace evsaRia.GARVOTORService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class insertMieteEintragRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DongleID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string AblaufDatum;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string LoginDatum;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Bemerkung;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Kunde;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool invalid;
        
        public insertMieteEintragRequestBody() {
        }
        
        public insertMieteEintragRequestBody(string DongleID, string AblaufDatum, string LoginDatum, string Bemerkung, string Kunde, bool invalid) {
            this.DongleID = DongleID;
            this.AblaufDatum = AblaufDatum;
            this.LoginDatum = LoginDatum;
            this.Bemerkung = Bemerkung;
            this.Kunde = Kunde;
            this.invalid = invalid;
        }
    }
}
